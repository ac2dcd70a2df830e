/*
 * Runs the main form's event handlers for a file list shown in listView1. Each row has five
 * columns: pages, name, page count, type and full path. Rows come from the file dialog, a chosen
 * folder, drag and drop, or the startup path in Form1_Load. PDFs are opened with PdfSharp in
 * import mode to read their page count; a password-protected PDF becomes a red "Error" row, and
 * other open failures add no row. The mode radio buttons swap the dialog filter, captions and
 * visible option groups, and leaving merge mode clears the list. The numeric spinner handlers
 * correct each other so every start value stays below its end value. mousePoint carries the
 * right-click position from listView1_MouseClick to the page-range editor.
 */
using PdfSharp.Drawing;
using PdfSharp.Pdf;
using PdfSharp.Pdf.IO;
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace PDFSMPro
{
    public partial class Form1 : Form
    {
        private void buttonAddFiles_Click(object sender, EventArgs e)
        {
            ADDFiles();
        }

        /// <summary>
        /// Adds the files picked in the dialog to the list. Each row's columns are: 0 pages to
        /// remove, 1 file name, 2 page count, 3 type, 4 full path. RemoveCustom reads columns 0
        /// and 2 by position.
        /// </summary>
        private void ADDFiles()
        {
            // Holds the lower-cased name only for the extension test; fn keeps its original case
            // for the displayed name and the stored path.
            string filenext=null;
            try
            {
                // Cancelling the dialog leaves the list unchanged, and every picked file is
                // handled in the order the dialog returns them.
                DialogResult result = this.openFileDialog1.ShowDialog();
                if (result == DialogResult.OK)
                {

                    foreach (string fn in this.openFileDialog1.FileNames)
                    {
                        filenext = fn.ToLower();

                        //For only PDF files

                        if (filenext.EndsWith(@".pdf"))
                        {
                            try
                            {
                                // Opening in Import mode is enough to read PageCount; if it
                                // throws, the catch below decides whether a row is still added.
                                PdfDocument inDocument = PdfReader.Open(fn, PdfDocumentOpenMode.Import);
                                // The empty column 0 means no page list of its own, so RemoveCustom
                                // falls back to the custom box or the full range.
                                ListViewItem list = new ListViewItem("");
                                list.SubItems.Add(Path.GetFileName(fn));
                                list.SubItems.Add(inDocument.PageCount.ToString());
                                // For a ".pdf" file this yields "PDF", the exact text that
                                // listView1_MouseClick and setPageRangeToolStripMenuItem_Click
                                // compare column 3 against.
                                list.SubItems.Add((Path.GetExtension(fn).Substring(1, 3)).ToUpper());
                                list.SubItems.Add(fn);
                                this.listView1.Items.Add(list);
                                // Lets the form repaint between files, so a long selection fills
                                // the list row by row instead of freezing the window until the
                                // end.
                                Application.DoEvents();
                            }

                            catch (Exception ex)
                            {
                                // Only this exact message, compared without regard to case, adds a
                                // row; any other failure to open skips the file without a row or a
                                // message.
                                if (ex.Message.ToLower() == @"A password is required to open the pdf document.".ToLower())
                                {
                                    // A protected file gets "Error" in both column 0 and the
                                    // page-count column, so RemoveCustom cannot read a page number
                                    // from it.
                                    ListViewItem list = new ListViewItem("Error");
                                    list.SubItems.Add(Path.GetFileName(fn));
                                    list.SubItems.Add("Error");
                                    list.SubItems.Add((Path.GetExtension(fn).Substring(1, 3)).ToUpper());
                                    list.SubItems.Add(fn);
                                    this.listView1.Items.Add(list);
                                    // The new row is the last item, so Count-1 addresses it and
                                    // its first cell is painted red.
                                    this.listView1.Items[this.listView1.Items.Count-1].SubItems[0].ForeColor = Color.Red;
                                    Application.DoEvents();
                                }
                            }
                            
                        }
                        else
                        {
                            // A non-PDF is added only when the include-images box is ticked. The
                            // dialog filter, not this code, limits which image types can reach
                            // this branch.
                            if (this.checkBoxIncludeImg.Checked == true)
                            {
                                ListViewItem list = new ListViewItem("1");
                                list.SubItems.Add(Path.GetFileName(fn));
                                list.SubItems.Add("1");
                                // PadRight(4) keeps Substring from throwing on short extensions:
                                // ".ai" becomes ".ai ", then "ai ", then "AI" after Trim. ".jpeg"
                                // gives "JPE".
                                list.SubItems.Add((Path.GetExtension(fn).PadRight(4).Substring(1, 3)).Trim().ToUpper());
                                list.SubItems.Add(fn);
                                this.listView1.Items.Add(list);
                                Application.DoEvents();
                            }
                        }

                    }
                }
            }

            catch (Exception ex)
            {
                // Reached for dialog failures or an extension too short for Substring; rows added
                // before the failure stay in the list.
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                listView1.Refresh();
            }
        }

        private void buttonAddFolder_Click(object sender, EventArgs e)
        {
            try
            {
                DialogResult result = this.folderBrowserDialog1.ShowDialog();
                if (result == DialogResult.OK)
                {
                    // Directory.GetFiles without a search option lists only the folder's top
                    // level, so files in subfolders are not added.
                    string dir = this.folderBrowserDialog1.SelectedPath;
                    foreach (string fn in Directory.GetFiles(dir))
                    {
                        //For only PDF files
                        if (fn.ToLower().EndsWith(@".pdf"))
                        {
                            try
                            {
                                // The same row layout as ADDFiles: an empty column 0, the file
                                // name, the page count, "PDF" and the full path.
                                PdfDocument inDocument = PdfReader.Open(fn, PdfDocumentOpenMode.Import);
                                ListViewItem list = new ListViewItem("");
                                list.SubItems.Add(Path.GetFileName(fn));
                                list.SubItems.Add(inDocument.PageCount.ToString());
                                list.SubItems.Add((Path.GetExtension(fn).Substring(1, 3)).ToUpper());
                                list.SubItems.Add(fn);
                                this.listView1.Items.Add(list);
                                Application.DoEvents();
                            }

                            catch (Exception ex)
                            {
                                // As in ADDFiles, only the password message adds a red "Error"
                                // row; other failures skip the file.
                                if (ex.Message.ToLower() == @"A password is required to open the pdf document.".ToLower())
                                {
                                    ListViewItem list = new ListViewItem("Error");
                                    list.SubItems.Add(Path.GetFileName(fn));
                                    list.SubItems.Add("Error");
                                    list.SubItems.Add((Path.GetExtension(fn).Substring(1, 3)).ToUpper());
                                    list.SubItems.Add(fn);
                                    this.listView1.Items.Add(list);
                                    this.listView1.Items[this.listView1.Items.Count-1].SubItems[0].ForeColor = Color.Red;
                                    Application.DoEvents();
                                }
                            }
                        }
                        else if ((this.radioMerge.Checked==true)&&(this.checkBoxIncludeImg.Checked==true)&&((fn.ToLower().EndsWith(@".jpg")||fn.ToLower().EndsWith(@".jpeg")||fn.ToLower().EndsWith(@".bmp")||fn.ToLower().EndsWith(@".png")||fn.ToLower().EndsWith(@".gif")||fn.ToLower().EndsWith(@".tif")||fn.ToLower().EndsWith(@".tiff")||fn.ToLower().EndsWith(@".pic")||fn.ToLower().EndsWith(@".ico"))))
                        {
                            //decide like this, if the radiomerge is cheched then we have to add only certain images to listview, that too if includeimgcheckbox is checked
                            ListViewItem list = new ListViewItem("1");
                            // Images are added from a folder only in merge mode with the include
                            // box ticked, and only for the extensions tested above. Both column 0
                            // and the page count are set to "1".
                            list.SubItems.Add(Path.GetFileName(fn));
                            list.SubItems.Add("1");
                            // No PadRight here. Every accepted extension has at least three
                            // letters, so ".jpeg" gives "JPE" and ".tiff" gives "TIF".
                            list.SubItems.Add((Path.GetExtension(fn).Substring(1, 3)).ToUpper());
                            list.SubItems.Add(fn);
                            this.listView1.Items.Add(list);
                            Application.DoEvents();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        private void buttonUp_Click(object sender, EventArgs e)
        {
            try
            {
                // Focus is returned to the list so the selection stays visible after the button
                // click.
                this.listView1.Focus();
                if (this.listView1.SelectedItems.Count > 0)
                {
                    // Only the first selected row moves, even when several rows are selected.
                    int selectedIndex = this.listView1.SelectedIndices[0];
                    if (selectedIndex > 0)
                    {
                        // The move takes the row above out and puts it back after the selection.
                        // [A,B,C] with C selected: removing B gives [A,C], and inserting B at
                        // index 2 gives [A,C,B]. The selected item keeps its selection.
                        ListViewItem lvi = this.listView1.Items[selectedIndex - 1];
                        this.listView1.Items.RemoveAt(selectedIndex - 1);
                        this.listView1.Items.Insert(selectedIndex, lvi);
                    }
                }
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        private void buttonDown_Click(object sender, EventArgs e)
        {
            try
            {
                this.listView1.Focus();
                if (this.listView1.SelectedItems.Count > 0)
                {
                    int selectedIndex = this.listView1.SelectedIndices[0];
                    if (selectedIndex < (this.listView1.Items.Count - 1))
                    {
                        // The mirror of buttonUp. [A,B,C] with A selected: removing B gives [A,C],
                        // and inserting B at index 0 gives [B,A,C].
                        ListViewItem lvi = this.listView1.Items[selectedIndex + 1];
                        this.listView1.Items.RemoveAt(selectedIndex + 1);
                        this.listView1.Items.Insert(selectedIndex, lvi);
                    }
                }
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        private void BtnRemove_Click(object sender, EventArgs e)
        {
            try
            {
                this.listView1.Focus();
                if (this.listView1.SelectedItems.Count > 0)
                {
                    // Only the first selected row is removed. The local item is read but not used
                    // afterwards.
                    int selectedIndex = this.listView1.SelectedIndices[0];
                    ListViewItem item = this.listView1.Items[selectedIndex];
                    this.listView1.Items.RemoveAt(selectedIndex);
                }
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        private void BtnRemoveAll_Click(object sender, EventArgs e)
        {
            try
            {
                this.listView1.Items.Clear();
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        private void RBPrange_CheckedChanged(object sender, EventArgs e)
        {
            // The page-range inputs in panel3 and panel5 can be used only while this option is
            // checked.
            if (this.RBPrange.Checked)
            {
                this.panel3.Enabled = true;
                this.panel5.Enabled = true;
            }
            else
            {
                this.panel3.Enabled = false;
                this.panel5.Enabled = false;
            }
        }

        private void RBodd_CheckedChanged(object sender, EventArgs e)
        {
            if (this.RBodd.Checked)
            {
                this.checkBox1.Enabled = true;
            }
            else
            {
                // The odd-page sub-option is unticked as well as disabled, so it cannot stay on
                // after another page option is chosen.
                this.checkBox1.Checked = false;
                this.checkBox1.Enabled = false;
            }
        }

        private void RBeven_CheckedChanged(object sender, EventArgs e)
        {
            if (this.RBeven.Checked)
            {
                this.checkBox2.Enabled = true;
            }
            else
            {
                // Same rule for the even-page sub-option.
                this.checkBox2.Checked = false;
                this.checkBox2.Enabled = false;
            }
        }

        private void RBPall_CheckedChanged(object sender, EventArgs e)
        {
            if (this.RBPall.Checked)
            {
                this.panel4.Enabled = true;
            }
            else
            {
                this.panel4.Enabled = false;
            }
        }

        private void buttonSaveBrowse_Click(object sender, EventArgs e)
        {
            try
            {
                DialogResult result;
                // Merge writes one output file, so it asks for a file name; the other modes ask
                // for a folder, and textBoxSavepath holds whichever was picked.
                if (this.radioMerge.Checked)
                {
                    result = this.saveFileDialog1.ShowDialog();
                    if (result == DialogResult.OK)
                    {
                        this.textBoxSavepath.Text = this.saveFileDialog1.FileName;
                    }
                }
                else
                {
                    result = this.folderBrowserDialog1.ShowDialog();
                    if (result == DialogResult.OK)
                    {
                        this.textBoxSavepath.Text = this.folderBrowserDialog1.SelectedPath;
                    }
                }
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        private void R2_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                // Any change to the range puts PR back to 1, so a count chosen for the old range
                // never carries over.
                this.PR.Value = 1M;
                // Keeps R2 above R1. Setting Value raises this handler again, so the step repeats
                // until the rule holds. With R1=5, setting R2 to 5 makes it 6. Going past Maximum
                // throws, and the catch shows the message.
                if (this.R2.Value <= this.R1.Value)
                {
                    NumericUpDown upDown = this.R2;
                    upDown.Value += 1M;
                }
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        private void R1_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                this.PR.Value = 1M;
                // The mirror of R2: R1 steps down until it is below R2. With R2=4, setting R1 to 4
                // makes it 3. Going below Minimum throws and is reported.
                if ((this.R1.Value > this.R2.Value) || (this.R1.Value == this.R2.Value))
                {
                    NumericUpDown upDown = this.R1;
                    upDown.Value -= 1M;
                }
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        private void PR_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                // Caps PR at the number of pages in the range. With R1=3 and R2=7 the cap is 5, so
                // 6 is stepped back to 5. The value 1 is always allowed.
                if ((this.PR.Value > 1M) && (this.PR.Value > ((this.R2.Value - this.R1.Value) + 1M)))
                {
                    NumericUpDown upDown = this.PR;
                    upDown.Value -= 1M;
                }
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        private void RBcustom_CheckedChanged(object sender, EventArgs e)
        {
            if (this.RBcustom.Checked)
            {
                this.textBoxCustom.Enabled = true;
            }
            else
            {
                // The custom page text is cleared when the option is left, so stale text is not
                // used by a later run.
                this.textBoxCustom.Text = "";
                this.textBoxCustom.Enabled = false;
            }
        }

        private void OR1_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                // OR1 and OR2 keep the same start-below-end rule as R1 and R2, without PR being
                // reset.
                if ((this.OR1.Value > this.OR2.Value) || (this.OR1.Value == this.OR2.Value))
                {
                    NumericUpDown upDown = this.OR1;
                    upDown.Value -= 1M;
                }
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        private void OR2_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.OR2.Value <= this.OR1.Value)
                {
                    NumericUpDown upDown = this.OR2;
                    upDown.Value += 1M;
                }
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        private void ER1_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                // ER1 and ER2 follow the same rule as the OR pair.
                if ((this.ER1.Value > this.ER2.Value) || (this.ER1.Value == this.ER2.Value))
                {
                    NumericUpDown upDown = this.ER1;
                    upDown.Value -= 1M;
                }
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        private void ER2_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.ER2.Value <= this.ER1.Value)
                {
                    NumericUpDown upDown = this.ER2;
                    upDown.Value += 1M;
                }
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        private void buttonBrowseFix_Click(object sender, EventArgs e)
        {
            try
            {
                DialogResult result = this.openFileDialog2.ShowDialog();
                if (result == DialogResult.OK)
                {
                    // Only the chosen path is stored here; the file is not opened until the
                    // operation runs.
                    this.textBoxFix.Text = this.openFileDialog2.FileName;
                }
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Append-PDF shows the file picker for the PDF to append and hides the image and
        /// page-option groups. The else branch hides the picker, shows the page options again and
        /// leaves the preview pictures as they were.
        /// </summary>
        private void radioAppend_CheckedChanged(object sender, EventArgs e)
        {
            if (this.radioAppend.Checked)
            {
                this.groupBoxFix.Visible = true;
                this.groupBoxAppendImg.Visible = false;
                this.groupBox6.Visible = false;
                this.pictureBoxMerge.Visible = false;
                this.pictureBoxSplit.Visible = false;
                this.pictureBoxRemove.Visible = false;
                this.pictureBoxAppPDF.Visible = true;
                this.pictureBoxAppImg.Visible = false;
            }
            else
            {
                // Leaving append mode hides both append groups and shows groupBox6 again.
                this.groupBoxFix.Visible = false;
                this.groupBoxAppendImg.Visible = false;
                this.groupBox6.Visible = true;
            }
        }

        private void buttonView_Click(object sender, EventArgs e)
        {
            try
            {
                // Opens the saved file or folder with the shell's default handler; an empty or
                // wrong path goes to the catch.
                Process.Start(this.textBoxSavepath.Text.Trim());
            }
            catch (Exception exception)
            {
                MessageBox.Show("Invalid Command! " + exception.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        private void radioMerge_CheckedChanged(object sender, EventArgs e)
        {
            if (this.radioMerge.Checked)
            {
                // In merge mode the page options are relabelled and images are allowed through the
                // dialog filter.
                this.RBPall.Text = "Merge all pages";
                this.RBPrange.Text = "Merge by page range";
                this.RBodd.Text = "Merge Odd pages";
                this.RBeven.Text = "Merge Even pages";
                this.RBcustom.Text = "Merge Custom pages";
                this.checkBoxIncludeImg.Visible = true;
                // Metadata copying is switched off and locked in merge mode; through
                // checkBoxMeta_CheckedChanged this enables the manual metadata boxes.
                this.checkBoxMeta.Checked = false;
                this.checkBoxMeta.Enabled = false;
                this.pictureBoxMerge.Visible = true;
                this.pictureBoxSplit.Visible = false;
                this.pictureBoxRemove.Visible = false;
                this.pictureBoxAppPDF.Visible = false;
                this.pictureBoxAppImg.Visible = false;
                this.openFileDialog1.Filter = "PDF & Image Files |*.Pdf;*.jpeg;*.jpg;*.bmp;*.png;*.GIF;*.TIF;*.TIFF;*.WMF;*.EMF;*.PCX;*.PCD;*.PIC;*.TGA;*.DCX;*.ICO";
            }
            else
            {
                // Outside merge mode only PDFs can be picked. The metadata copy is turned back on,
                // which disables the manual boxes.
                this.checkBoxIncludeImg.Visible = false;
                this.checkBoxMeta.Enabled = true;
                this.checkBoxMeta.Checked = true;
                this.openFileDialog1.Filter = "PDF File (*.PDF)|*.pdf";
                // Clearing drops every row, including any image rows that only merge mode can add.
                this.listView1.Items.Clear();
            }
        }

        private void Form1_Load(object sender, EventArgs e)
        {
            // The author box starts with the current Windows user name.
            this.textBoxMAuthor.Text = Environment.UserName;
            this.checkBoxMeta.Checked = false;
            this.checkBoxMeta.Enabled = false;
            this.openFileDialog1.Filter = "PDF & Image Files |*.Pdf;*.jpeg;*.jpg;*.bmp;*.png;*.GIF;*.TIF;*.TIFF;*.WMF;*.EMF;*.PCX;*.PCD;*.PIC;*.TGA;*.DCX;*.ICO";
            // PDFFilePath is treated as a folder, or as a PDF whose folder is listed. Every PDF in
            // that folder is added, not only the file named.
            if (this.PDFFilePath != "")
            {
                string path;
                if (this.PDFFilePath.ToLower().EndsWith(".pdf"))
                {
                    // Keeps the folder part: "C:\docs\a.pdf" becomes "C:\docs". A .pdf path needs
                    // at least one backslash for LastIndexOf to find.
                    path = this.PDFFilePath.Substring(0, this.PDFFilePath.LastIndexOf(@"\"));
                }
                else
                {
                    path = this.PDFFilePath;
                }
                foreach (string file in Directory.GetFiles(path))
                {
                    if (!file.ToLower().EndsWith(".pdf"))
                    {
                        continue;
                    }
                    try
                    {
                        ListViewItem item = null;
                        PdfDocument document = PdfReader.Open(file, PdfDocumentOpenMode.Import);
                        item = new ListViewItem("");
                        item.SubItems.Add(Path.GetFileName(file));
                        item.SubItems.Add(document.PageCount.ToString());
                        item.SubItems.Add(Path.GetExtension(file).Substring(1, 3).ToUpper());
                        item.SubItems.Add(file);
                        this.listView1.Items.Add(item);
                        continue;
                    }
                    catch (Exception exception)
                    {
                        // Same rule as ADDFiles: only the password message gives a red "Error"
                        // row, and other failures are skipped.
                        if (exception.Message.ToLower() != "A password is required to open the pdf document.".ToLower())
                        {
                            continue;
                        }

                        ListViewItem item = null;

                        item = new ListViewItem("Error");
                        item.SubItems.Add(Path.GetFileName(file));
                        item.SubItems.Add("Error");
                        item.SubItems.Add(Path.GetExtension(file).Substring(1, 3).ToUpper());
                        item.SubItems.Add(file);
                        this.listView1.Items.Add(item);
                        this.listView1.Items[this.listView1.Items.Count - 1].SubItems[0].ForeColor = Color.Red;
                        continue;
                    }
                }
            }
        }

        private void radioAppendImage_CheckedChanged(object sender, EventArgs e)
        {
            if (this.radioAppendImage.Checked)
            {
                // Append-image mode shows only its own group and preview picture and hides the
                // page options. The else branch restores groupBox6, like
                // radioAppend_CheckedChanged.
                this.groupBoxAppendImg.Visible = true;
                this.groupBoxFix.Visible = false;
                this.groupBox6.Visible = false;
                this.pictureBoxMerge.Visible = false;
                this.pictureBoxSplit.Visible = false;
                this.pictureBoxRemove.Visible = false;
                this.pictureBoxAppPDF.Visible = false;
                this.pictureBoxAppImg.Visible = true;
            }
            else
            {
                this.groupBoxAppendImg.Visible = false;
                this.groupBoxFix.Visible = false;
                this.groupBox6.Visible = true;
            }
        }

        private void buttonImgBrowse_Click(object sender, EventArgs e)
        {
            try
            {
                DialogResult result = this.openFileDialog3.ShowDialog();
                if (result == DialogResult.OK)
                {
                    this.textBoxImg.Text = this.openFileDialog3.FileName;
                }
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        private void listView1_DragDrop(object sender, DragEventArgs e)
        {
            // The file-drop data is a string array of paths. DragOver below lets the drop happen
            // only when such data is present.
            this.Add(e.Data.GetData(DataFormats.FileDrop) as string[]);
        }

        /// <summary>
        /// Only ".pdf" paths are added, with the same five columns as ADDFiles; dropped images are
        /// ignored in every mode.
        /// </summary>
        private void Add(string[] files)
        {
            foreach (string file in files)
            {
                if (file.ToLower().EndsWith(".pdf"))
                {
                    // Unlike ADDFiles, there is no catch around this open, so there is no red
                    // "Error" row for a protected file.
                    PdfDocument document = PdfReader.Open(file, PdfDocumentOpenMode.Import);
                    ListViewItem item = new ListViewItem("");
                    item.SubItems.Add(Path.GetFileName(file));
                    item.SubItems.Add(document.PageCount.ToString());
                    item.SubItems.Add(Path.GetExtension(file).Substring(1, 3).ToUpper());
                    item.SubItems.Add(file);
                    this.listView1.Items.Add(item);
                    Application.DoEvents();
                }
            }
        }

        private void listView1_DragOver(object sender, DragEventArgs e)
        {
            // Shows the copy cursor only for file drops; other data gets None, and no drop
            // happens.
            if (e.Data.GetData(DataFormats.FileDrop) != null)
            {
                e.Effect = DragDropEffects.Copy;
            }
            else
            {
                e.Effect = DragDropEffects.None;
            }
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // Shows a fixed about text with an information icon.
            MessageBox.Show("RalvoTec PDF Split & Merge Pro\n\nVersion 1.0.1.3 (Build 1.2)\n\nThis is evaluation copy of PDF Split & Merge Pro. \nYou can not process more than 10 files at once. \nA watermark will be added in output PDF document(s).", "About", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        private void button2_Click(object sender, EventArgs e)
        {
            // Opens a fixed web address with the shell's default handler.
            Process.Start("http://www.product-site.example");
        }

        private void checkBoxMeta_CheckedChanged(object sender, EventArgs e)
        {
            // When metadata is copied from the input, the manual author, title, subject and
            // keyword boxes are disabled; unticking enables them again.
            if (this.checkBoxMeta.Checked)
            {
                this.textBoxMAuthor.Enabled = false;
                this.textBoxMTitle.Enabled = false;
                this.textBoxMSubject.Enabled = false;
                this.textBoxMKeywords.Enabled = false;
            }
            else
            {
                this.textBoxMAuthor.Enabled = true;
                this.textBoxMTitle.Enabled = true;
                this.textBoxMSubject.Enabled = true;
                this.textBoxMKeywords.Enabled = true;
            }
        }

        private void buttonHelp_Click(object sender, EventArgs e)
        {
            // The help file is expected in the application's startup folder.
            Process.Start(Application.StartupPath + @"\help.chm");
        }

        private void openToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Opens the first selected row's full path (column 4) with its associated program.
            // This assumes a row is selected.
            Process.Start(this.listView1.Items[this.listView1.SelectedIndices[0]].SubItems[4].Text);
        }

        private void removeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                this.listView1.Focus();
                if (this.listView1.SelectedItems.Count > 0)
                {
                    int selectedIndex = this.listView1.SelectedIndices[0];
                    ListViewItem item = this.listView1.Items[selectedIndex];
                    this.listView1.Items.RemoveAt(selectedIndex);
                }
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        private void moveUpToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                this.listView1.Focus();
                if (this.listView1.SelectedItems.Count > 0)
                {
                    int selectedIndex = this.listView1.SelectedIndices[0];
                    if (selectedIndex > 0)
                    {
                        ListViewItem lvi = this.listView1.Items[selectedIndex - 1];
                        this.listView1.Items.RemoveAt(selectedIndex - 1);
                        this.listView1.Items.Insert(selectedIndex, lvi);
                    }
                }
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        private void moveDownToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                this.listView1.Focus();
                if (this.listView1.SelectedItems.Count > 0)
                {
                    int selectedIndex = this.listView1.SelectedIndices[0];
                    if (selectedIndex < (this.listView1.Items.Count - 1))
                    {
                        ListViewItem lvi = this.listView1.Items[selectedIndex + 1];
                        this.listView1.Items.RemoveAt(selectedIndex + 1);
                        this.listView1.Items.Insert(selectedIndex, lvi);
                    }
                }
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// The menu appears only on a right click while a row is selected; any other click hides
        /// it.
        /// </summary>
        private void listView1_MouseClick(object sender, MouseEventArgs e)
        {
            if ((e.Button == MouseButtons.Right) && (this.listView1.SelectedItems.Count > 0))
            {
                this.listView1.ContextMenuStrip = this.contextMenuStrip1;
                this.contextMenuStrip1.Show(this.listView1, e.Location);
                // The click point is kept so setPageRangeToolStripMenuItem_Click can hit-test the
                // same spot after the menu closes.
                this.mousePoint = e.Location;
                // The menu entry at index 4 is enabled only for rows typed "PDF" in column 3, so
                // image and other rows cannot use it.
                if (this.listView1.Items[this.listView1.SelectedIndices[0]].SubItems[3].Text != "PDF")
                {
                    this.contextMenuStrip1.Items[4].Enabled = false;
                }
                else
                {
                    this.contextMenuStrip1.Items[4].Enabled = true;
                }

                // The menu was shown by hand above; clearing the property stops the list from also
                // opening it by itself on later right clicks.
                this.listView1.ContextMenuStrip = null;
            }
            else
            {
                this.contextMenuStrip1.Visible = false;
            }
        }

        private void setPageRangeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ListViewHitTestInfo hitTest = this.listView1.HitTest(this.mousePoint);
            // Editing starts only when the stored point is on the item's label, the column 0 text,
            // and the selected row is a PDF. Otherwise label editing is switched off.
            if ((hitTest.Location == ListViewHitTestLocations.Label) && (this.listView1.Items[this.listView1.SelectedIndices[0]].SubItems[3].Text == "PDF"))
            {
                // LabelEdit must be on before BeginEdit. The edited column 0 text is the page list
                // that RemoveCustom reads.
                this.listView1.LabelEdit = true;
                hitTest.Item.BeginEdit();
            }
            else
            {
                this.listView1.LabelEdit = false;
            }
        }

        protected override void Dispose(bool disposing)
        {
            // components holds the designer-created components; it is disposed only on an explicit
            // dispose, before the base form releases its handle.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
