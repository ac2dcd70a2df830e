/*
 * Walks the wizard's three steps (groupBox1 operation, groupBox2 list, groupBox3 options) and its
 * list handling on a shown form. Next and Back move between the steps. The list is filled from a
 * start path, a drop, the Add Folder dialog or Add Files. Order reads row order by first letter,
 * so tests that list a folder sort or re-add the rows first, since a folder's listing order can
 * vary.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using PdfSharp.Pdf;
using Xunit;

namespace PDFSMPro.Tests
{
    public class WizardTests : FormFixture
    {
        /// <summary>
        /// Saved with a user password, so reading it needs that password; the form lists it as an
        /// error row.
        /// </summary>
        private string MakeLockedPdf(string name)
        {
            PdfDocument document = new PdfDocument();
            document.AddPage();
            document.SecuritySettings.UserPassword = "secret";
            string path = Path.Combine(this.dir, name);
            document.Save(path);
            return path;
        }

        [Fact]
        public void OpensOnTheOperationStepWithTheUserAsAuthor()
        {
            this.Start();
            Assert.True(this.Get<GroupBox>("groupBox1").Visible);
            Assert.False(this.Get<GroupBox>("groupBox2").Visible);
            Assert.False(this.Get<GroupBox>("groupBox3").Visible);
            Assert.True(this.Get<RadioButton>("radioMerge").Checked);
            Assert.False(this.Get<Button>("buttonBack").Enabled);
            Assert.Equal(Environment.UserName, this.Get<TextBox>("textBoxMAuthor").Text);
        }

        [Fact]
        public void NextRefusesAnEmptyListAndBackReturns()
        {
            this.Start();
            // The first Next leaves the operation step without checks. The second, with an empty
            // list, shows one alert and stays on the list step.
            Assert.Empty(this.Click("buttonNext"));
            Assert.True(this.Get<GroupBox>("groupBox2").Visible);
            Assert.Equal(new[] { "Alert!: Please add file(s) to process." }, this.Click("buttonNext"));
            Assert.True(this.Get<GroupBox>("groupBox2").Visible);
            Assert.False(this.Get<GroupBox>("groupBox3").Visible);
            this.Click("buttonBack");
            Assert.True(this.Get<GroupBox>("groupBox1").Visible);
            Assert.False(this.Get<Button>("buttonBack").Enabled);
        }

        [Fact]
        public void NextRefusesMoreThanTenFilesInThisEvaluationCopy()
        {
            this.Start();
            this.Click("buttonNext");
            // All eleven dropped files are listed, because the ten-file limit is only checked when
            // Next leaves the list step. At ten rows it passes, and the options step disables
            // Next.
            this.Drop(Enumerable.Range(1, 11).Select(i => this.MakePdf("f" + i + ".pdf", 1)).ToArray());
            Assert.Equal(11, this.List.Items.Count);
            Assert.Equal(new[] { "Alert!: This is evaluation copy of PDF Split & Merge Pro. You can not process more than 10 files at once." }, this.Click("buttonNext"));
            Assert.True(this.Get<GroupBox>("groupBox2").Visible);
            this.List.Items.RemoveAt(0);
            Assert.Empty(this.Click("buttonNext"));
            Assert.True(this.Get<GroupBox>("groupBox3").Visible);
            Assert.False(this.Get<Button>("buttonNext").Enabled);
        }

        [Theory]
        [InlineData("")]
        [InlineData("\\a.pdf")]
        public void AFolderListsItsPdfsAndALockedOneAsAnErrorRowThatBlocksTheStep(string pdfInIt)
        {
            this.MakePdf("a.pdf", 3);
            this.MakeLockedPdf("b.pdf");
            File.WriteAllText(Path.Combine(this.dir, "notes.txt"), "not a PDF");
            this.Start(this.dir + pdfInIt);
            ListViewItem[] rows = this.List.Items.Cast<ListViewItem>().OrderBy(r => r.SubItems[1].Text).ToArray();
            Assert.Equal(new[] { "a.pdf", "b.pdf" }, rows.Select(r => r.SubItems[1].Text));
            // After sorting by name, columns 0, 2, 3 and 4 of a.pdf hold its empty page list, page
            // count, type and full path. The locked file shows 'Error' in red instead.
            Assert.Equal(new[] { "", "3", "PDF", Path.Combine(this.dir, "a.pdf") }, new[] { 0, 2, 3, 4 }.Select(i => rows[0].SubItems[i].Text));
            Assert.Equal("Error", rows[1].Text);
            Assert.Equal("Error", rows[1].SubItems[2].Text);
            Assert.Equal(Color.Red, rows[1].SubItems[0].ForeColor);
            // This Next only leaves the operation step; the second one meets the error row and
            // refuses.
            this.Click("buttonNext");
            Assert.Equal(new[] { "Alert!: An error occured. Please remove error file(s)." }, this.Click("buttonNext"));
            Assert.True(this.Get<GroupBox>("groupBox2").Visible);
        }

        [Fact]
        public void ADragOverTheListShowsTheCopyCursorForFilesAlone()
        {
            this.Start();
            System.Reflection.MethodInfo dragOver = typeof(Form1).GetMethod("listView1_DragOver", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
            // Calls the handler with AllowedEffect Copy and Effect None and returns the Effect it
            // leaves: Copy for file names, None for plain text.
            Func<DataObject, DragDropEffects> drag = data =>
            {
                DragEventArgs e = new DragEventArgs(data, 0, 0, 0, DragDropEffects.Copy, DragDropEffects.None);
                dragOver.Invoke(this.form, new object[] { this.List, e });
                return e.Effect;
            };
            Assert.Equal(DragDropEffects.Copy, drag(new DataObject(DataFormats.FileDrop, new[] { this.MakePdf("a.pdf", 1) })));
            Assert.Equal(DragDropEffects.None, drag(new DataObject(DataFormats.Text, "a.pdf")));
        }

        [Fact]
        public void TheAddFolderButtonListsItsPdfsAndInMergeItsImages()
        {
            this.MakePdf("a.pdf", 2);
            this.MakeImage("pic.png");
            File.WriteAllText(Path.Combine(this.dir, "notes.txt"), "not a PDF");
            this.Start();
            this.Click("buttonNext");
            this.Get<CheckBox>("checkBoxIncludeImg").Checked = true;
            // SelectedPath is set before the click, and Boxes accepts the dialog untouched, so
            // this folder is listed. The image gets '1' in its first column, one page and type
            // PNG; notes.txt is skipped.
            this.Field<FolderBrowserDialog>("folderBrowserDialog1").SelectedPath = this.dir;
            this.Click("buttonAddFolder");
            string[][] rows = this.List.Items.Cast<ListViewItem>().Select(r => new[] { r.Text, r.SubItems[1].Text, r.SubItems[2].Text, r.SubItems[3].Text }).OrderBy(r => r[1]).ToArray();
            Assert.Equal(new[] { new[] { "", "a.pdf", "2", "PDF" }, new[] { "1", "pic.png", "1", "PNG" } }, rows);
        }

        [Fact]
        public void TheRightClickMenuMovesAndDropsTheSelectedRowAndSetsPageListsOfPdfsAlone()
        {
            this.MakePdf("a.pdf", 1);
            this.MakePdf("b.pdf", 1);
            this.MakeImage("c.png");
            this.Start();
            this.Click("buttonNext");
            this.Get<CheckBox>("checkBoxIncludeImg").Checked = true;
            this.Field<FolderBrowserDialog>("folderBrowserDialog1").SelectedPath = this.dir;
            this.Click("buttonAddFolder");
            // Re-adding the rows in name order gives a, b, c, whatever order the folder listed
            // them in.
            foreach (ListViewItem row in this.List.Items.Cast<ListViewItem>().OrderBy(r => r.SubItems[1].Text).ToArray())
            {
                this.List.Items.Remove(row);
                this.List.Items.Add(row);
            }
            Action<string> menu = name => this.Boxes(() => this.Field<ToolStripMenuItem>(name).PerformClick());
            ToolStripMenuItem setPageRange = this.Field<ToolStripMenuItem>("setPageRangeToolStripMenuItem");
            this.List.Items[2].Selected = true;
            // The right click opens the menu for the selected row. Its page-list item is disabled
            // for the image c.png and enabled again for a.pdf.
            this.RightClick(5, 5);
            Assert.False(setPageRange.Enabled);
            menu("moveUpToolStripMenuItem");
            Assert.Equal("acb", this.Order);
            menu("moveDownToolStripMenuItem");
            Assert.Equal("abc", this.Order);
            menu("removeToolStripMenuItem");
            Assert.Equal("ab", this.Order);
            this.List.Items[0].Selected = true;
            this.RightClick(5, 5);
            Assert.True(setPageRange.Enabled);
            this.Field<ContextMenuStrip>("contextMenuStrip1").Close();
        }

        [Fact]
        public void TheListButtonsMoveAndDropTheSelectedRow()
        {
            this.Start();
            this.Click("buttonNext");
            this.Drop(this.MakePdf("a.pdf", 1), this.MakePdf("b.pdf", 2), this.MakePdf("c.pdf", 3));
            this.List.Items[2].Selected = true;
            // c moves up one place per click: acb, then cab. A further click at the top leaves
            // cab.
            this.Click("buttonUp");
            Assert.Equal("acb", this.Order);
            this.Click("buttonUp");
            this.Click("buttonUp");
            Assert.Equal("cab", this.Order);
            this.Click("buttonDown");
            Assert.Equal("acb", this.Order);
            // BtnRemove drops only the selected row, c; BtnRemoveAll then empties the list.
            this.Click("BtnRemove");
            Assert.Equal("ab", this.Order);
            this.Click("BtnRemoveAll");
            Assert.Empty(this.List.Items);
        }

        [Fact]
        public void AboutTellsTheEvaluationTermsAndTheHelpFileLiesBesideTheProgram()
        {
            this.Start();
            // button1 shows one box stating the ten-file limit. help.chm must sit in the
            // assembly's folder and begin with the 'ITSF' header.
            Assert.Contains("You can not process more than 10 files at once.", this.Click("button1").Single());
            byte[] help = File.ReadAllBytes(Path.Combine(Path.GetDirectoryName(new Uri(typeof(Form1).Assembly.CodeBase).LocalPath), "help.chm"));
            Assert.Equal("ITSF", System.Text.Encoding.ASCII.GetString(help, 0, 4));
        }

        [Fact]
        public void ExitClosesTheWindow()
        {
            this.Start();
            this.Click("buttonExit");
            // Closing a form that was shown also disposes it.
            Assert.True(this.form.IsDisposed);
        }

        [Fact]
        public void ATextEncryptedAndDecryptedComesBack()
        {
            // The encrypted text must differ from the input, and Decrypts must restore it exactly.
            string secret = this.form.Eecrypts("Split & Merge 10");
            Assert.NotEqual("Split & Merge 10", secret);
            Assert.Equal("Split & Merge 10", this.form.Decrypts(secret));
        }

        [Theory]
        [InlineData("R1", "R2")]
        [InlineData("OR1", "OR2")]
        [InlineData("ER1", "ER2")]
        public void TheRangeBoxesKeepTheirOrder(string low, string high)
        {
            this.Start();
            NumericUpDown from = this.Get<NumericUpDown>(low);
            NumericUpDown to = this.Get<NumericUpDown>(high);
            // Each box refuses a value that would not keep the low bound strictly below the high
            // one, and keeps its old value. With 4..5, the high box rejects 3 and 4, and the low
            // box rejects 5.
            to.Value = 5;
            from.Value = 4;
            to.Value = 3;
            Assert.Equal(5, to.Value);
            from.Value = 5;
            Assert.Equal(4, from.Value);
            to.Value = 4;
            Assert.Equal(5, to.Value);
        }
    }
}
