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
        /// <summary>
        /// Splits each file in files into parts of PR pages taken from the range R1..R2 (1-based,
        /// inclusive), with one output document per part.
        /// </summary>
        private void Split2()
        {
            try
            {
                progressBar1.Visible = true;
                progressBar1.Minimum = 0;
                progressBar1.Maximum = listView1.Items.Count;
                foreach (string item in files)
                {
                    // Any exception while opening, reading or saving ends the whole batch in the
                    // catch below, and parts already saved stay on disk.
                    PdfDocument inputDocument = PdfReader.Open(item, PdfDocumentOpenMode.Import);

                    string fileNameOnly = Path.GetFileNameWithoutExtension(item);
                    // i is the 0-based index of the first page of each part. For example, R1=1,
                    // R2=10 and PR=4 give parts starting at 0, 4 and 8, saved as _1, _5 and _9,
                    // and the last part holds pages 9 and 10.
                    for (int i = Convert.ToInt32(R1.Value) - 1; i < Convert.ToInt32(R2.Value); i += Convert.ToInt32(PR.Value))
                    {
                        PdfDocument op = new PdfDocument();
                        // Version is held as an int (12 means 1.2), so every output is at least
                        // 1.2 and otherwise matches the source version.
                        if (inputDocument.Version < 12)
                        {
                            op.Version = 12;
                        }
                        else
                        {
                            op.Version = inputDocument.Version;
                        }
                        op.Info.Creator = inputDocument.Info.Creator;
                        // When checkBoxMeta is checked the source metadata is copied; otherwise
                        // the four text boxes are used, even if they are empty.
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

                        // A part whose start lies past the end of the document is skipped, so no
                        // empty file is written when R2 exceeds the page count.
                        if (i < inputDocument.PageCount)
                        {
                            for (int j = i; j < i + Convert.ToInt32(PR.Value); j++)
                            {
                                // The part is cut at whichever comes first: the end of the
                                // document or R2, so the last part can be shorter than PR.
                                if (j < inputDocument.PageCount && j < Convert.ToInt32(R2.Value))
                                {
                                    op.AddPage(inputDocument.Pages[j]);
                                }
                            }
                            string text42 = "Purchase RalvoTec PDF Split & Merge Pro to remove watermark";
                            foreach (PdfPage pag in op.Pages)
                            {
                                // Each page gets its own XGraphics, and the watermark is drawn on
                                // top of the existing page content.
                                XGraphics gfx = XGraphics.FromPdfPage(pag);
                                XFont font = new XFont("Georgia", 25.0, XFontStyleEx.Bold);
                                XSize size = gfx.MeasureString(text42, font);
                                // Translate, rotate, translate back turns the drawing about the
                                // page centre, so the centred text stays centred after rotation.
                                gfx.TranslateTransform(pag.Width / 2, pag.Height / 2);
                                // The angle is the slope of the page diagonal, in degrees. For a
                                // 595 x 842 page, atan(842/595) is about 54.7, so the text is
                                // turned about -54.7 degrees and runs from bottom-left towards
                                // top-right.
                                gfx.RotateTransform(-Math.Atan(pag.Height / pag.Width) * 180 / Math.PI);
                                gfx.TranslateTransform(-pag.Width / 2, -pag.Height / 2);
                                XStringFormat format = new XStringFormat();
                                format.Alignment = XStringAlignment.Near;
                                format.LineAlignment = XLineAlignment.Near;
                                XBrush brush = new XSolidBrush(XColor.FromArgb(255, 0, 0, 0));
                                // With Near alignment the point is the top-left of the text box,
                                // so subtracting half the measured size centres the string on the
                                // page.
                                gfx.DrawString(text42, font, brush, new XPoint((pag.Width - size.Width) / 2, ((pag.Height - size.Height) / 2)), format);
                            }

                            // checkBox3 puts each source file's parts into a subfolder named after
                            // that file. CreateDirectory does nothing if the folder already
                            // exists.
                            if (checkBox3.Checked)
                            {
                                System.IO.Directory.CreateDirectory(textBoxSavepath.Text + @"\" + fileNameOnly);
                                // The suffix is the 1-based number of the part's first page, so
                                // names are unique within one source file. A file already at that
                                // path is overwritten.
                                op.Save(textBoxSavepath.Text + @"\" + fileNameOnly + @"\" + string.Format("{0}_{1}.pdf", fileNameOnly, (i + 1)));
                            }
                            else
                            {
                                op.Save(textBoxSavepath.Text + "\\" + string.Format("{0}_{1}.pdf", fileNameOnly, (i + 1)));
                            }
                        }
                    }
                    // Advanced once per source file, not once per part.
                    progressBar1.Value += 1;
                }
                MessageBox.Show("PDF files splitted successfully.", "Message", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                // The bar is reset and hidden on success and on failure, so the next run starts
                // from zero.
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
        /// Writes every odd page (1, 3, 5, ...) of each file as its own one-page document. i is a
        /// 0-based index, so stepping by 2 from 0 visits the odd page numbers.
        /// </summary>
        private void Split3()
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

                    // The bound is the page count, so an empty document writes nothing and a last
                    // odd page with no partner is still written.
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

                        op.AddPage(inputDocument.Pages[i]);
                        string text42 = "Purchase RalvoTec PDF Split & Merge Pro to remove watermark";
                        foreach (PdfPage pag in op.Pages)
                        {
                            XGraphics gfx = XGraphics.FromPdfPage(pag);
                            XFont font = new XFont("Georgia", 25.0, XFontStyleEx.Bold);
                            XSize size = gfx.MeasureString(text42, font);
                            gfx.TranslateTransform(pag.Width / 2, pag.Height / 2);
                            gfx.RotateTransform(-Math.Atan(pag.Height / pag.Width) * 180 / Math.PI);
                            gfx.TranslateTransform(-pag.Width / 2, -pag.Height / 2);
                            XStringFormat format = new XStringFormat();
                            format.Alignment = XStringAlignment.Near;
                            format.LineAlignment = XLineAlignment.Near;
                            XBrush brush = new XSolidBrush(XColor.FromArgb(255, 0, 0, 0));
                            gfx.DrawString(text42, font, brush, new XPoint((pag.Width - size.Width) / 2, ((pag.Height - size.Height) / 2)), format);
                        }

                        if (checkBox3.Checked)
                        {
                            System.IO.Directory.CreateDirectory(textBoxSavepath.Text + @"\" + fileNameOnly);
                            // The suffix is the 1-based page number, so outputs are named _1, _3,
                            // _5 and so on.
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
        /// Writes single odd pages from the range OR1..OR2 (1-based). Every page in the range is
        /// loaded and watermarked, but only odd-numbered ones are saved.
        /// </summary>
        private void Split4()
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

                    // This steps through every page in the range, not every other page. The parity
                    // check below does the filtering.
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

                        // Indices past the last page are skipped, so OR2 may exceed the page
                        // count.
                        if (i < inputDocument.PageCount)
                        {
                            op.AddPage(inputDocument.Pages[i]);
                            string text42 = "Purchase RalvoTec PDF Split & Merge Pro to remove watermark";
                            foreach (PdfPage pag in op.Pages)
                            {
                                XGraphics gfx = XGraphics.FromPdfPage(pag);
                                XFont font = new XFont("Georgia", 25.0, XFontStyleEx.Bold);
                                XSize size = gfx.MeasureString(text42, font);
                                gfx.TranslateTransform(pag.Width / 2, pag.Height / 2);
                                gfx.RotateTransform(-Math.Atan(pag.Height / pag.Width) * 180 / Math.PI);
                                gfx.TranslateTransform(-pag.Width / 2, -pag.Height / 2);
                                XStringFormat format = new XStringFormat();
                                format.Alignment = XStringAlignment.Near;
                                format.LineAlignment = XLineAlignment.Near;
                                XBrush brush = new XSolidBrush(XColor.FromArgb(255, 0, 0, 0));
                                gfx.DrawString(text42, font, brush, new XPoint((pag.Width - size.Width) / 2, ((pag.Height - size.Height) / 2)), format);
                            }

                            // An even 0-based index is an odd 1-based page number. For example,
                            // i=2 is page 3, saved as _3.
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
        /// Writes every even page (2, 4, 6, ...) of each file as its own one-page document.
        /// </summary>
        private void Split5()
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

                    // Starting at index 1 means a one-page document produces no output.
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
                        string text42 = "Purchase RalvoTec PDF Split & Merge Pro to remove watermark";
                        foreach (PdfPage pag in op.Pages)
                        {
                            XGraphics gfx = XGraphics.FromPdfPage(pag);
                            XFont font = new XFont("Georgia", 25.0, XFontStyleEx.Bold);
                            XSize size = gfx.MeasureString(text42, font);
                            gfx.TranslateTransform(pag.Width / 2, pag.Height / 2);
                            gfx.RotateTransform(-Math.Atan(pag.Height / pag.Width) * 180 / Math.PI);
                            gfx.TranslateTransform(-pag.Width / 2, -pag.Height / 2);
                            XStringFormat format = new XStringFormat();
                            format.Alignment = XStringAlignment.Near;
                            format.LineAlignment = XLineAlignment.Near;
                            XBrush brush = new XSolidBrush(XColor.FromArgb(255, 0, 0, 0));
                            gfx.DrawString(text42, font, brush, new XPoint((pag.Width - size.Width) / 2, ((pag.Height - size.Height) / 2)), format);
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
        /// Writes single even pages from the range ER1..ER2 (1-based), one document per page.
        /// </summary>
        private void Split6()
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
                            // An odd 0-based index is an even 1-based page number. For example,
                            // i=3 is page 4, saved as _4. In this method the parity check comes
                            // before the page is added, so odd pages are neither drawn on nor
                            // saved.
                            if ((i % 2) != 0)
                            {
                                op.AddPage(inputDocument.Pages[i]);
                                string text42 = "Purchase RalvoTec PDF Split & Merge Pro to remove watermark";
                                foreach (PdfPage pag in op.Pages)
                                {
                                    XGraphics gfx = XGraphics.FromPdfPage(pag);
                                    XFont font = new XFont("Georgia", 25.0, XFontStyleEx.Bold);
                                    XSize size = gfx.MeasureString(text42, font);
                                    gfx.TranslateTransform(pag.Width / 2, pag.Height / 2);
                                    gfx.RotateTransform(-Math.Atan(pag.Height / pag.Width) * 180 / Math.PI);
                                    gfx.TranslateTransform(-pag.Width / 2, -pag.Height / 2);
                                    XStringFormat format = new XStringFormat();
                                    format.Alignment = XStringAlignment.Near;
                                    format.LineAlignment = XLineAlignment.Near;
                                    XBrush brush = new XSolidBrush(XColor.FromArgb(255, 0, 0, 0));
                                    gfx.DrawString(text42, font, brush, new XPoint((pag.Width - size.Width) / 2, ((pag.Height - size.Height) / 2)), format);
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
    }
}
