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
        #region -- Split --
        /// <summary>
        /// Splits each file in `files` into one new PDF per comma-separated entry of its page list.
        /// An entry is either a single 1-based page ("5") or an inclusive range ("2-4"). `files`
        /// and `listView1.Items` are read by the same position, so both must hold the same files in
        /// the same order.
        /// </summary>
        private void Split7()
        {
            try
            {
                progressBar1.Visible = true;
                progressBar1.Minimum = 0;
                progressBar1.Maximum = listView1.Items.Count;
                // Position of the current file in `listView1`. It moves forward in step with the
                // `foreach` over `files`.
                int fileno1 = 0;
                foreach (string file2 in files)
                {
                    char[] chars;
                    string[] pagelist = null;
                    // A page list typed on the file's own row wins. Next comes the shared
                    // `textBoxCustom` list. Otherwise the whole file becomes one range, "1-" plus
                    // the row's third column.
                    if (listView1.Items[fileno1].Text != "")
                    {
                        chars = new char[1];
                        chars[0] = ',';
                        pagelist = listView1.Items[fileno1].Text.Split(chars);
                    }
                    else
                    {
                        if (textBoxCustom.Text != "")
                        {
                            chars = new char[1];
                            chars[0] = ',';
                            pagelist = textBoxCustom.Text.Split(chars);
                        }
                        else
                        {
                            chars = new char[1];
                            chars[0] = ',';
                            pagelist = Convert.ToString("1-" + listView1.Items[fileno1].SubItems[2].Text).Split(chars);
                        }
                    }
                    // `Import` mode is what lets pages of this document be added to another
                    // `PdfDocument` below.
                    PdfDocument document = PdfReader.Open(file2, PdfDocumentOpenMode.Import);
                    string fname = Path.GetFileNameWithoutExtension(file2);
                    int pgcount = document.PageCount;
                    // Output names use the entry's position, not its pages. For "1-3,5" the files
                    // are name_1.pdf (pages 1 to 3) and name_2.pdf (page 5).
                    for (int i = 0; i <= pagelist.GetUpperBound(0); i++)
                    {
                        string[] pages = null;

                        // Any entry containing "-" is a range. Both ends must parse as integers,
                        // or `Convert.ToInt32` throws and the catch below ends the whole batch.
                        if (pagelist[i].Contains("-"))
                        {
                            PdfDocument output = new PdfDocument();
                            // The output version is never below 12. A source with a higher version
                            // keeps its own.
                            if (document.Version < 12) output.Version = 12;
                            else output.Version = document.Version;
                            // When checked, metadata comes from the source file. Otherwise it
                            // comes from the text boxes, even if they are empty.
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
                            chars = new char[1];
                            chars[0] = '-';
                            pages = pagelist[i].Split(chars);
                            for (int j = Convert.ToInt32(pages[0]); j <= Convert.ToInt32(pages[1]); j++)
                            {
                                // Range ends past the last page are skipped without error. For a
                                // 4-page file, "3-9" yields pages 3 and 4.
                                if (j <= document.PageCount)
                                {
                                    PdfPage page = document.Pages[j - 1];
                                    output.AddPage(page);
                                }
                            }
                            // An entry that selects no page writes no file, but its number `i` is
                            // still used up. This leaves gaps such as name_1 and name_3.
                            if (output.PageCount >= 1)
                            {
                                string watermark = "Purchase RalvoTec PDF Split & Merge Pro to remove watermark";
                                #region Watermark
                                foreach (PdfPage currentPage in output.Pages)
                                {
                                    // `Append` draws on top of the existing page content instead
                                    // of under it.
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
                                    // With `Near` alignment the point is the text's top-left
                                    // corner. Subtracting half the measured size from the page
                                    // centre therefore centres the text.
                                    XStringFormat format = new XStringFormat();
                                    format.Alignment = XStringAlignment.Near;
                                    format.LineAlignment = XLineAlignment.Near;
                                    // Opaque black; the alpha value 255 gives no transparency.
                                    XBrush brush = new XSolidBrush(XColor.FromArgb(255, 0, 0, 0));
                                    // Draw the string
                                    gfx.DrawString(watermark, font, brush, new XPoint((currentPage.Width - size.Width) / 2, (currentPage.Height - size.Height) / 2), format);
                                }
                                #endregion

                                // When checked, each source gets its own subfolder named after the
                                // file. `CreateDirectory` does nothing if the folder already
                                // exists.
                                if (checkBox3.Checked)
                                {
                                    Directory.CreateDirectory(textBoxSavepath.Text + "\\" + fname);
                                    // An existing file with the same name is overwritten.
                                    output.Save(textBoxSavepath.Text + "\\" + fname + "\\" + string.Format("{0}_{1}.pdf", fname, (i + 1)));
                                }
                                else
                                {
                                    output.Save(textBoxSavepath.Text + "\\" + string.Format("{0}_{1}.pdf", fname, (i + 1)));
                                }
                            }
                        }
                        else
                        {
                            PdfDocument output = new PdfDocument();
                            if (document.Version < 12) output.Version = 12;
                            else output.Version = document.Version;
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
                            {
                                // A single page past the end is skipped, so no file is written for
                                // that entry.
                                if (Convert.ToInt32(pagelist[i]) <= document.PageCount)
                                {
                                    PdfPage page = document.Pages[Convert.ToInt32(pagelist[i]) - 1];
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

                                if (checkBox3.Checked)
                                {
                                    Directory.CreateDirectory(textBoxSavepath.Text + "\\" + fname);
                                    output.Save(textBoxSavepath.Text + "\\" + fname + "\\" + string.Format("{0}_{1}.pdf", fname, (i + 1)));
                                }
                                else
                                {
                                    output.Save(textBoxSavepath.Text + "\\" + string.Format("{0}_{1}.pdf", fname, (i + 1)));
                                }
                            }
                        }
                    }
                    // Progress advances once per source file, matching `Maximum` set from the
                    // list's item count.
                    progressBar1.Value = progressBar1.Value + 1;
                    fileno1 += 1;
                }

                MessageBox.Show("PDF files splitted successfully.", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
                progressBar1.Value = 0; progressBar1.Visible = false;
            }
            catch (Exception err)
            {
                MessageBox.Show("Invalid Command! " + err.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                progressBar1.Value = 0; progressBar1.Visible = false;
            }
        }
        #endregion
        #region -- Remove Pages --
        /// <summary>
        /// Drops the inclusive 1-based page range `R1`..`R2` from every file and writes the rest to
        /// name_removed.pdf.
        /// </summary>
        private void Remove1()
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
                        // The range is shifted to 0-based indexes. For `R1`=2, `R2`=3 on 5 pages,
                        // indexes 1 and 2 are dropped and pages 1, 4 and 5 are kept. If `R1` is
                        // greater than `R2`, no page matches and all pages are kept.
                        if ((i >= Convert.ToInt32(R1.Value - 1)) && (i <= Convert.ToInt32(R2.Value - 1))) { }
                        else
                        {
                            PdfPage page = document.Pages[i];
                            output.AddPage(page);
                        }
                    }
                    // If every page was dropped, nothing is saved for that file.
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

                        // The same target name is used by all `Remove` methods, so each run
                        // overwrites the previous result.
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
        /// Drops the odd-numbered pages. Index 1 is page 2, so only pages 2, 4, 6 and so on are
        /// kept. A one-page file keeps nothing and is not saved.
        /// </summary>
        private void Remove2()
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
                    for (int i = 1; i < pages; i = i + 2)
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
        /// Within the inclusive 1-based range `OR1`..`OR2`, drops pages at even indexes, which are
        /// the odd page numbers. All pages outside the range are kept.
        /// </summary>
        private void Remove3()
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
                        // An even 0-based index means an odd page number. For `OR1`=1, `OR2`=5,
                        // pages 1, 3 and 5 are dropped.
                        if ((i <= Convert.ToInt32(OR2.Value - 1)) && (i >= Convert.ToInt32(OR1.Value - 1)) && (i % 2 == 0)) { }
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
        /// Drops the even-numbered pages by keeping indexes 0, 2, 4 and so on, which are pages 1, 3
        /// and 5.
        /// </summary>
        private void Remove4()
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
        /// Within the inclusive 1-based range `ER1`..`ER2`, drops pages at odd indexes, which are
        /// the even page numbers. All pages outside the range are kept.
        /// </summary>
        private void Remove5()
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
                        // An odd 0-based index means an even page number. For `ER1`=1, `ER2`=6,
                        // pages 2, 4 and 6 are dropped.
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
        #endregion
    }
}
