/*
 * Splits each PDF in the shared files collection into several output PDFs. There is one method per
 * page-selection mode: fixed-size chunks, a page range cut into chunks, odd or even pages with or
 * without a range, and a comma-separated custom list. Every method follows the same path: open a
 * source in import mode, copy the selected pages into fresh PdfDocument objects, set version and
 * metadata, stamp a diagonal text watermark on every copied page, and save under textBoxSavepath,
 * optionally in a subfolder named after the source. Settings are read straight from the form's
 * controls. progressBar1 advances one step per source file, so files and listView1 rows must match
 * in count and order. Any exception stops the whole batch and shows its message, but outputs saved
 * before the failure stay on disk.
 */
using PdfSharp.Pdf;
using PdfSharp.Pdf.IO;
using PdfSharp.Drawing;
using System.IO;
using System;
using System.Windows.Forms;
using PdfSharp.Pdf.Content;
using PdfSharp.Pdf.Content.Objects;
using PdfSharp.Pdf.Advanced;

namespace PDFSMPro
{
    public partial class Form1 : Form
    {
        #region -- Split --
        /// <summary>
        /// Cuts each source into consecutive chunks of AR pages, one output per chunk, named after
        /// the chunk's first one-based page. With 10 pages and AR at 3, j takes 0, 3, 6 and 9,
        /// giving name_1 (pages 1-3), name_4 (4-6), name_7 (7-9) and name_10 (page 10 alone). AR's
        /// designer minimum of 1 keeps the step positive, so the loop always ends.
        /// </summary>
        private void SplitAll()
        {
            try
            {
                progressBar1.Visible = true;
                this.progressBar1.Minimum = 0;
                // Maximum is the listView1 row count and each processed file adds one, so files
                // must hold no more entries than the list has rows. A Value set beyond Maximum
                // throws and lands in the catch.
                this.progressBar1.Maximum = this.listView1.Items.Count; 
                foreach (String file in files)
                {
                    // Import mode opens the source only so its pages can be copied into other
                    // documents with AddPage; the source itself is never saved.
                    PdfDocument pdf = PdfReader.Open(file, PdfDocumentOpenMode.Import);
                    String name = Path.GetFileNameWithoutExtension(file);
                    int i = 0;
                    // AR is read and converted on every pass, so the chunk size is the control's
                    // current value. j is the zero-based index of each chunk's first page.
                    for (int j = 0; j < pdf.PageCount; j += System.Convert.ToInt32(AR.Value))
                    {
                        PdfDocument spt1 = new PdfDocument();
                        // PDFsharp stores the PDF version as an integer, such as 14 for 1.4.
                        // Outputs are raised to at least 12 and otherwise keep the source's
                        // version.
                        if (pdf.Version < 12)
                        {
                            spt1.Version = 12;
                        }
                        else
                        {
                            spt1.Version = pdf.Version;
                        }
                        // Creator always comes from the source. The other four fields come from
                        // the source when checkBoxMeta is ticked, and otherwise from the metadata
                        // text boxes, even when those are empty.
                        spt1.Info.Creator = pdf.Info.Creator;
                        if (checkBoxMeta.Checked == true)
                        {
                            spt1.Info.Title = pdf.Info.Title;
                            spt1.Info.Author = pdf.Info.Author;
                            spt1.Info.Subject = pdf.Info.Subject;
                            spt1.Info.Keywords = pdf.Info.Keywords;
                        }
                        else
                        {
                            spt1.Info.Title = textBoxMTitle.Text;
                            spt1.Info.Author = textBoxMAuthor.Text;
                            spt1.Info.Subject = textBoxMSubject.Text;
                            spt1.Info.Keywords = textBoxMKeywords.Text;
                        }
                        // The modification date is the moment each output is built, not the
                        // source's date.
                        spt1.Info.ModificationDate = DateTime.Now;
                        // Copies pages j to j+AR-1. The PageCount check trims the last chunk when
                        // the page count is not a multiple of AR.
                        for (i = j; i < j + System.Convert.ToInt32(AR.Value); i++)
                        {
                            if (i < pdf.PageCount)
                            {
                                spt1.AddPage(pdf.Pages[i]);
                            }
                        }
                        // The watermark loop runs over the output's copied pages only, so the
                        // opened source is left unchanged.
                        String text1 = "Purchase RalvoTec PDF Split & Merge Pro to remove watermark";
                        foreach (PdfPage page in spt1.Pages)
                        {
                            // Append places the drawing after the page's existing content, so the
                            // text is painted on top of it.
                            XGraphics gfx = XGraphics.FromPdfPage(page, XGraphicsPdfPageOptions.Append);
                            XFont font = new XFont("Georgia", 25, XFontStyleEx.Bold);
                            XSize textsize = gfx.MeasureString(text1, font);
                            // Translating to the centre, rotating, then translating back turns the
                            // coordinate system about the page centre. The angle is
                            // -atan(height/width) in degrees, so the text follows the page
                            // diagonal; for a 595 by 842 point page that is about -54.7 degrees.
                            gfx.TranslateTransform(page.Width / 2, page.Height / 2);
                            gfx.RotateTransform(-Math.Atan(page.Height / page.Width) * 180 / Math.PI);
                            gfx.TranslateTransform(-page.Width / 2, -page.Height / 2);
                            XStringFormat textformat = new XStringFormat();
                            textformat.Alignment = XStringAlignment.Near;
                            textformat.LineAlignment = XLineAlignment.Near;
                            // Alpha 255 with zero red, green and blue gives opaque black text.
                            XBrush textbrush = new XSolidBrush(XColor.FromArgb(255, 0, 0, 0));
                            // With Near alignment the point is the text's top-left corner, so
                            // ((width - textwidth)/2, (height - textheight)/2) centres the
                            // measured text on the page centre, which the rotation keeps fixed.
                            gfx.DrawString(text1, font, textbrush, new XPoint((page.Width - textsize.Width) / 2, (page.Height - textsize.Height) / 2), textformat);
                        }
                        // When checkBox3 is ticked, each source's outputs go into a folder named
                        // after that source; CreateDirectory does nothing if the folder already
                        // exists.
                        if (checkBox3.Checked == true)
                        {
                            Directory.CreateDirectory(textBoxSavepath.Text + "\\" + name);
                            // Names use j + 1, the one-based number of the chunk's first page,
                            // after the source name without extension, for example report_4.pdf.
                            spt1.Save(textBoxSavepath.Text + "\\" + name + "\\" + string.Format("{0}_{1}.pdf", name, (j + 1)));
                        }
                        else
                        {
                            spt1.Save(textBoxSavepath.Text + "\\" + string.Format("{0}_{1}.pdf", name, (j + 1)));
                        }
                        i = 0;
                    }
                    // One step per source file, however many chunks that file produced.
                    progressBar1.Value = progressBar1.Value + 1;
                }
                // Reached only when every file was processed without an exception.
                MessageBox.Show("PDF files splitted successfully.", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
                progressBar1.Value = 0;
                progressBar1.Visible = false;
            }
            catch (Exception ed)
            {
                // Any failure, such as an unreadable file, a bad save path or a locked output,
                // ends the remaining files at once. Outputs saved before it remain on disk.
                MessageBox.Show("Invalid Command! " + ed.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                progressBar1.Value = 0;
                progressBar1.Visible = false;

            }
        }

        /// <summary>
        /// Takes pages R1 to R2 (one-based, inclusive) and writes them in chunks of PR pages, each
        /// output named after its first page. With R1 at 2, R2 at 7 and PR at 2 on a 10-page file,
        /// i takes 1, 3 and 5, giving name_2 (pages 2-3), name_4 (4-5) and name_6 (6-7). R1 above
        /// R2 yields no output for that file.
        /// </summary>
        private void SplitRange()
        {
            try
            {
                progressBar1.Visible = true;
                progressBar1.Minimum = 0;
                progressBar1.Maximum = listView1.Items.Count;
                foreach (string item in files)
                {
                    PdfDocument inputDocument = PdfReader.Open(item, PdfDocumentOpenMode.Import);

                    string fileNameOnly = Path.GetFileNameWithoutExtension(item);
                    // R1 is one-based, hence the - 1. The condition i < R2 compares a zero-based
                    // index with a one-based bound, so no step begins after page R2.
                    for (int i = Convert.ToInt32(R1.Value) - 1; i < Convert.ToInt32(R2.Value); i += Convert.ToInt32(PR.Value))
                    {
                        // A new document and its metadata are prepared on every step, but saved
                        // only when the step's first page exists.
                        PdfDocument op = new PdfDocument();
                        if (inputDocument.Version < 12)
                        {
                            op.Version = 12;
                        }
                        else
                        {
                            op.Version = inputDocument.Version;
                        }
                        op.Info.Creator = inputDocument.Info.Creator;
                        if (checkBoxMeta.Checked)
                        {
                            op.Info.Title = inputDocument.Info.Title;
                            op.Info.Author = inputDocument.Info.Author;
                            op.Info.Subject = inputDocument.Info.Subject;
                            op.Info.Keywords = inputDocument.Info.Keywords;
                        }
                        else
                        {
                            op.Info.Title = textBoxMTitle.Text;
                            op.Info.Author = textBoxMAuthor.Text;
                            op.Info.Subject = textBoxMSubject.Text;
                            op.Info.Keywords = textBoxMKeywords.Text;
                        }
                        op.Info.ModificationDate = DateTime.Now;

                        // Steps starting past the source's last page are skipped, so a range wider
                        // than a short file writes only the pages that file has.
                        if (i < inputDocument.PageCount)
                        {
                            for (int j = i; j < i + Convert.ToInt32(PR.Value); j++)
                            {
                                // Both limits apply: the last chunk is cut at R2 and at the page
                                // count. With R1 at 2, R2 at 6 and PR at 2, the step at i 5 holds
                                // page 6 only.
                                if (j < inputDocument.PageCount && j < Convert.ToInt32(R2.Value))
                                {
                                    op.AddPage(inputDocument.Pages[j]);
                                }
                            }
                            string watermark = "Purchase RalvoTec PDF Split & Merge Pro to remove watermark";
                            foreach (PdfPage pag in op.Pages)
                            {
                                // No page option is passed here; the transform and centring are
                                // the same as in SplitAll.
                                XGraphics gfx = XGraphics.FromPdfPage(pag);
                                XFont font = new XFont("Georgia", 25.0, XFontStyleEx.Bold);
                                XSize size = gfx.MeasureString(watermark, font);
                                gfx.TranslateTransform(pag.Width / 2, pag.Height / 2);
                                gfx.RotateTransform(-Math.Atan(pag.Height / pag.Width) * 180 / Math.PI);
                                gfx.TranslateTransform(-pag.Width / 2, -pag.Height / 2);
                                XStringFormat format = new XStringFormat();
                                format.Alignment = XStringAlignment.Near;
                                format.LineAlignment = XLineAlignment.Near;
                                XBrush brush = new XSolidBrush(XColor.FromArgb(255, 0, 0, 0));
                                gfx.DrawString(watermark, font, brush, new XPoint((pag.Width - size.Width) / 2, ((pag.Height - size.Height) / 2)), format);
                            }

                            if (checkBox3.Checked)
                            {
                                System.IO.Directory.CreateDirectory(textBoxSavepath.Text + @"\" + fileNameOnly);
                                // The number in the name is i + 1, the one-based first page of the
                                // chunk.
                                op.Save(textBoxSavepath.Text + @"\" + fileNameOnly + @"\" + string.Format("{0}_{1}.pdf", fileNameOnly, (i + 1)));
                            }
                            else
                            {
                                op.Save(textBoxSavepath.Text + "\\" + string.Format("{0}_{1}.pdf", fileNameOnly, (i + 1)));
                            }
                        }
                    }
                    progressBar1.Value += 1;
                }
                MessageBox.Show("PDF files splitted successfully.", "Message", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                progressBar1.Value = 0;
                progressBar1.Visible = false;
            }
            catch (Exception eo)
            {
                MessageBox.Show("Invalid Command! " + eo.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                progressBar1.Value = 0;
                progressBar1.Visible = false;
            }
        }
        /// <summary>
        /// Writes every odd-numbered page of each source to a file of its own, named after that
        /// page. The zero-based index starts at 0 and steps by 2, so a 5-page file gives name_1,
        /// name_3 and name_5.
        /// </summary>
        private void SplitOdd()
        {
            try
            {
                progressBar1.Visible = true;
                progressBar1.Minimum = 0;
                progressBar1.Maximum = listView1.Items.Count;
                foreach (string item in files)
                {
                    PdfDocument inputDocument = PdfReader.Open(item, PdfDocumentOpenMode.Import);
                    string fileNameOnly = Path.GetFileNameWithoutExtension(item);

                    for (int i = 0; i < inputDocument.PageCount; i += 2)
                    {
                        PdfDocument op = new PdfDocument();
                        if (inputDocument.Version < 12)
                        {
                            op.Version = 12;
                        }
                        else
                        {
                            op.Version = inputDocument.Version;
                        }
                        op.Info.Creator = inputDocument.Info.Creator;
                        if (checkBoxMeta.Checked)
                        {

                            op.Info.Title = inputDocument.Info.Title;
                            op.Info.Author = inputDocument.Info.Author;
                            op.Info.Subject = inputDocument.Info.Subject;
                            op.Info.Keywords = inputDocument.Info.Keywords;
                        }
                        else
                        {
                            op.Info.Title = textBoxMTitle.Text;
                            op.Info.Author = textBoxMAuthor.Text;
                            op.Info.Subject = textBoxMSubject.Text;
                            op.Info.Keywords = textBoxMKeywords.Text;
                        }
                        op.Info.ModificationDate = DateTime.Now;

                        // No bounds check is needed here, since the loop condition keeps i below
                        // PageCount.
                        op.AddPage(inputDocument.Pages[i]);
                        string watermark = "Purchase RalvoTec PDF Split & Merge Pro to remove watermark";
                        foreach (PdfPage pag in op.Pages)
                        {
                            XGraphics gfx = XGraphics.FromPdfPage(pag);
                            XFont font = new XFont("Georgia", 25.0, XFontStyleEx.Bold);
                            XSize size = gfx.MeasureString(watermark, font);
                            gfx.TranslateTransform(pag.Width / 2, pag.Height / 2);
                            gfx.RotateTransform(-Math.Atan(pag.Height / pag.Width) * 180 / Math.PI);
                            gfx.TranslateTransform(-pag.Width / 2, -pag.Height / 2);
                            XStringFormat format = new XStringFormat();
                            format.Alignment = XStringAlignment.Near;
                            format.LineAlignment = XLineAlignment.Near;
                            XBrush brush = new XSolidBrush(XColor.FromArgb(255, 0, 0, 0));
                            gfx.DrawString(watermark, font, brush, new XPoint((pag.Width - size.Width) / 2, ((pag.Height - size.Height) / 2)), format);
                        }

                        if (checkBox3.Checked)
                        {
                            System.IO.Directory.CreateDirectory(textBoxSavepath.Text + @"\" + fileNameOnly);
                            op.Save(textBoxSavepath.Text + @"\" + fileNameOnly + @"\" + string.Format("{0}_{1}.pdf", fileNameOnly, (i + 1)));
                        }
                        else
                        {
                            op.Save(textBoxSavepath.Text + "\\" + string.Format("{0}_{1}.pdf", fileNameOnly, (i + 1)));
                        }

                    }
                    progressBar1.Value += 1;
                }
                MessageBox.Show("PDF files Splitted successfully.", "Message", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                progressBar1.Value = 0;
                progressBar1.Visible = false;
            }
            catch (Exception eb)
            {
                MessageBox.Show("Invalid Command! " + eb.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                progressBar1.Value = 0;
                progressBar1.Visible = false;
            }
        }
        /// <summary>
        /// Writes the odd-numbered pages between OR1 and OR2 (one-based, inclusive), one file per
        /// page, named after it. The loop visits every index in the range and builds and watermarks
        /// each page, but saves only when the zero-based index is even, that is, when the page
        /// number is odd. With OR1 at 2 and OR2 at 6, i runs 1 to 5 and saves name_3 and name_5.
        /// </summary>
        private void SplitOddInRange()
        {
            try
            {
                progressBar1.Visible = true;
                progressBar1.Minimum = 0;
                progressBar1.Maximum = listView1.Items.Count;
                foreach (string item in files)
                {
                    PdfDocument inputDocument = PdfReader.Open(item, PdfDocumentOpenMode.Import);
                    string fileNameOnly = Path.GetFileNameWithoutExtension(item);

                    // OR1 - 1 turns the one-based start into an index, and i < OR2 makes page OR2
                    // the last one visited.
                    for (int i = Convert.ToInt32(OR1.Value) - 1; i < Convert.ToInt32(OR2.Value); i++)
                    {

                        PdfDocument op = new PdfDocument();
                        if (inputDocument.Version < 12)
                        {
                            op.Version = 12;
                        }
                        else
                        {
                            op.Version = inputDocument.Version;
                        }

                        op.Info.Creator = inputDocument.Info.Creator;
                        if (checkBoxMeta.Checked)
                        {
                            op.Info.Title = inputDocument.Info.Title;
                            op.Info.Author = inputDocument.Info.Author;
                            op.Info.Subject = inputDocument.Info.Subject;
                            op.Info.Keywords = inputDocument.Info.Keywords;
                        }
                        else
                        {
                            op.Info.Title = textBoxMTitle.Text;
                            op.Info.Author = textBoxMAuthor.Text;
                            op.Info.Subject = textBoxMSubject.Text;
                            op.Info.Keywords = textBoxMKeywords.Text;
                        }
                        op.Info.ModificationDate = DateTime.Now;

                        // Indexes past the last page are skipped, so OR2 may exceed the page count
                        // without error.
                        if (i < inputDocument.PageCount)
                        {
                            op.AddPage(inputDocument.Pages[i]);
                            string watermark = "Purchase RalvoTec PDF Split & Merge Pro to remove watermark";
                            foreach (PdfPage pag in op.Pages)
                            {
                                XGraphics gfx = XGraphics.FromPdfPage(pag);
                                XFont font = new XFont("Georgia", 25.0, XFontStyleEx.Bold);
                                XSize size = gfx.MeasureString(watermark, font);
                                gfx.TranslateTransform(pag.Width / 2, pag.Height / 2);
                                gfx.RotateTransform(-Math.Atan(pag.Height / pag.Width) * 180 / Math.PI);
                                gfx.TranslateTransform(-pag.Width / 2, -pag.Height / 2);
                                XStringFormat format = new XStringFormat();
                                format.Alignment = XStringAlignment.Near;
                                format.LineAlignment = XLineAlignment.Near;
                                XBrush brush = new XSolidBrush(XColor.FromArgb(255, 0, 0, 0));
                                gfx.DrawString(watermark, font, brush, new XPoint((pag.Width - size.Width) / 2, ((pag.Height - size.Height) / 2)), format);
                            }

                            // An even zero-based index means an odd page number. For other indexes
                            // the prepared document is dropped unsaved.
                            if ((i % 2) == 0)
                            {
                                if (checkBox3.Checked)
                                {
                                    System.IO.Directory.CreateDirectory(textBoxSavepath.Text + @"\" + fileNameOnly);
                                    op.Save(textBoxSavepath.Text + @"\" + fileNameOnly + @"\" + string.Format("{0}_{1}.pdf", fileNameOnly, (i + 1)));
                                }
                                else
                                {
                                    op.Save(textBoxSavepath.Text + @"\" + string.Format("{0}_{1}.pdf", fileNameOnly, (i + 1)));
                                }
                            }
                        }
                    }
                    progressBar1.Value += 1;
                }
                MessageBox.Show("PDF files Splitted successfully.", "Message", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                progressBar1.Value = 0;
                progressBar1.Visible = false;
            }
            catch (Exception ep)
            {
                MessageBox.Show("Invalid Command! " + ep.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                progressBar1.Value = 0;
                progressBar1.Visible = false;
            }
        }
        /// <summary>
        /// Writes every even-numbered page to its own file, named after that page. i starts at 1,
        /// so a 6-page file gives name_2, name_4 and name_6, and a single-page file gives none.
        /// </summary>
        private void SplitEven()
        {
            try
            {
                progressBar1.Visible = true;
                progressBar1.Minimum = 0;
                progressBar1.Maximum = listView1.Items.Count;
                foreach (string item in files)
                {
                    PdfDocument inputDocument = PdfReader.Open(item, PdfDocumentOpenMode.Import);
                    string fileNameOnly = Path.GetFileNameWithoutExtension(item);

                    // Steps by 2 from index 1, and the loop condition keeps every index below
                    // PageCount.
                    for (int i = 1; i < inputDocument.PageCount; i += 2)
                    {
                        PdfDocument op = new PdfDocument();
                        if (inputDocument.Version < 12)
                        {
                            op.Version = 12;
                        }
                        else
                        {
                            op.Version = inputDocument.Version;
                        }

                        op.Info.Creator = inputDocument.Info.Creator;
                        if (checkBoxMeta.Checked)
                        {
                            op.Info.Title = inputDocument.Info.Title;
                            op.Info.Author = inputDocument.Info.Author;
                            op.Info.Subject = inputDocument.Info.Subject;
                            op.Info.Keywords = inputDocument.Info.Keywords;
                        }
                        else
                        {
                            op.Info.Title = textBoxMTitle.Text;
                            op.Info.Author = textBoxMAuthor.Text;
                            op.Info.Subject = textBoxMSubject.Text;
                            op.Info.Keywords = textBoxMKeywords.Text;
                        }
                        op.Info.ModificationDate = DateTime.Now;

                        op.AddPage(inputDocument.Pages[i]);
                        string watermark = "Purchase RalvoTec PDF Split & Merge Pro to remove watermark";
                        foreach (PdfPage pag in op.Pages)
                        {
                            XGraphics gfx = XGraphics.FromPdfPage(pag);
                            XFont font = new XFont("Georgia", 25.0, XFontStyleEx.Bold);
                            XSize size = gfx.MeasureString(watermark, font);
                            gfx.TranslateTransform(pag.Width / 2, pag.Height / 2);
                            gfx.RotateTransform(-Math.Atan(pag.Height / pag.Width) * 180 / Math.PI);
                            gfx.TranslateTransform(-pag.Width / 2, -pag.Height / 2);
                            XStringFormat format = new XStringFormat();
                            format.Alignment = XStringAlignment.Near;
                            format.LineAlignment = XLineAlignment.Near;
                            XBrush brush = new XSolidBrush(XColor.FromArgb(255, 0, 0, 0));
                            gfx.DrawString(watermark, font, brush, new XPoint((pag.Width - size.Width) / 2, ((pag.Height - size.Height) / 2)), format);
                        }

                        if (checkBox3.Checked)
                        {
                            System.IO.Directory.CreateDirectory(textBoxSavepath.Text + @"\" + fileNameOnly);
                            op.Save(textBoxSavepath.Text + @"\" + fileNameOnly + @"\" + string.Format("{0}_{1}.pdf", fileNameOnly, (i + 1)));
                        }
                        else
                        {
                            op.Save(textBoxSavepath.Text + @"\" + string.Format("{0}_{1}.pdf", fileNameOnly, (i + 1)));
                        }

                    }
                    progressBar1.Value += 1;
                }
                MessageBox.Show("PDF files Splitted successfully.", "Message", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                progressBar1.Value = 0;
                progressBar1.Visible = false;
            }
            catch (Exception eq)
            {
                MessageBox.Show("Invalid Command! " + eq.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                progressBar1.Value = 0;
                progressBar1.Visible = false;
            }
        }
        /// <summary>
        /// Writes the even-numbered pages between ER1 and ER2 (one-based, inclusive), one file per
        /// page. With ER1 at 1 and ER2 at 5, i runs 0 to 4, and only 1 and 3 pass the odd-index
        /// test, giving name_2 and name_4.
        /// </summary>
        private void SplitEvenInRange()
        {
            try
            {
                progressBar1.Visible = true;
                progressBar1.Minimum = 0;
                progressBar1.Maximum = listView1.Items.Count;
                foreach (string item in files)
                {
                    PdfDocument inputDocument = PdfReader.Open(item, PdfDocumentOpenMode.Import);
                    string fileNameOnly = Path.GetFileNameWithoutExtension(item);

                    // ER1 - 1 turns the one-based start into an index, and i < ER2 makes page ER2
                    // the last one visited.
                    for (int i = Convert.ToInt32(ER1.Value) - 1; i < Convert.ToInt32(ER2.Value); i++)
                    {
                        PdfDocument op = new PdfDocument();
                        if (inputDocument.Version < 12)
                        {
                            op.Version = 12;
                        }
                        else
                        {
                            op.Version = inputDocument.Version;
                        }

                        op.Info.Creator = inputDocument.Info.Creator;
                        if (checkBoxMeta.Checked)
                        {
                            op.Info.Title = inputDocument.Info.Title;
                            op.Info.Author = inputDocument.Info.Author;
                            op.Info.Subject = inputDocument.Info.Subject;
                            op.Info.Keywords = inputDocument.Info.Keywords;
                        }
                        else
                        {
                            op.Info.Title = textBoxMTitle.Text;
                            op.Info.Author = textBoxMAuthor.Text;
                            op.Info.Subject = textBoxMSubject.Text;
                            op.Info.Keywords = textBoxMKeywords.Text;
                        }
                        op.Info.ModificationDate = DateTime.Now;

                        if (i < inputDocument.PageCount)
                        {
                            // An odd zero-based index is an even page number. Here the page is
                            // copied and watermarked only for those indexes, whereas
                            // SplitOddInRange copies every index and filters at save time.
                            if ((i % 2) != 0)
                            {
                                op.AddPage(inputDocument.Pages[i]);
                                string watermark = "Purchase RalvoTec PDF Split & Merge Pro to remove watermark";
                                foreach (PdfPage pag in op.Pages)
                                {
                                    XGraphics gfx = XGraphics.FromPdfPage(pag);
                                    XFont font = new XFont("Georgia", 25.0, XFontStyleEx.Bold);
                                    XSize size = gfx.MeasureString(watermark, font);
                                    gfx.TranslateTransform(pag.Width / 2, pag.Height / 2);
                                    gfx.RotateTransform(-Math.Atan(pag.Height / pag.Width) * 180 / Math.PI);
                                    gfx.TranslateTransform(-pag.Width / 2, -pag.Height / 2);
                                    XStringFormat format = new XStringFormat();
                                    format.Alignment = XStringAlignment.Near;
                                    format.LineAlignment = XLineAlignment.Near;
                                    XBrush brush = new XSolidBrush(XColor.FromArgb(255, 0, 0, 0));
                                    gfx.DrawString(watermark, font, brush, new XPoint((pag.Width - size.Width) / 2, ((pag.Height - size.Height) / 2)), format);
                                }

                                if (checkBox3.Checked)
                                {
                                    System.IO.Directory.CreateDirectory(textBoxSavepath.Text + @"\" + fileNameOnly);
                                    op.Save(textBoxSavepath.Text + @"\" + fileNameOnly + @"\" + string.Format("{0}_{1}.pdf", fileNameOnly, (i + 1)));
                                }
                                else
                                {
                                    op.Save(textBoxSavepath.Text + "\\" + string.Format("{0}_{1}.pdf", fileNameOnly, (i + 1)));
                                }
                            }
                        }
                    }
                    progressBar1.Value += 1;
                }
                MessageBox.Show("PDF files Splitted successfully.", "Message", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                progressBar1.Value = 0;
                progressBar1.Visible = false;
            }
            catch (Exception er)
            {
                MessageBox.Show("Invalid Command! " + er.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                progressBar1.Value = 0;
                progressBar1.Visible = false;
            }
        }

        /// <summary>
        /// Splits each source by a comma-separated list in which each entry is a one-based page
        /// number or a from-to range, and each entry becomes one output. Outputs are named by the
        /// entry's position in the list, not by page: the list 1,3,5-7 gives name_1 (page 1),
        /// name_2 (page 3) and name_3 (pages 5 to 7).
        /// </summary>
        private void SplitCustom()
        {
            try
            {
                progressBar1.Visible = true;
                progressBar1.Minimum = 0;
                progressBar1.Maximum = listView1.Items.Count;
                // fileno1 walks the listView1 rows in step with files, so row n must describe the
                // nth file.
                int fileno1 = 0;
                foreach (string file2 in files)
                {
                    char[] chars;
                    string[] pagelist = null;
                    // The page list comes from, in order: the row's own text in the Pages column,
                    // set per file; else textBoxCustom, which applies to every file; else "1-"
                    // plus the row's page-count column, which selects the whole file as one
                    // output.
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
                            // SubItems[2] is the third column, the page count, so a 12-page row
                            // yields the single entry 1-12.
                            pagelist = ("1-" + listView1.Items[fileno1].SubItems[2].Text).Split(chars);
                        }
                    }
                    // Entries are parsed one by one below, so a malformed entry fails only when
                    // its turn comes, after earlier entries of the same file are already saved.
                    PdfDocument document = PdfReader.Open(file2, PdfDocumentOpenMode.Import);
                    string fname = Path.GetFileNameWithoutExtension(file2);
                    int pgcount = document.PageCount;
                    // GetUpperBound(0) is the last index, so every entry is visited. An empty
                    // entry from a trailing comma reaches Convert.ToInt32, throws, and ends the
                    // batch.
                    for (int i = 0; i <= pagelist.GetUpperBound(0); i++)
                    {
                        string[] pages = null;

                        // An entry containing a dash is treated as a range; any other entry is
                        // read as one page number.
                        if (pagelist[i].Contains("-"))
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
                            chars = new char[1];
                            chars[0] = '-';
                            // Only the first two pieces are used: 5-7 gives 5 and 7, and 1-2-3 is
                            // read as 1 to 2. A range whose start is above its end, such as 7-5,
                            // copies nothing, and a missing end such as 5- throws.
                            pages = pagelist[i].Split(chars);
                            for (int j = Convert.ToInt32(pages[0]); j <= Convert.ToInt32(pages[1]); j++)
                            {
                                // Pages past the end are skipped rather than failing, so 8-20 on a
                                // 10-page file copies pages 8 to 10. A start of 0 reaches
                                // Pages[-1] and throws.
                                if (j <= document.PageCount)
                                {
                                    PdfPage page = document.Pages[j - 1];
                                    output.AddPage(page);
                                }
                            }
                            // An entry that selected no pages writes no file, yet its position
                            // still counts toward later names.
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
                        else
                        {
                            // Single-page entry, with the same version and metadata rules as the
                            // range branch; neither branch in this method sets Creator.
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
                                // A single number above the page count is skipped. Zero or a
                                // negative number gives a negative index and throws, and
                                // non-numeric text throws FormatException; either ends the batch
                                // in the catch.
                                if (Convert.ToInt32(pagelist[i]) <= document.PageCount)
                                {
                                    PdfPage page = document.Pages[Convert.ToInt32(pagelist[i]) - 1];
                                    output.AddPage(page);
                                }
                            }
                            // A skipped page number leaves this document empty, and then nothing
                            // is written for the entry.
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
                    // The row index advances with the file, so the next file reads its own row.
                    progressBar1.Value = progressBar1.Value + 1;
                    fileno1 += 1;
                }

                MessageBox.Show("PDF files splitted successfully.", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
                progressBar1.Value = 0; progressBar1.Visible = false;
            }
            catch (Exception err)
            {
                // As in the other splitters, the first failing entry or file stops all remaining
                // work, and the bar is reset.
                MessageBox.Show("Invalid Command! " + err.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                progressBar1.Value = 0; progressBar1.Visible = false;
            }
        }
        #endregion
    }
}
