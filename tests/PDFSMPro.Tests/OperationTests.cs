/*
 * Drives each operation from start to finish. Prepare picks the operation, drops generated PDFs on
 * the list and steps to the options; Set works the option controls; buttonStart runs the job;
 * Written reads back every PDF under Out. FormFixture's MakePdf makes page n 100 + n points wide,
 * so the page numbers read back name the source pages that reached each output, and the expected
 * strings compare page selections directly.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using PdfSharp.Pdf;
using PdfSharp.Pdf.IO;
using Xunit;

namespace PDFSMPro.Tests
{
    public class OperationTests : FormFixture
    {
        /// <summary>
        /// Lies inside the fixture's temporary folder, so Dispose removes it with everything else.
        /// </summary>
        private string Out
        {
            get { return Path.Combine(this.dir, "out"); }
        }

        /// <summary>Picks the operation, lists the files by a drop and steps on to the options.</summary>
        private void Prepare(string operation, params string[] files)
        {
            this.Start();
            // The operation is picked first, because the second Next only moves on once the list
            // holds files.
            this.Get<RadioButton>(operation).PerformClick();
            this.Click("buttonNext");
            this.Drop(files);
            this.Click("buttonNext");
            Directory.CreateDirectory(this.Out);
            this.Get<TextBox>("textBoxSavepath").Text = this.Out;
        }

        /// <summary>Sets options as a user does, e.g. "RBodd;checkBox1;OR2=4;OR1=2;!checkBox3".</summary>
        private void Set(string options)
        {
            // Options apply left to right. A range's high bound is always given before its low
            // one, because TheRangeBoxesKeepTheirOrder shows that a box refuses a value that would
            // not leave the low bound below the high one.
            foreach (string option in options.Split(';'))
            {
                string[] parts = option.Split('=');
                // The '!' prefix is only for the lookup here; it matters just for check boxes,
                // where it clears the box instead of ticking it.
                Control control = this.Get<Control>(parts[0].TrimStart('!'));
                if (control is RadioButton)
                {
                    ((RadioButton)control).PerformClick();
                }
                else if (control is CheckBox)
                {
                    ((CheckBox)control).Checked = !option.StartsWith("!");
                }
                else if (control is NumericUpDown)
                {
                    ((NumericUpDown)control).Value = int.Parse(parts[1]);
                }
                else
                {
                    control.Text = parts[1];
                }
            }
        }

        /// <summary>The PDFs written under the out folder as "path=pages", e.g. "a/a_1=1,2;a/a_3=3".</summary>
        private string Written()
        {
            // Each file becomes its path relative to Out, without '.pdf'. For Out '/t/out' (6
            // chars) and '/t/out/a/a_1.pdf' (16 chars), the substring starts at 7 and runs 16 - 6
            // - 5 = 5 chars, giving 'a/a_1'. Sorting keeps the result independent of the file
            // system's listing order, and an empty folder gives ''.
            return string.Join(";", Directory.GetFiles(this.Out, "*.pdf", SearchOption.AllDirectories)
                .Select(f => f.Substring(this.Out.Length + 1, f.Length - this.Out.Length - 5) + "=" + string.Join(",", Pages(f)))
                .OrderBy(s => s));
        }

        /// <summary>
        /// The control's name is the failure message, so a failing control is named; an empty list
        /// checks nothing.
        /// </summary>
        private void AssertEach(string names, Func<Control, bool> state, bool expected)
        {
            foreach (string name in names.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
            {
                Assert.True(expected == state(this.Get<Control>(name)), name);
            }
        }

        /// <summary>
        /// Each row gives the operation, the label RBPall must take, controls that must be visible
        /// (and checked, for check boxes and radio buttons), controls that must be hidden, and
        /// controls that must be disabled.
        /// </summary>
        [Theory]
        [InlineData("radioMerge", "Merge all pages", "groupBox6,RBPall", "panel3,panel4,groupBoxFix,groupBoxAppendImg", "checkBoxMeta,checkBox3")]
        [InlineData("radioSplit", "Split all pages", "groupBox6,panel3,panel4,checkBox3,checkBoxMeta", "groupBoxFix,groupBoxAppendImg", "")]
        [InlineData("radioRemove", "Process all pages", "groupBox6,RBPrange,checkBoxMeta", "panel3,panel4", "RBPall,checkBox3")]
        [InlineData("radioAppend", "Merge all pages", "groupBoxFix,checkBoxMeta", "groupBox6,groupBoxAppendImg", "checkBox3")]
        [InlineData("radioAppendImage", "Merge all pages", "groupBoxAppendImg,checkBoxMeta", "groupBox6,groupBoxFix", "checkBox3")]
        public void EachOperationShowsRelabelsAndChecksItsControls(string operation, string allPages, string shownAndChecked, string hidden, string disabled)
        {
            this.Prepare(operation, this.MakePdf("a.pdf", 1));
            Assert.Equal(allPages, this.Get<RadioButton>("RBPall").Text);
            this.AssertEach(shownAndChecked, c => c.Visible && (!(c is CheckBox) || ((CheckBox)c).Checked) && (!(c is RadioButton) || ((RadioButton)c).Checked), true);
            this.AssertEach(hidden, c => c.Visible, false);
            this.AssertEach(disabled, c => c.Enabled, false);
        }

        [Fact]
        public void EachPageOptionEnablesItsOwnControlsAlone()
        {
            // Split opens on RBPall, where only panel4 is enabled. Each later Set picks another
            // page option and checks that its own controls turn on while the previous option's
            // turn off.
            this.Prepare("radioSplit", this.MakePdf("a.pdf", 1));
            this.AssertEach("panel4", c => c.Enabled, true);
            this.AssertEach("panel3,panel5,checkBox1,panel1,checkBox2,panel2", c => c.Enabled, false);
            this.Set("RBPrange");
            this.AssertEach("panel3,panel5", c => c.Enabled, true);
            this.AssertEach("panel4", c => c.Enabled, false);
            this.Set("RBodd;checkBox1");
            this.AssertEach("panel1", c => c.Enabled, true);
            this.AssertEach("panel3,panel5", c => c.Enabled, false);
            this.Set("RBeven;checkBox2");
            Assert.False(this.Get<CheckBox>("checkBox1").Checked);
            this.AssertEach("checkBox1,panel1", c => c.Enabled, false);
            this.AssertEach("panel2", c => c.Enabled, true);
            this.Set("RBcustom;textBoxCustom=1-2");
            this.AssertEach("textBoxCustom", c => c.Enabled, true);
            this.AssertEach("checkBox2,panel2", c => c.Enabled, false);
            this.Set("RBPall");
            Assert.Equal("", this.Get<TextBox>("textBoxCustom").Text);
            this.AssertEach("textBoxCustom", c => c.Enabled, false);
        }

        [Fact]
        public void PagesPerPartStayWithinTheRangeAndStartAgainWhenItMoves()
        {
            this.Prepare("radioSplit", this.MakePdf("a.pdf", 1));
            // PR=6 exceeds the five pages of the 3..7 range, so it is held at 5; moving the range
            // start to 2 puts PR back to 1.
            this.Set("RBPrange;R2=7;R1=3;PR=6");
            Assert.Equal(5, this.Get<NumericUpDown>("PR").Value);
            this.Set("R1=2");
            Assert.Equal(1, this.Get<NumericUpDown>("PR").Value);
        }

        [Theory]
        [InlineData("RBPall", "1,2,3,4,5,11,12,13,14")]
        [InlineData("RBPrange;R2=3;R1=2", "2,3,12,13")]
        [InlineData("RBodd", "1,3,5,11,13")]
        [InlineData("RBodd;checkBox1;OR2=5;OR1=2", "3,5,13")]
        [InlineData("RBeven", "2,4,12,14")]
        [InlineData("RBeven;checkBox2;ER2=3;ER1=1", "2,12")]
        [InlineData("RBcustom;textBoxCustom=1,3-4", "1,3,4,11,13,14")]
        public void MergeWritesThePagesItsOptionNames(string options, string pages)
        {
            // a.pdf holds pages 1-5 and b.pdf pages 11-14, and each option counts positions within
            // each file. For example, odd pages limited to 2..5 take 3 and 5 from a and b's third
            // page, 13.
            this.Prepare("radioMerge", this.MakePdf("a.pdf", 5), this.MakePdf("b.pdf", 4, 11));
            this.Set(options);
            this.Get<TextBox>("textBoxSavepath").Text = Path.Combine(this.Out, "merged.pdf");
            // The save path now names a file, not the folder Prepare set, and exactly one success
            // box is expected.
            Assert.Equal(new[] { "Message: PDF files merged successfully." }, this.Click("buttonStart"));
            Assert.Equal("merged=" + pages, this.Written());
        }

        [Fact]
        public void MergeTakesImagesFromTheAddFilesDialogStampsEveryPageAndWritesTheMetadata()
        {
            string pdf = this.MakePdf("a.pdf", 2);
            string image = this.MakeImage("pic.png");
            this.Start();
            this.Click("buttonNext");
            this.Get<CheckBox>("checkBoxIncludeImg").Checked = true;
            // Boxes types both quoted names into the Add Files dialog and accepts it. The image is
            // listed only because checkBoxIncludeImg was ticked first.
            this.Boxes(() => this.Get<Button>("buttonAddFiles").PerformClick(), "\"" + pdf + "\" \"" + image + "\"");
            Assert.Equal(new[] { "a.pdf", "pic.png" }, this.List.Items.Cast<ListViewItem>().Select(r => r.SubItems[1].Text));
            this.Click("buttonNext");
            this.Set("textBoxMTitle=T;textBoxMAuthor=A;textBoxMSubject=S;textBoxMKeywords=K");
            string result = Path.Combine(this.dir, "merged.pdf");
            this.Get<TextBox>("textBoxSavepath").Text = result;
            Assert.Equal(new[] { "Message: PDF files merged successfully." }, this.Click("buttonStart"));
            using (PdfDocument document = PdfReader.Open(result, PdfDocumentOpenMode.Import))
            {
                // The image becomes a third page that reads back as 495, a page 595 points wide.
                // Every page gains a font resource, and the image page an XObject.
                Assert.Equal(new[] { 1, 2, 495 }, Pages(result));
                Assert.Equal(new[] { "T", "A", "S", "K" }, new[] { document.Info.Title, document.Info.Author, document.Info.Subject, document.Info.Keywords });
                Assert.All(document.Pages.Cast<PdfPage>(), page => Assert.NotNull(page.Resources.Elements.GetDictionary("/Font")));
                Assert.NotNull(document.Pages[2].Resources.Elements.GetDictionary("/XObject"));
            }
        }

        [Fact]
        public void MergeTakesARowsOwnPageListSetFromTheMenu()
        {
            this.Prepare("radioMerge", this.MakePdf("a.pdf", 5), this.MakePdf("b.pdf", 4, 11));
            this.Click("buttonBack");
            ListViewItem row = this.List.Items[0];
            row.Selected = true;
            Rectangle label = row.GetBounds(ItemBoundsPortion.Label);
            // The point lies two pixels inside the row's label, so the handler finds that row
            // under it and enables the page-list item for a PDF.
            this.RightClick(label.X + 2, label.Y + 2);
            ToolStripMenuItem setPageRange = this.Field<ToolStripMenuItem>("setPageRangeToolStripMenuItem");
            Assert.True(setPageRange.Enabled);
            setPageRange.PerformClick();
            this.Field<ContextMenuStrip>("contextMenuStrip1").Close();
            Assert.True(this.List.LabelEdit);
            // Writing the row text does what a finished label edit would; the first column holds
            // the row's own page list.
            row.Text = "2-3";
            this.Click("buttonNext");
            // A row page list makes the options step select RBcustom and disable textBoxCustom. a
            // gives pages 2-3, and b, having no list, gives all of 11-14.
            Assert.True(this.Get<RadioButton>("RBcustom").Checked);
            Assert.False(this.Get<TextBox>("textBoxCustom").Enabled);
            this.Get<TextBox>("textBoxSavepath").Text = Path.Combine(this.Out, "merged.pdf");
            this.Click("buttonStart");
            Assert.Equal("merged=2,3,11,12,13,14", this.Written());
        }

        [Fact]
        public void APageListThatIsNoNumberEndsInInvalidCommandAndWritesNothing()
        {
            this.Prepare("radioMerge", this.MakePdf("a.pdf", 2));
            this.Set("RBcustom;textBoxCustom=a");
            this.Get<TextBox>("textBoxSavepath").Text = Path.Combine(this.Out, "merged.pdf");
            // A page list of 'a' yields a single error box starting 'Invalid Command!' and leaves
            // Out empty.
            Assert.StartsWith("Error: Invalid Command! ", this.Click("buttonStart").Single());
            Assert.Equal("", this.Written());
        }

        /// <summary>
        /// With checkBox3 ticked, parts go into a subfolder named after the source; unticked, they
        /// go straight into Out. In the page-option rows, part names end in their first page (AR=2
        /// gives a_1, a_3, a_5). For the custom list they count up instead: 1,3-4 gives a_1 and
        /// a_2.
        /// </summary>
        [Theory]
        [InlineData("RBPall;AR=2", "a/a_1=1,2;a/a_3=3,4;a/a_5=5")]
        [InlineData("RBPall;AR=2;!checkBox3", "a_1=1,2;a_3=3,4;a_5=5")]
        [InlineData("RBPrange;R2=5;R1=2;PR=2", "a/a_2=2,3;a/a_4=4,5")]
        [InlineData("RBodd", "a/a_1=1;a/a_3=3;a/a_5=5")]
        [InlineData("RBodd;checkBox1;OR2=4;OR1=2", "a/a_3=3")]
        [InlineData("RBeven", "a/a_2=2;a/a_4=4")]
        [InlineData("RBeven;checkBox2;ER2=5;ER1=3", "a/a_4=4")]
        [InlineData("RBcustom;textBoxCustom=1,3-4", "a/a_1=1;a/a_2=3,4")]
        public void SplitWritesThePartsItsOptionNames(string options, string parts)
        {
            this.Prepare("radioSplit", this.MakePdf("a.pdf", 5));
            this.Set(options);
            Assert.Equal("Message", this.Click("buttonStart").Single().Split(':')[0]);
            Assert.Equal(parts, this.Written());
        }

        /// <summary>
        /// a.pdf has six pages, the option names the pages to drop, and a_removed keeps the rest.
        /// For example, odd pages within 2..4 drops only 3, keeping 1,2,4,5,6. Dropping all six
        /// writes no file, yet success is still reported.
        /// </summary>
        [Theory]
        [InlineData("RBPrange;R2=4;R1=2", "a_removed=1,5,6")]
        [InlineData("RBPrange;R2=6;R1=1", "")]
        [InlineData("RBodd", "a_removed=2,4,6")]
        [InlineData("RBodd;checkBox1;OR2=4;OR1=2", "a_removed=1,2,4,5,6")]
        [InlineData("RBeven", "a_removed=1,3,5")]
        [InlineData("RBeven;checkBox2;ER2=4;ER1=1", "a_removed=1,3,5,6")]
        [InlineData("RBcustom;textBoxCustom=2,5-6", "a_removed=1,3,4")]
        public void RemoveKeepsThePagesItsOptionLeaves(string options, string kept)
        {
            this.Prepare("radioRemove", this.MakePdf("a.pdf", 6));
            this.Set(options);
            Assert.Equal(new[] { "Message: PDF pages removed successfully." }, this.Click("buttonStart"));
            Assert.Equal(kept, this.Written());
        }

        /// <summary>
        /// The source name holds a comma and a space, which the output name keeps. The extra PDF
        /// has pages 21-22, and an image becomes a page reading 495. Postfix or prefix decides
        /// whether the extra pages follow or precede the source's 1-3.
        /// </summary>
        [Theory]
        [InlineData("radioAppend", "radioPostfix", "a, b_postfix=1,2,3,21,22")]
        [InlineData("radioAppend", "radioPrefix", "a, b_prefix=21,22,1,2,3")]
        [InlineData("radioAppendImage", "radioAppendImg", "a, b_postfix=1,2,3,495")]
        [InlineData("radioAppendImage", "radioPrependImg", "a, b_prefix=495,1,2,3")]
        public void AppendAndPrependKeepTheSourcesMetadata(string operation, string side, string written)
        {
            this.Prepare(operation, this.MakePdf("a, b.pdf", 3, 1, "Source a"));
            string extra = operation == "radioAppend" ? "textBoxFix=" + this.MakePdf("x.pdf", 2, 21) : "textBoxImg=" + this.MakeImage("pic.png");
            this.Set(side + ";" + extra);
            Assert.True(this.Get<CheckBox>("checkBoxMeta").Checked);
            Assert.Equal("Message", this.Click("buttonStart").Single().Split(':')[0]);
            Assert.Equal(written, this.Written());
            using (PdfDocument document = PdfReader.Open(Directory.GetFiles(this.Out).Single(), PdfDocumentOpenMode.Import))
            {
                Assert.Equal("Source a", document.Info.Title);
            }
        }
    }
}
