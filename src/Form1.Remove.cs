/*
 * Each method here walks the shared list of input paths and opens each PDF in import mode. It
 * copies into a new document only the pages that its own rule keeps, draws a fixed diagonal text
 * watermark on every kept page, and saves the result under the source name with a "_removed"
 * suffix in the folder typed in the save-path box. The rules are: a 1-based inclusive range, all
 * odd or all even page numbers, odd or even numbers inside a range, or a comma list of pages and
 * ranges chosen per file. All methods share the same steps: a metadata choice, a progress bar that
 * steps once per file, one success message, and one catch that stops the whole batch at the first
 * failure and resets the bar.
 */
using System;
using System.Windows.Forms;
using PdfSharp.Pdf;
using PdfSharp.Drawing;
using PdfSharp.Pdf.IO;
using System.IO;

namespace PDFSMPro
{
    public partial class Form1 : Form
    {
        #region -- Remove Pages --
        /// <summary>
        /// Keeps every page whose 1-based number lies outside the inclusive range R1 to R2. For a
        /// 10-page file with R1 = 3 and R2 = 5, zero-based indices 2 to 4 are skipped and the
        /// output holds pages 1, 2 and 6 to 10.
        /// </summary>
        private void RemoveRange()
        {
            // Any exception from opening, copying, drawing or saving jumps to the catch, so files
            // after the failing one are not processed, while outputs already saved stay on disk.
            try
            {
                progressBar1.Visible = true;
                progressBar1.Minimum = 0;
                // The maximum comes from the list view item count while the loop steps once per
                // entry in files, so the two collections are expected to hold the same number of
                // entries.
                progressBar1.Maximum = listView1.Items.Count;
                foreach (string file in files)
                {
                    PdfDocument output = new PdfDocument();
                    // Opening in import mode is what allows pages of this document to be added to
                    // the separate output document with AddPage below.
                    PdfDocument document = PdfReader.Open(file, PdfDocumentOpenMode.Import);
                    string fname = Path.GetFileNameWithoutExtension(file);
                    // When the box is checked, the source's title, author, subject and keywords
                    // are carried over; otherwise the four metadata text boxes supply the same
                    // values to every output in the batch.
                    if (checkBoxMeta.Checked)
                    {
                        output.Info.Title = document.Info.Title;
                        output.Info.Author = document.Info.Author;
                        output.Info.Subject = document.Info.Subject;
                        output.Info.Keywords = document.Info.Keywords;
                    }
                    else
                    {
                        output.Info.Title = textBoxMTitle.Text;
                        output.Info.Author = textBoxMAuthor.Text;
                        output.Info.Subject = textBoxMSubject.Text;
                        output.Info.Keywords = textBoxMKeywords.Text;
                    }
                    // Set whichever metadata branch ran, so each output records the moment it was
                    // built rather than the source's date.
                    output.Info.ModificationDate = DateTime.Now;
                    int pages = document.PageCount;
                    for (int i = 0; i < pages; i++)
                    {
                        // The control values are 1-based page numbers, so subtracting one lines
                        // them up with the zero-based index. The empty branch drops pages inside
                        // the range and the else keeps the rest. If R1 is greater than R2, no
                        // index passes both tests and every page is kept.
                        if ((i >= Convert.ToInt32(R1.Value - 1)) && (i <= Convert.ToInt32(R2.Value - 1))) { }
                        else
                        {
                            PdfPage page = document.Pages[i];
                            output.AddPage(page);
                        }
                    }
                    // When the range covers the whole document nothing is left and no file is
                    // written, yet the progress bar still advances and the success message still
                    // appears at the end.
                    if (output.PageCount >= 1)
                    {
                        string watermark = "Purchase RalvoTec PDF Split & Merge Pro to remove watermark";
                        #region Watermark
                        foreach (PdfPage currentPage in output.Pages)
                        {
                            // Append draws on top of the page's existing content. A new XGraphics
                            // is made for each page because each one is bound to a single page.
                            XGraphics gfx = XGraphics.FromPdfPage(currentPage, XGraphicsPdfPageOptions.Append);

                            // Create a font
                            XFont font = new XFont("Georgia", 25, XFontStyleEx.Bold);
                            // Measure the size of the string im graphical units
                            XSize size = gfx.MeasureString(watermark, font);
                            // Translate the center of the page
                            gfx.TranslateTransform(currentPage.Width / 2, currentPage.Height / 2);
                            // Rotate the coordinate system
                            gfx.RotateTransform(-Math.Atan(currentPage.Height / currentPage.Width) * 180 / Math.PI);
                            // Reset the coordinate system
                            gfx.TranslateTransform(-currentPage.Width / 2, -currentPage.Height / 2);
                            // The rotation above uses minus atan(height / width) in degrees. For a
                            // 595 by 842 point portrait page that is about minus 54.7 degrees, so
                            // the text runs along the diagonal from lower left to upper right.
                            XStringFormat format = new XStringFormat();
                            format.Alignment = XStringAlignment.Near;
                            // With near alignment on both axes, the draw point is the top-left
                            // corner of the text box. That is why the point below is half the page
                            // size minus half the measured size, which centres the text on the
                            // rotation pivot.
                            format.LineAlignment = XLineAlignment.Near;
                            // Alpha 255 with zero colour channels gives opaque black, so the
                            // glyphs cover whatever lies under them.
                            XBrush brush = new XSolidBrush(XColor.FromArgb(255, 0, 0, 0));
                            // Draw the string
                            gfx.DrawString(watermark, font, brush, new XPoint((currentPage.Width - size.Width) / 2, (currentPage.Height - size.Height) / 2), format);
                        }
                        #endregion

                        // The path is the save folder, a backslash, and the source base name plus
                        // "_removed.pdf". Two inputs with the same base name from different
                        // folders therefore map to one output path. A path that cannot be written
                        // raises an exception handled by the catch.
                        output.Save(textBoxSavepath.Text + "\\" + fname + "_removed.pdf");
                    }
                    // Stepped once per input whether or not a file was saved for it.
                    progressBar1.Value = progressBar1.Value + 1;
                }
                // Reached only when every file was processed without an exception.
                MessageBox.Show("PDF pages removed successfully.", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
                progressBar1.Value = 0; progressBar1.Visible = false;
            }
            catch (Exception err)
            {
                // The exception text follows a fixed prefix. The bar is reset here as well because
                // the reset on the success path was skipped.
                MessageBox.Show("Invalid Command! " + err.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                progressBar1.Value = 0; progressBar1.Visible = false;
            }
        }

        /// <summary>
        /// Keeps only the pages with even 1-based numbers, removing every odd-numbered page. A
        /// 5-page file keeps pages 2 and 4.
        /// </summary>
        private void RemoveOdd()
        {
            try
            {
                progressBar1.Visible = true;
                progressBar1.Minimum = 0;
                progressBar1.Maximum = listView1.Items.Count;
                foreach (string file in files)
                {
                    PdfDocument output = new PdfDocument();
                    PdfDocument document = PdfReader.Open(file, PdfDocumentOpenMode.Import);
                    string fname = Path.GetFileNameWithoutExtension(file);
                    if (checkBoxMeta.Checked)
                    {
                        output.Info.Title = document.Info.Title;
                        output.Info.Author = document.Info.Author;
                        output.Info.Subject = document.Info.Subject;
                        output.Info.Keywords = document.Info.Keywords;
                    }
                    else
                    {
                        output.Info.Title = textBoxMTitle.Text;
                        output.Info.Author = textBoxMAuthor.Text;
                        output.Info.Subject = textBoxMSubject.Text;
                        output.Info.Keywords = textBoxMKeywords.Text;
                    }
                    output.Info.ModificationDate = DateTime.Now;
                    int pages = document.PageCount;
                    // Index 1 is page 2, and stepping by two visits only zero-based odd indices,
                    // which are the even page numbers. With a one-page file the loop body never
                    // runs.
                    for (int i = 1; i < pages; i = i + 2)
                    {
                        PdfPage page = document.Pages[i];
                        output.AddPage(page);
                    }
                    // A single-page source always ends here with nothing to save, though it is
                    // still counted as done.
                    if (output.PageCount >= 1)
                    {
                        string watermark = "Purchase RalvoTec PDF Split & Merge Pro to remove watermark";
                        #region Watermark
                        foreach (PdfPage currentPage in output.Pages)
                        {
                            XGraphics gfx = XGraphics.FromPdfPage(currentPage, XGraphicsPdfPageOptions.Append);

                            // Create a font
                            XFont font = new XFont("Georgia", 25, XFontStyleEx.Bold);
                            // Measure the size of the string im graphical units
                            XSize size = gfx.MeasureString(watermark, font);
                            // Translate the center of the page
                            gfx.TranslateTransform(currentPage.Width / 2, currentPage.Height / 2);
                            // Rotate the coordinate system
                            gfx.RotateTransform(-Math.Atan(currentPage.Height / currentPage.Width) * 180 / Math.PI);
                            // Reset the coordinate system
                            gfx.TranslateTransform(-currentPage.Width / 2, -currentPage.Height / 2);
                            XStringFormat format = new XStringFormat();
                            format.Alignment = XStringAlignment.Near;
                            format.LineAlignment = XLineAlignment.Near;
                            XBrush brush = new XSolidBrush(XColor.FromArgb(255, 0, 0, 0));
                            // Draw the string
                            gfx.DrawString(watermark, font, brush, new XPoint((currentPage.Width - size.Width) / 2, (currentPage.Height - size.Height) / 2), format);
                        }
                        #endregion

                        // Uses the same suffix as every other mode here, so running two modes on
                        // one input into the same folder targets a single path.
                        output.Save(textBoxSavepath.Text + "\\" + fname + "_removed.pdf");
                    }
                    progressBar1.Value = progressBar1.Value + 1;
                }
                MessageBox.Show("PDF pages removed successfully.", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
                progressBar1.Value = 0; progressBar1.Visible = false;
            }
            catch (Exception err)
            {
                MessageBox.Show("Invalid Command! " + err.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                progressBar1.Value = 0; progressBar1.Visible = false;
            }
        }

        /// <summary>
        /// Drops odd-numbered pages only within OR1 to OR2 inclusive, keeping everything outside
        /// that range plus the even pages inside it.
        /// </summary>
        private void RemoveOddInRange()
        {
            try
            {
                progressBar1.Visible = true;
                progressBar1.Minimum = 0;
                progressBar1.Maximum = listView1.Items.Count;
                foreach (string file in files)
                {
                    PdfDocument output = new PdfDocument();
                    PdfDocument document = PdfReader.Open(file, PdfDocumentOpenMode.Import);
                    string fname = Path.GetFileNameWithoutExtension(file);
                    if (checkBoxMeta.Checked)
                    {
                        output.Info.Title = document.Info.Title;
                        output.Info.Author = document.Info.Author;
                        output.Info.Subject = document.Info.Subject;
                        output.Info.Keywords = document.Info.Keywords;
                    }
                    else
                    {
                        output.Info.Title = textBoxMTitle.Text;
                        output.Info.Author = textBoxMAuthor.Text;
                        output.Info.Subject = textBoxMSubject.Text;
                        output.Info.Keywords = textBoxMKeywords.Text;
                    }
                    output.Info.ModificationDate = DateTime.Now;
                    int pages = document.PageCount;
                    for (int i = 0; i < pages; i++)
                    {
                        // A zero-based even index is an odd 1-based page number. With 8 pages, OR1
                        // = 2 and OR2 = 7, indices 1 to 6 are in range, and of those 2, 4 and 6
                        // are even. Pages 3, 5 and 7 are removed, and 1, 2, 4, 6 and 8 remain.
                        if ((i <= Convert.ToInt32(OR2.Value - 1)) && (i >= Convert.ToInt32(OR1.Value - 1)) && (i % 2 == 0)) { }
                        else
                        {
                            PdfPage page = document.Pages[i];
                            output.AddPage(page);
                        }
                    }
                    // Empty only when every page is an odd page inside the range, for example a
                    // one-page file with a range starting at 1.
                    if (output.PageCount >= 1)
                    {
                        string watermark = "Purchase RalvoTec PDF Split & Merge Pro to remove watermark";
                        #region Watermark
                        foreach (PdfPage currentPage in output.Pages)
                        {
                            XGraphics gfx = XGraphics.FromPdfPage(currentPage, XGraphicsPdfPageOptions.Append);

                            // Create a font
                            XFont font = new XFont("Georgia", 25, XFontStyleEx.Bold);
                            // Measure the size of the string im graphical units
                            XSize size = gfx.MeasureString(watermark, font);
                            // Translate the center of the page
                            gfx.TranslateTransform(currentPage.Width / 2, currentPage.Height / 2);
                            // Rotate the coordinate system
                            gfx.RotateTransform(-Math.Atan(currentPage.Height / currentPage.Width) * 180 / Math.PI);
                            // Reset the coordinate system
                            gfx.TranslateTransform(-currentPage.Width / 2, -currentPage.Height / 2);
                            XStringFormat format = new XStringFormat();
                            format.Alignment = XStringAlignment.Near;
                            format.LineAlignment = XLineAlignment.Near;
                            XBrush brush = new XSolidBrush(XColor.FromArgb(255, 0, 0, 0));
                            // Draw the string
                            gfx.DrawString(watermark, font, brush, new XPoint((currentPage.Width - size.Width) / 2, (currentPage.Height - size.Height) / 2), format);
                        }
                        #endregion

                        output.Save(textBoxSavepath.Text + "\\" + fname + "_removed.pdf");
                    }
                    progressBar1.Value = progressBar1.Value + 1;
                }
                MessageBox.Show("PDF pages removed successfully.", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
                progressBar1.Value = 0; progressBar1.Visible = false;
            }
            catch (Exception err)
            {
                MessageBox.Show("Invalid Command! " + err.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                progressBar1.Value = 0; progressBar1.Visible = false;
            }
        }

        /// <summary>
        /// Keeps only the odd-numbered pages. Starting at index 0 and stepping by two copies pages
        /// 1, 3, 5 and so on, so a 4-page file keeps pages 1 and 3, and any file with at least one
        /// page produces an output.
        /// </summary>
        private void RemoveEven()
        {
            try
            {
                progressBar1.Visible = true;
                progressBar1.Minimum = 0;
                progressBar1.Maximum = listView1.Items.Count;
                foreach (string file in files)
                {
                    PdfDocument output = new PdfDocument();
                    PdfDocument document = PdfReader.Open(file, PdfDocumentOpenMode.Import);
                    string fname = Path.GetFileNameWithoutExtension(file);
                    if (checkBoxMeta.Checked)
                    {
                        output.Info.Title = document.Info.Title;
                        output.Info.Author = document.Info.Author;
                        output.Info.Subject = document.Info.Subject;
                        output.Info.Keywords = document.Info.Keywords;
                    }
                    else
                    {
                        output.Info.Title = textBoxMTitle.Text;
                        output.Info.Author = textBoxMAuthor.Text;
                        output.Info.Subject = textBoxMSubject.Text;
                        output.Info.Keywords = textBoxMKeywords.Text;
                    }
                    output.Info.ModificationDate = DateTime.Now;
                    int pages = document.PageCount;
                    // Even zero-based indices are odd 1-based page numbers, the ones kept.
                    for (int i = 0; i < pages; i = i + 2)
                    {
                        PdfPage page = document.Pages[i];
                        output.AddPage(page);
                    }
                    if (output.PageCount >= 1)
                    {
                        string watermark = "Purchase RalvoTec PDF Split & Merge Pro to remove watermark";
                        #region Watermark
                        foreach (PdfPage currentPage in output.Pages)
                        {
                            XGraphics gfx = XGraphics.FromPdfPage(currentPage, XGraphicsPdfPageOptions.Append);

                            // Create a font
                            XFont font = new XFont("Georgia", 25, XFontStyleEx.Bold);
                            // Measure the size of the string im graphical units
                            XSize size = gfx.MeasureString(watermark, font);
                            // Translate the center of the page
                            gfx.TranslateTransform(currentPage.Width / 2, currentPage.Height / 2);
                            // Rotate the coordinate system
                            gfx.RotateTransform(-Math.Atan(currentPage.Height / currentPage.Width) * 180 / Math.PI);
                            // Reset the coordinate system
                            gfx.TranslateTransform(-currentPage.Width / 2, -currentPage.Height / 2);
                            XStringFormat format = new XStringFormat();
                            format.Alignment = XStringAlignment.Near;
                            format.LineAlignment = XLineAlignment.Near;
                            XBrush brush = new XSolidBrush(XColor.FromArgb(255, 0, 0, 0));
                            // Draw the string
                            gfx.DrawString(watermark, font, brush, new XPoint((currentPage.Width - size.Width) / 2, (currentPage.Height - size.Height) / 2), format);
                        }
                        #endregion

                        output.Save(textBoxSavepath.Text + "\\" + fname + "_removed.pdf");
                    }
                    progressBar1.Value = progressBar1.Value + 1;
                }
                MessageBox.Show("PDF pages removed successfully.", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
                progressBar1.Value = 0; progressBar1.Visible = false;
            }
            catch (Exception err)
            {
                MessageBox.Show("Invalid Command! " + err.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                progressBar1.Value = 0; progressBar1.Visible = false;
            }
        }

        /// <summary>
        /// Mirrors the odd-in-range mode using ER1 and ER2. It drops even page numbers inside the
        /// inclusive range and keeps everything else.
        /// </summary>
        private void RemoveEvenInRange()
        {
            try
            {
                progressBar1.Visible = true;
                progressBar1.Minimum = 0;
                progressBar1.Maximum = listView1.Items.Count;
                foreach (string file in files)
                {
                    PdfDocument output = new PdfDocument();
                    PdfDocument document = PdfReader.Open(file, PdfDocumentOpenMode.Import);
                    string fname = Path.GetFileNameWithoutExtension(file);
                    if (checkBoxMeta.Checked)
                    {
                        output.Info.Title = document.Info.Title;
                        output.Info.Author = document.Info.Author;
                        output.Info.Subject = document.Info.Subject;
                        output.Info.Keywords = document.Info.Keywords;
                    }
                    else
                    {
                        output.Info.Title = textBoxMTitle.Text;
                        output.Info.Author = textBoxMAuthor.Text;
                        output.Info.Subject = textBoxMSubject.Text;
                        output.Info.Keywords = textBoxMKeywords.Text;
                    }
                    output.Info.ModificationDate = DateTime.Now;
                    int pages = document.PageCount;
                    for (int i = 0; i < pages; i++)
                    {
                        // A zero-based odd index is an even page number. With 7 pages, ER1 = 1 and
                        // ER2 = 6, indices 1, 3 and 5 match, so pages 2, 4 and 6 go and 1, 3, 5
                        // and 7 stay.
                        if ((i <= Convert.ToInt32(ER2.Value - 1)) && (i >= Convert.ToInt32(ER1.Value - 1)) && (i % 2 != 0)) { }
                        else
                        {
                            PdfPage page = document.Pages[i];
                            output.AddPage(page);
                        }
                    }
                    if (output.PageCount >= 1)
                    {
                        string watermark = "Purchase RalvoTec PDF Split & Merge Pro to remove watermark";
                        #region Watermark
                        foreach (PdfPage currentPage in output.Pages)
                        {
                            XGraphics gfx = XGraphics.FromPdfPage(currentPage, XGraphicsPdfPageOptions.Append);

                            // Create a font
                            XFont font = new XFont("Georgia", 25, XFontStyleEx.Bold);
                            // Measure the size of the string im graphical units
                            XSize size = gfx.MeasureString(watermark, font);
                            // Translate the center of the page
                            gfx.TranslateTransform(currentPage.Width / 2, currentPage.Height / 2);
                            // Rotate the coordinate system
                            gfx.RotateTransform(-Math.Atan(currentPage.Height / currentPage.Width) * 180 / Math.PI);
                            // Reset the coordinate system
                            gfx.TranslateTransform(-currentPage.Width / 2, -currentPage.Height / 2);
                            XStringFormat format = new XStringFormat();
                            format.Alignment = XStringAlignment.Near;
                            format.LineAlignment = XLineAlignment.Near;
                            XBrush brush = new XSolidBrush(XColor.FromArgb(255, 0, 0, 0));
                            // Draw the string
                            gfx.DrawString(watermark, font, brush, new XPoint((currentPage.Width - size.Width) / 2, (currentPage.Height - size.Height) / 2), format);
                        }
                        #endregion

                        output.Save(textBoxSavepath.Text + "\\" + fname + "_removed.pdf");
                    }
                    progressBar1.Value = progressBar1.Value + 1;
                }
                MessageBox.Show("PDF pages removed successfully.", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
                progressBar1.Value = 0; progressBar1.Visible = false;
            }
            catch (Exception err)
            {
                MessageBox.Show("Invalid Command! " + err.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                progressBar1.Value = 0; progressBar1.Visible = false;
            }
        }

        /// <summary>
        /// Removes the pages named in a comma-separated spec chosen separately for each file. Each
        /// entry is either a single 1-based page or a from-to range.
        /// </summary>
        private void RemoveCustom()
        {
            try
            {
                progressBar1.Visible = true;
                progressBar1.Minimum = 0;
                progressBar1.Maximum = listView1.Items.Count;
                // Pairs each path in files with the list view item at the same position, so the
                // list view order must match the order of files.
                int itemIndex = 0;

                foreach (string filename in files)
                {
                    string[] pagesToRemove = null;
                    // The spec is taken from the item's own text first, then from the shared
                    // custom box, then from a range built from the item's third column. An item
                    // with text "2,4" therefore ignores the shared box.
                    if (listView1.Items[itemIndex].Text != "")
                    {
                        pagesToRemove = listView1.Items[itemIndex].Text.Split(',');
                    }
                    else
                    {
                        if (textBoxCustom.Text != "")
                        {
                            pagesToRemove = textBoxCustom.Text.Split(',');
                        }
                        else
                        {
                            // The fallback is the single range "1-" followed by the third column's
                            // text. If that number reaches the last page, every page is removed
                            // and no file is saved for this item. If the text is not a whole
                            // number, parsing below throws and ends the batch.
                            pagesToRemove = ("1-" + listView1.Items[itemIndex].SubItems[2].Text).Split(',');
                        }
                    }

                    PdfDocument removeDocument = new PdfDocument();
                    PdfDocument Inputdocument = PdfReader.Open(filename, PdfDocumentOpenMode.Import);
                    string name = Path.GetFileNameWithoutExtension(filename);
                    if (checkBoxMeta.Checked == true)
                    {
                        removeDocument.Info.Title = Inputdocument.Info.Title;
                        removeDocument.Info.Author = Inputdocument.Info.Author;
                        removeDocument.Info.Subject = Inputdocument.Info.Subject;
                        removeDocument.Info.Keywords = Inputdocument.Info.Keywords;
                    }
                    else
                    {
                        removeDocument.Info.Title = textBoxMTitle.Text;
                        removeDocument.Info.Author = textBoxMAuthor.Text;
                        removeDocument.Info.Subject = textBoxMSubject.Text;
                        removeDocument.Info.Keywords = textBoxMKeywords.Text;
                    }
                    removeDocument.Info.ModificationDate = DateTime.Now;
                    
                    int count = Inputdocument.PageCount;
                    // Every page index is tested against every token, and each token is parsed
                    // again on each test, so the work grows with pages times tokens.
                    for (int index = 0; index < Inputdocument.PageCount; index++)
                    {
                        // Acts as a flag: 0 keeps the page, and any matching token sets it to 1.
                        // Later tokens are still checked but never clear it, so duplicate or
                        // overlapping entries are harmless.
                        int current = 0;
                        for (int i = 0; i <= pagesToRemove.GetUpperBound(0); i++)
                        {
                            if (pagesToRemove[i].Contains("-"))
                            {
                                //This is a range of pages
                                string[] splitNumbers1 = null;
                                // Only the first two parts are used, so "3-7-9" acts as 3 to 7. A
                                // reversed range such as "7-3" matches no page. A missing bound
                                // such as "5-" leaves an empty part that Convert.ToInt32 rejects
                                // with a FormatException, handled by the catch.
                                splitNumbers1 = pagesToRemove[i].Split('-');
                                // The bounds are inclusive and 1-based. For the spec "1,3-5" on a
                                // 6-page file, index 0 matches the single page 1 and indices 2 to
                                // 4 match the range, leaving pages 2 and 6.
                                if (index >= Convert.ToInt32(splitNumbers1[0]) - 1 && index <= Convert.ToInt32(splitNumbers1[1]) - 1)
                                {
                                    current = 1;
                                }
                            }
                            else
                            {
                                // String conversion follows int.Parse rules, which accept leading
                                // and trailing spaces, so "1, 3" parses. A page number past the
                                // end of the document simply matches no index.
                                if (Convert.ToInt32(pagesToRemove[i]) - 1 == index)
                                {
                                    current = 1;
                                }
                            }
                        }
                        //We found the current page in the pages to remove, skip it :)
                        if (current == 0)
                        {
                            // Reached only when no token claimed this index, so pages keep their
                            // original order in the output.
                            PdfPage page = Inputdocument.Pages[index];
                            removeDocument.AddPage(page);
                        }
                    }
                    // Skipped when the spec removes every page, in which case nothing is written
                    // for this file but the item still counts as processed.
                    if (removeDocument.PageCount > 0)
                    {
                        //Add watermarking here
                        string watermark = @"Purchase RalvoTec PDF Split & Merge Pro to remove watermark";
                        foreach (PdfPage page in removeDocument.Pages)
                        {
                            XGraphics gfx = XGraphics.FromPdfPage(page, XGraphicsPdfPageOptions.Append);

                            // Create a font
                            XFont font = new XFont("Georgia", 25, XFontStyleEx.Bold);

                            // Measure the size of the Text
                            XSize size = gfx.MeasureString(watermark, font);

                            // Define a rotation transformation at the center of the page
                            gfx.TranslateTransform(page.Width / 2, page.Height / 2);
                            // For a landscape page of 842 by 595 points the angle is about minus
                            // 35.3 degrees, which again follows the page diagonal.
                            gfx.RotateTransform(-Math.Atan(page.Height / page.Width) * 180 / Math.PI);
                            gfx.TranslateTransform(-page.Width / 2, -page.Height / 2);

                            // Create a string format
                            XStringFormat format = new XStringFormat();
                            // Because the format anchors text at its top-left corner, the draw
                            // point below subtracts half the measured width and height from the
                            // page centre.
                            format.Alignment = XStringAlignment.Near;
                            format.LineAlignment = XLineAlignment.Near;

                            // Create a black brush
                            XBrush brush = new XSolidBrush(XColor.FromArgb(255, 0, 0, 0));

                            //// Draw the text
                            gfx.DrawString(watermark, font, brush,
                         new XPoint((page.Width - size.Width) / 2, (page.Height - size.Height) / 2), format);
                        }
                        // Same naming as the fixed-rule modes, so a custom run and a range run on
                        // one input into the same folder produce the same file name.
                        removeDocument.Save(textBoxSavepath.Text + "\\" + name + "_removed.pdf");
                    }
                    // Advanced after each file so the next path reads the next list view item. An
                    // exception leaves the loop entirely, so a mismatch never carries forward.
                    itemIndex++;
                    progressBar1.Value = progressBar1.Value + 1;
                }
                // Asterisk and Information select the same icon in Windows Forms, as do
                // Exclamation and Warning in the catch, so these messages look like those of the
                // other modes.
                MessageBox.Show("PDF pages removed successfully.", "Message", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                progressBar1.Value = 0;
                progressBar1.Visible = false;
            }

            catch (Exception ex)
            {
                // Any parse, open or save failure for one item ends the batch here. Files saved
                // for earlier items are left in place.
                MessageBox.Show("Invalid Command! " + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                progressBar1.Value = 0;
                progressBar1.Visible = false;
            }
        }
        #endregion
    }
}
