using System;
using System.Windows.Forms;
using PdfSharp.Pdf;
using PdfSharp.Pdf.IO;
using PdfSharp.Drawing;
using System.Drawing;
using System.IO;

namespace PDFSMPro
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Removes the chosen pages from every file in the list and saves each result as
        /// "&lt;name&gt;_removed.pdf" in the save folder. The list row at itemIndex must be the row
        /// for the current file, so the order of files and the order of listView1 rows have to
        /// match.
        /// </summary>
        private void Remove6()
        {
            try
            {
                progressBar1.Visible = true;
                progressBar1.Minimum = 0;
                // The bar counts list rows but is stepped once per file, so the number of files
                // must not exceed the number of rows.
                progressBar1.Maximum = listView1.Items.Count;
                int itemIndex = 0;

                foreach (string filename in files)
                {
                    string[] pagesToRemove = null;
                    // Column 0 of a row holds that file's own page list. If it is empty, the
                    // shared custom box is used instead.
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
                            // If both are empty, the whole range "1-<page count>" is used, taken
                            // from column 2. That removes every page, so the result has no pages
                            // and the save below is skipped.
                            pagesToRemove = Convert.ToString("1-" + listView1.Items[itemIndex].SubItems[2].Text).Split(',');
                        }
                    }

                    PdfDocument removeDocument = new PdfDocument();
                    // Import mode lets pages be copied into removeDocument. A password-protected
                    // or unreadable file throws here, and the outer catch then ends the whole
                    // batch, not just this file.
                    PdfDocument Inputdocument = PdfReader.Open(filename, PdfDocumentOpenMode.Import);
                    string name = Path.GetFileNameWithoutExtension(filename);
                    // If checked, the source metadata is carried over. Otherwise the four text
                    // boxes replace it, and empty boxes give empty fields.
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
                    // A page is kept only when no entry in the list matches it. For example,
                    // "2,5-7" on a 10-page file keeps pages 1, 3, 4, 8, 9 and 10.
                    for (int index = 0; index < Inputdocument.PageCount; index++)
                    {
                        int current = 0;
                        // The user enters pages from 1, while index counts from 0, hence the "- 1"
                        // in both tests. Numbers past the page count simply match nothing.
                        for (int i = 0; i <= pagesToRemove.GetUpperBound(0); i++)
                        {
                            if (pagesToRemove[i].Contains("-"))
                            {
                                //This is a range of pages
                                string[] splitNumbers1 = null;
                                // A range needs both ends, as in "5-7". Text that is not a number,
                                // such as "5-" or "a", makes Convert.ToInt32 throw and stops the
                                // batch.
                                splitNumbers1 = pagesToRemove[i].Split('-');
                                if (index >= Convert.ToInt32(splitNumbers1[0]) - 1 && index <= Convert.ToInt32(splitNumbers1[1]) - 1)
                                {
                                    current = 1;
                                }
                            }
                            else
                            {
                                // Spaces around a number are accepted by Convert.ToInt32, so "2,
                                // 5" works. An empty entry from ",," throws.
                                if (Convert.ToInt32(pagesToRemove[i]) - 1 == index)
                                {
                                    current = 1;
                                }
                            }
                        }
                        //We found the current page in the pages to remove, skip it :)
                        if (current == 0)
                        {
                            PdfPage page = Inputdocument.Pages[index];
                            removeDocument.AddPage(page);
                        }
                    }
                    // Files whose pages were all removed produce no output file, but they still
                    // advance the bar and itemIndex.
                    if (removeDocument.PageCount > 0)
                    {
                        //Add watermarking here
                        string watermark = @"Purchase RalvoTec PDF Split & Merge Pro to remove watermark";
                        foreach (PdfPage page in removeDocument.Pages)
                        {
                            // Append mode draws over the existing page content, so the stamp sits
                            // on top of it.
                            XGraphics gfx = XGraphics.FromPdfPage(page, XGraphicsPdfPageOptions.Append);

                            // Create a font
                            XFont font = new XFont("Georgia", 25, XFontStyleEx.Bold);

                            // Measure the size of the Text
                            XSize size = gfx.MeasureString(watermark, font);

                            // Define a rotation transformation at the center of the page
                            gfx.TranslateTransform(page.Width / 2, page.Height / 2);
                            // Turning by atan(height/width) lays the text along the page diagonal.
                            // For an A4 page of 595 x 842 pt the angle is about 54.7 degrees,
                            // applied negatively so the text rises from lower left to upper right.
                            // The translate before and after makes the turn happen about the page
                            // centre.
                            gfx.RotateTransform(-Math.Atan(page.Height / page.Width) * 180 / Math.PI);
                            gfx.TranslateTransform(-page.Width / 2, -page.Height / 2);

                            // Create a string format
                            XStringFormat format = new XStringFormat();
                            // Near alignment anchors the text at its top-left corner. The point
                            // below subtracts half the measured size, so the text's centre falls
                            // on the page centre.
                            format.Alignment = XStringAlignment.Near;
                            format.LineAlignment = XLineAlignment.Near;

                            // Create a black brush
                            XBrush brush = new XSolidBrush(XColor.FromArgb(255, 0, 0, 0));

                            //// Draw the text
                            gfx.DrawString(watermark, font, brush,
                         new XPoint((page.Width - size.Width) / 2, (page.Height - size.Height) / 2), format);
                        }
                        // The path is built by plain joining, so the save-folder box must hold an
                        // existing folder. An existing file with the same name is overwritten.
                        removeDocument.Save(textBoxSavepath.Text + "\\" + name + "_removed.pdf");
                    }
                    itemIndex++;
                    // The bar only moves up, and it is reset after success or failure.
                    progressBar1.Value = progressBar1.Value + 1;
                }
                MessageBox.Show("PDF pages removed successfully.", "Message", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                progressBar1.Value = 0;
                progressBar1.Visible = false;
            }

            catch (Exception ex)
            {
                // Any failure ends the run here. Files saved before the failure stay on disk.
                MessageBox.Show("Invalid Command! " + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                progressBar1.Value = 0;
                progressBar1.Visible = false;
            }
        }

        //Code for prepending
        private void PrependPDF()
        {
            try
            {
                progressBar1.Visible = true;
                progressBar1.Minimum = 0;
                progressBar1.Maximum = listView1.Items.Count;
                foreach (string filename in files)
                {
                    string name = Path.GetFileNameWithoutExtension(filename);
                    string[] documentNames = null;
                    // The comma-separated list from textBoxFix comes first and the list file last,
                    // so its pages end up at the back. The list file fills the empty last entry,
                    // so a comma in its path splits nothing; no path in the box may hold one.
                    string combine = (this.textBoxFix.Text.Trim() + ",");
                    documentNames = combine.Split(',');  //documentnames holds the names of the PDFs we want to prepend
                    documentNames[documentNames.Length - 1] = filename;

                    //Lets merge now
                    PdfDocument retDocument = new PdfDocument();
                    foreach (string fn in documentNames)
                    {
                        PdfDocument inDocument = PdfReader.Open(fn, PdfDocumentOpenMode.Import);
                        // The metadata is rewritten for every document in turn, so when the box is
                        // checked the last one, the list file itself, wins.
                        if (checkBoxMeta.Checked == true)
                        {
                            retDocument.Info.Title = inDocument.Info.Title;
                            retDocument.Info.Author = inDocument.Info.Author;
                            retDocument.Info.Subject = inDocument.Info.Subject;
                            retDocument.Info.Keywords = inDocument.Info.Keywords;
                        }
                        else
                        {
                            retDocument.Info.Title = textBoxMTitle.Text;
                            retDocument.Info.Author = textBoxMAuthor.Text;
                            retDocument.Info.Subject = textBoxMSubject.Text;
                            retDocument.Info.Keywords = textBoxMKeywords.Text;
                        }
                        retDocument.Info.ModificationDate = DateTime.Now;
                        int count = inDocument.PageCount;
                        for (int idx = 0; idx < count; idx++)
                        {
                            // Pages are added in source order, one document after another, which
                            // fixes the final page order.
                            PdfPage page = inDocument.Pages[idx];                            
                            retDocument.AddPage(page);
                        }
                    }
                    //Add watermarking here
                    string watermark = @"Purchase RalvoTec PDF Split & Merge Pro to remove watermark";
                    foreach (PdfPage page in retDocument.Pages)
                    {
                        // Every page of the merged result is stamped, including the prepended
                        // ones.
                        XGraphics gfx = XGraphics.FromPdfPage(page, XGraphicsPdfPageOptions.Append);

                        // Create a font
                        XFont font = new XFont("Georgia", 25, XFontStyleEx.Bold);

                        // Measure the size of the Text
                        XSize size = gfx.MeasureString(watermark, font);

                        // Define a rotation transformation at the center of the page
                        gfx.TranslateTransform(page.Width / 2, page.Height / 2);
                        gfx.RotateTransform(-Math.Atan(page.Height / page.Width) * 180 / Math.PI);
                        gfx.TranslateTransform(-page.Width / 2, -page.Height / 2);

                        // Create a string format
                        XStringFormat format = new XStringFormat();
                        format.Alignment = XStringAlignment.Near;
                        format.LineAlignment = XLineAlignment.Near;

                        // Create a black brush
                        XBrush brush = new XSolidBrush(XColor.FromArgb(255, 0, 0, 0));

                        //// Draw the text
                        gfx.DrawString(watermark, font, brush,
                     new XPoint((page.Width - size.Width) / 2, (page.Height - size.Height) / 2), format);
                        gfx.Dispose();
                    }
                    // The output is named "<name>_prefix.pdf", the same suffix PrependImage uses,
                    // so running both on one file overwrites the earlier output.
                    retDocument.Save(textBoxSavepath.Text + "\\" + name + "_prefix.pdf");
                    progressBar1.Value = progressBar1.Value + 1;
                }
                MessageBox.Show("PDF file prepended successfully.", "Message", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                progressBar1.Value = 0;
                progressBar1.Visible = false;
            }

            catch (Exception ex)
            {
                MessageBox.Show("Invalid Command! " + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                progressBar1.Value = 0;
                progressBar1.Visible = false;
            }
        }

        private void AppendPDF()
        {
            try
            {
                progressBar1.Visible = true;
                progressBar1.Minimum = 0;
                progressBar1.Maximum = listView1.Items.Count;
                //Lets merge now
                foreach (string filename in files)
                {
                    string name = Path.GetFileNameWithoutExtension(filename);
                    string[] documentNames = null;
                    // Here the list file comes first, in the empty first entry, and the extra PDFs
                    // after it.
                    string combine = ("," + this.textBoxFix.Text.Trim());
                    documentNames = combine.Split(',');  //documentnames holds the names of the PDFs we want to append
                    documentNames[0] = filename;
                    PdfDocument retDocument = new PdfDocument();

                    int currentIndex = 0;
                    foreach (string fn in documentNames)
                    {
                        PdfDocument inDocument = PdfReader.Open(fn, PdfDocumentOpenMode.Import); 
                        // currentIndex == 0 limits copying to the first document, the list file,
                        // so its metadata is kept. The appended files never overwrite it.
                        if (checkBoxMeta.Checked == true && currentIndex == 0)
                        {
                            retDocument.Info.Title = inDocument.Info.Title;
                            retDocument.Info.Author = inDocument.Info.Author;
                            retDocument.Info.Subject = inDocument.Info.Subject;
                            retDocument.Info.Keywords = inDocument.Info.Keywords;

                        }
                        else if (checkBoxMeta.Checked == false)
                        {
                            retDocument.Info.Title =textBoxMTitle.Text;
                            retDocument.Info.Author =textBoxMAuthor.Text;
                            retDocument.Info.Subject =textBoxMSubject.Text;
                            retDocument.Info.Keywords = textBoxMKeywords.Text;
                        }
                        retDocument.Info.ModificationDate = DateTime.Now;
                        int count = inDocument.PageCount;
                        for (int idx = 0; idx < count; idx++)
                        {
                            PdfPage page = inDocument.Pages[idx];                            
                            retDocument.AddPage(page);
                        }
                        currentIndex++;
                    }
                    //Add watermarking here
                    string watermark = @"Purchase RalvoTec PDF Split & Merge Pro to remove watermark";
                    foreach (PdfPage page in retDocument.Pages)
                    {
                        XGraphics gfx = XGraphics.FromPdfPage(page, XGraphicsPdfPageOptions.Append);

                        // Create a font
                        XFont font = new XFont("Georgia", 25, XFontStyleEx.Bold);
                        // Measure the size of the Text
                        XSize size = gfx.MeasureString(watermark, font);

                        // Define a rotation transformation at the center of the page
                        gfx.TranslateTransform(page.Width / 2, page.Height / 2);
                        gfx.RotateTransform(-Math.Atan(page.Height / page.Width) * 180 / Math.PI);
                        gfx.TranslateTransform(-page.Width / 2, -page.Height / 2);

                        // Create a string format
                        XStringFormat format = new XStringFormat();
                        format.Alignment = XStringAlignment.Near;
                        format.LineAlignment = XLineAlignment.Near;

                        // Create a black brush
                        XBrush brush = new XSolidBrush(XColor.FromArgb(255, 0, 0, 0));

                        //// Draw the text
                        gfx.DrawString(watermark, font, brush,
                     new XPoint((page.Width - size.Width) / 2, (page.Height - size.Height) / 2), format);
                    }
                    // The output is named "<name>_postfix.pdf", which it shares with AppendImage.
                    retDocument.Save(textBoxSavepath.Text + "\\" + name + "_postfix.pdf");
                    progressBar1.Value = progressBar1.Value + 1;
                }
                MessageBox.Show("PDF file Appended successfully.", "Message", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                progressBar1.Value = 0;
                progressBar1.Visible = false;
            }

            catch (Exception ex)
            {
                MessageBox.Show("Invalid Command! " + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                progressBar1.Value = 0;
                progressBar1.Visible = false;
            }
        }

        /// <summary>
        /// Entries ending in ".pdf", checked without regard to case, are copied page by page. Any
        /// other entry is loaded as an image onto a new page of its own.
        /// </summary>
        private void PrependImage()
        {
            try
            {
                progressBar1.Visible = true;
                progressBar1.Minimum = 0;
                progressBar1.Maximum = listView1.Items.Count;
                foreach (string filename in files)
                {
                    string name = Path.GetFileNameWithoutExtension(filename);
                    string[] documentNames = null;
                    string combine = (this.textBoxImg.Text.Trim() + ",");
                    documentNames = combine.Split(',');  //documentnames holds the names of the files we want to prepend
                    documentNames[documentNames.Length - 1] = filename;

                    //Lets merge now
                    PdfDocument retDocument = new PdfDocument();
                    foreach (string fn in documentNames)
                    {
                        if (fn.ToLower().EndsWith(@".pdf"))
                        {
                            PdfDocument inDocument = PdfReader.Open(fn, PdfDocumentOpenMode.Import);
                            if (checkBoxMeta.Checked == true)
                            {
                                retDocument.Info.Title = inDocument.Info.Title;
                                retDocument.Info.Author = inDocument.Info.Author;
                                retDocument.Info.Subject = inDocument.Info.Subject;
                                retDocument.Info.Keywords = inDocument.Info.Keywords;
                            }
                            else
                            {
                                retDocument.Info.Title =textBoxMTitle.Text;
                                retDocument.Info.Author =textBoxMAuthor.Text;
                                retDocument.Info.Subject =textBoxMSubject.Text;
                                retDocument.Info.Keywords = textBoxMKeywords.Text;
                            }
                            retDocument.Info.ModificationDate = DateTime.Now;
                            int count = inDocument.PageCount;
                            for (int idx = 0; idx < count; idx++)
                            {
                                PdfPage page = inDocument.Pages[idx];                                
                                retDocument.AddPage(page);
                            }
                        }
                        else
                        {
                            // A new page starts at PDFsharp's default size. The branches below
                            // enlarge it only in the direction the image is too big for, and
                            // centre the image along the other direction.
                            PdfPage page = retDocument.AddPage();
                            XGraphics gfx = XGraphics.FromPdfPage(page);
                            XImage image = XImage.FromFile(fn);
                            double pageWidth = 0;
                            double pageHeight = 0;
                            // Pixels are turned into points at 72 per inch. For example, 1200 px
                            // at 300 dpi gives 288 pt. The height uses the vertical resolution, as
                            // the drawn image does.
                            pageWidth = image.PixelWidth * 72 / image.HorizontalResolution;
                            pageHeight = image.PixelHeight * 72 / image.VerticalResolution;
                            // Here the image is wider but shorter than the page, so the page is
                            // widened to fit and the image is centred vertically.
                            if (pageWidth > page.Width && pageHeight < page.Height)
                            {
                                page.Width = pageWidth;
                                gfx.DrawImage(image, 0, (page.Height - pageHeight) / 2);
                            }
                            else if (pageHeight > page.Height && pageWidth < page.Width)
                            {
                                // Here the image is taller but narrower, so the page is lengthened
                                // and the image is centred horizontally.
                                page.Height = pageHeight;
                                gfx.DrawImage(image, (page.Width - pageWidth) / 2, 0);
                            }
                            else if (pageWidth > page.Width && pageHeight > page.Height)
                            {
                                page.Width = pageWidth;
                                page.Height = pageHeight;
                                gfx.DrawImage(image, 0, 0);
                            }
                            else
                            {
                                // The image fits both ways, so it is centred on the page. An image
                                // exactly as wide or as tall as the page also lands here.
                                gfx.DrawImage(image, (page.Width - pageWidth) / 2, (page.Height - pageHeight) / 2);
                            }

                            // The page graphics are released before the stamping step opens a new
                            // one on the same page.
                            gfx.Dispose();
                            image.Dispose();
                        }
                    }
                    //Add watermarking here
                    string watermark = @"Purchase RalvoTec PDF Split & Merge Pro to remove watermark";
                    foreach (PdfPage page in retDocument.Pages)
                    {
                        XGraphics gfx = XGraphics.FromPdfPage(page, XGraphicsPdfPageOptions.Append);

                        // Create a font
                        XFont font = new XFont("Georgia", 25, XFontStyleEx.Bold);

                        // Measure the size of the Text
                        XSize size = gfx.MeasureString(watermark, font);

                        // Define a rotation transformation at the center of the page
                        gfx.TranslateTransform(page.Width / 2, page.Height / 2);
                        gfx.RotateTransform(-Math.Atan(page.Height / page.Width) * 180 / Math.PI);
                        gfx.TranslateTransform(-page.Width / 2, -page.Height / 2);

                        // Create a string format
                        XStringFormat format = new XStringFormat();
                        format.Alignment = XStringAlignment.Near;
                        format.LineAlignment = XLineAlignment.Near;

                        // Create a black brush
                        XBrush brush = new XSolidBrush(XColor.FromArgb(255, 0, 0, 0));

                        //// Draw the text
                        gfx.DrawString(watermark, font, brush,
                     new XPoint((page.Width - size.Width) / 2, (page.Height - size.Height) / 2), format);
                    }
                    retDocument.Save(textBoxSavepath.Text + "\\" + name + "_prefix.pdf");
                    progressBar1.Value = progressBar1.Value + 1;
                }
                MessageBox.Show("Image prepended successfully.", "Message", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                progressBar1.Value = 0;
                progressBar1.Visible = false;
            }

            catch (Exception ex)
            {
                MessageBox.Show("Invalid Command! " + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                progressBar1.Value = 0;
                progressBar1.Visible = false;
            }
        }

        private void AppendImage()
        {
            try
            {
                progressBar1.Visible = true;
                progressBar1.Minimum = 0;
                progressBar1.Maximum = listView1.Items.Count;
                foreach (string filename in files)
                {
                    string name = Path.GetFileNameWithoutExtension(filename);
                    string[] documentNames = null;
                    string combine = ("," + this.textBoxImg.Text.Trim());
                    documentNames = combine.Split(',');  //documentnames holds the names of the files we want to append
                    documentNames[0] = filename;

                    //Lets merge now
                    PdfDocument retDocument = new PdfDocument();
                    // idxcount tracks the number of pages already in retDocument, so
                    // Pages[idxcount] is always the page just added. Every added page, PDF or
                    // image, must increase it by exactly one.
                    int idxcount = 0;
                    foreach (string fn in documentNames)
                    {
                        if (fn.ToLower().EndsWith(@".pdf"))
                        {
                            PdfDocument inDocument = PdfReader.Open(fn, PdfDocumentOpenMode.Import);
                            if (checkBoxMeta.Checked == true)
                            {
                                retDocument.Info.Title = inDocument.Info.Title;
                                retDocument.Info.Author = inDocument.Info.Author;
                                retDocument.Info.Subject = inDocument.Info.Subject;
                                retDocument.Info.Keywords = inDocument.Info.Keywords;
                            }
                            else
                            {
                                retDocument.Info.Title =textBoxMTitle.Text;
                                retDocument.Info.Author =textBoxMAuthor.Text;
                                retDocument.Info.Subject =textBoxMSubject.Text;
                                retDocument.Info.Keywords = textBoxMKeywords.Text;
                            }
                            retDocument.Info.ModificationDate = DateTime.Now;
                            int count = inDocument.PageCount;
                            for (int idx = 0; idx < count; idx++)
                            {
                                PdfPage page = inDocument.Pages[idx];                                
                                retDocument.AddPage(page);
                                idxcount++;
                            }
                        }
                        else
                        {
                            PdfPage page = retDocument.AddPage();
                            // This is the same page object as `page`, reached through its index.
                            XGraphics gfx = XGraphics.FromPdfPage(retDocument.Pages[idxcount]);
                            XImage image = XImage.FromFile(fn);
                            double pageWidth = 0;
                            double pageHeight = 0;
                            pageWidth = image.PixelWidth * 72 / image.HorizontalResolution;
                            pageHeight = image.PixelHeight * 72 / image.VerticalResolution;
                            if (pageWidth > page.Width && pageHeight < page.Height)
                            {
                                page.Width = pageWidth;
                                gfx.DrawImage(image, 0, (page.Height - pageHeight) / 2);
                            }
                            else if (pageHeight > page.Height && pageWidth < page.Width)
                            {
                                page.Height = pageHeight;
                                gfx.DrawImage(image, (page.Width - pageWidth) / 2, 0);
                            }
                            else if (pageWidth > page.Width && pageHeight > page.Height)
                            {
                                page.Width = pageWidth;
                                page.Height = pageHeight;
                                gfx.DrawImage(image, 0, 0);
                            }
                            else
                            {
                                gfx.DrawImage(image, (page.Width - pageWidth) / 2, (page.Height - pageHeight) / 2);
                            }

                            gfx.Dispose();
                            image.Dispose();
                            idxcount++;
                        }
                    }

                    //Add watermarking here
                    string watermark = @"Purchase RalvoTec PDF Split & Merge Pro to remove watermark";
                    foreach (PdfPage page in retDocument.Pages)
                    {
                        XGraphics gfx = XGraphics.FromPdfPage(page, XGraphicsPdfPageOptions.Append);

                        // Create a font
                        XFont font = new XFont("Georgia", 25, XFontStyleEx.Bold);
                       
                        // Measure the size of the Text
                        XSize size = gfx.MeasureString(watermark, font);

                        // Define a rotation transformation at the center of the page
                        gfx.TranslateTransform(page.Width / 2, page.Height / 2);
                        gfx.RotateTransform(-Math.Atan(page.Height / page.Width) * 180 / Math.PI);
                        gfx.TranslateTransform(-page.Width / 2, -page.Height / 2);

                        // Create a string format
                        XStringFormat format = new XStringFormat();
                        format.Alignment = XStringAlignment.Near;
                        format.LineAlignment = XLineAlignment.Near;

                        // Create a black brush
                        XBrush brush = new XSolidBrush(XColor.FromArgb(255, 0, 0, 0));

                        //// Draw the text
                        gfx.DrawString(watermark, font, brush,
                     new XPoint((page.Width - size.Width) / 2, (page.Height - size.Height) / 2), format);
                    }
                    retDocument.Save(textBoxSavepath.Text + "\\" + name + "_postfix.pdf");
                    progressBar1.Value = progressBar1.Value + 1;
                }
                MessageBox.Show("Image Appended successfully.", "Message", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                progressBar1.Value = 0;
                progressBar1.Visible = false;
            }

            catch (Exception ex)
            {
                MessageBox.Show("Invalid Command! " + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                progressBar1.Value = 0;
                progressBar1.Visible = false;
            }
        }

        private void buttonAddFiles_Click(object sender, EventArgs e)
        {
            ADDFiles();
        }

        /// <summary>
        /// Adds the files picked in the dialog to the list. Each row's columns are: 0 pages to
        /// remove, 1 file name, 2 page count, 3 type, 4 full path. Remove6 reads columns 0 and 2 by
        /// position.
        /// </summary>
        private void ADDFiles()
        {
            string filenext=null;
            try
            {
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
                                PdfDocument inDocument = PdfReader.Open(fn, PdfDocumentOpenMode.Import);
                                // The empty column 0 means no page list of its own, so Remove6
                                // falls back to the custom box or the full range.
                                ListViewItem list = new ListViewItem("");
                                list.SubItems.Add(Path.GetFileName(fn));
                                list.SubItems.Add(inDocument.PageCount.ToString());
                                // This takes the three characters after the dot, so ".tiff"
                                // becomes "TIF". An extension with fewer than three characters
                                // throws, which the outer catch reports and which stops the rest
                                // of the selection.
                                list.SubItems.Add((Path.GetExtension(fn).Substring(1, 3)).ToUpper());
                                list.SubItems.Add(fn);
                                this.listView1.Items.Add(list);
                                // Pumps the message loop so the list repaints while many files are
                                // opened.
                                Application.DoEvents();
                            }

                            catch (Exception ex)
                            {
                                // Only the password error is matched, by its message text. Such
                                // files are listed with "Error" shown in red, and any other file
                                // that fails to open is left out without notice. The match depends
                                // on PDFsharp's exact wording.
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
                        else
                        {
                            // Any non-PDF file counts as an image when the box is checked, with no
                            // extension test. It is given one page, and "1" in column 0.
                            if (this.checkBoxIncludeImg.Checked == true)
                            {
                                ListViewItem list = new ListViewItem("1");
                                list.SubItems.Add(Path.GetFileName(fn));
                                list.SubItems.Add("1");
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
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                listView1.Refresh();
            }
        }

        /// <summary>
        /// Adds the PDFs, and optionally images, found directly in the chosen folder. Subfolders
        /// are not searched, and the row layout matches ADDFiles.
        /// </summary>
        private void buttonAddFolder_Click(object sender, EventArgs e)
        {
            try
            {
                DialogResult result = this.folderBrowserDialog1.ShowDialog();
                if (result == DialogResult.OK)
                {
                    string dir = this.folderBrowserDialog1.SelectedPath.ToString();
                    // The files come in the order Directory.GetFiles returns them, which is the
                    // processing order later.
                    foreach (string fn in Directory.GetFiles(dir))
                    {
                        //For only PDF files
                        if (fn.ToLower().EndsWith(@".pdf"))
                        {
                            try
                            {
                                PdfDocument inDocument = PdfReader.Open(fn.ToString(), PdfDocumentOpenMode.Import);
                                ListViewItem list = new ListViewItem("");
                                list.SubItems.Add(Path.GetFileName(fn.ToString()));
                                list.SubItems.Add(inDocument.PageCount.ToString());
                                list.SubItems.Add((Path.GetExtension(fn.ToString()).Substring(1, 3)).ToUpper());
                                list.SubItems.Add(fn.ToString());
                                this.listView1.Items.Add(list);
                                Application.DoEvents();
                            }

                            catch (Exception ex)
                            {
                                // The same message-text check as in ADDFiles. Other open failures
                                // skip the file without notice.
                                if (ex.Message.ToLower() == @"A password is required to open the pdf document.".ToLower())
                                {
                                    ListViewItem list = new ListViewItem("Error");
                                    list.SubItems.Add(Path.GetFileName(fn.ToString()));
                                    list.SubItems.Add("Error");
                                    list.SubItems.Add((Path.GetExtension(fn.ToString()).Substring(1, 3)).ToUpper());
                                    list.SubItems.Add(fn.ToString());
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
                            // Images from a folder are taken only in merge mode, with the box
                            // checked and one of the listed extensions. ADDFiles applies none of
                            // these limits.
                            list.SubItems.Add(Path.GetFileName(fn.ToString()));
                            list.SubItems.Add("1");
                            list.SubItems.Add((Path.GetExtension(fn.ToString()).Substring(1, 3)).ToUpper());
                            list.SubItems.Add(fn.ToString());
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
    }
}
