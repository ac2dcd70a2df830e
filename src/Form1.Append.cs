/*
 * Builds one output PDF for each path in files by joining that file with extra entries typed into
 * a text box, then stamps a diagonal text watermark on every page and saves the result to the
 * folder in textBoxSavepath. The prepend variants put the extra entries before the list file and
 * name the output with _prefix, while the append variants put them after it and use _postfix. The
 * PDF variants read extra PDFs from textBoxFix. The image variants read textBoxImg and turn each
 * non-PDF entry into a page of its own. All four share progressBar1, the metadata check box and
 * text boxes, and the same catch, which reports the first error and stops the batch.
 */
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
        //Code for prepending
        private void PrependPDF()
        {
            // The whole batch runs inside one try, so an error on any file ends the loop. Outputs
            // saved before it stay on disk, and the catch resets the progress bar.
            try
            {
                // The bar counts saved outputs, one step per list file, and its maximum is taken
                // from listView1's item count.
                progressBar1.Visible = true;
                progressBar1.Minimum = 0;
                progressBar1.Maximum = listView1.Items.Count;
                foreach (string filename in files)
                {
                    // name is the list file's base name and is used later for the output file
                    // name; for example, report.pdf gives report.
                    string name = Path.GetFileNameWithoutExtension(filename);
                    string[] documentNames = null;
                    // The comma-separated list from textBoxFix comes first and the list file last,
                    // so its pages end up at the back. The list file fills the empty last entry,
                    // so a comma in its path splits nothing; no path in the box may hold one.
                    string combine = (this.textBoxFix.Text.Trim() + ",");
                    // For example, a box holding a.pdf,b.pdf becomes a.pdf,b.pdf, and splits into
                    // a.pdf, b.pdf and an empty entry. Only the whole box is trimmed, so a space
                    // after a comma stays in the next path.
                    documentNames = combine.Split(',');  //documentnames holds the names of the PDFs we want to prepend
                    // After this the array reads a.pdf, b.pdf, then the list file.
                    documentNames[documentNames.Length - 1] = filename;

                    //Lets merge now
                    PdfDocument retDocument = new PdfDocument();
                    // Each entry is opened in order and all its pages are copied, so the output's
                    // page order follows documentNames.
                    foreach (string fn in documentNames)
                    {
                        // PDFsharp needs Import mode before AddPage can copy pages into another
                        // document.
                        PdfDocument inDocument = PdfReader.Open(fn, PdfDocumentOpenMode.Import);
                        // With the box checked, each input overwrites the metadata, so the last
                        // one opened wins; here that is the list file, since it is placed last.
                        // With the box unchecked, the same text box values are written again on
                        // every pass.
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
                        // This is set on each pass, and only the value from the last pass is
                        // saved.
                        retDocument.Info.ModificationDate = DateTime.Now;
                        int count = inDocument.PageCount;
                        for (int idx = 0; idx < count; idx++)
                        {
                            PdfPage page = inDocument.Pages[idx];                            
                            // AddPage given a page from another document adds a copy of it to
                            // retDocument.
                            retDocument.AddPage(page);
                        }
                    }
                    //Add watermarking here
                    string watermark = @"Purchase RalvoTec PDF Split & Merge Pro to remove watermark";
                    // The watermark is drawn after all merging, so every page of the output gets
                    // it, including pages that came from the extra PDFs.
                    foreach (PdfPage page in retDocument.Pages)
                    {
                        // Append mode draws over the page's existing content rather than under it.
                        XGraphics gfx = XGraphics.FromPdfPage(page, XGraphicsPdfPageOptions.Append);

                        // Create a font
                        XFont font = new XFont("Georgia", 25, XFontStyleEx.Bold);

                        // Measure the size of the Text
                        XSize size = gfx.MeasureString(watermark, font);

                        // Define a rotation transformation at the center of the page
                        gfx.TranslateTransform(page.Width / 2, page.Height / 2);
                        // Translating to the centre, rotating and translating back turns the
                        // drawing about the page centre. The angle follows the page diagonal: on a
                        // 595 x 842 pt page, atan(842 / 595) is about 54.7 degrees, so the text
                        // rises from bottom left to top right.
                        gfx.RotateTransform(-Math.Atan(page.Height / page.Width) * 180 / Math.PI);
                        gfx.TranslateTransform(-page.Width / 2, -page.Height / 2);

                        // Create a string format
                        XStringFormat format = new XStringFormat();
                        format.Alignment = XStringAlignment.Near;
                        // Near on both axes makes the given point the top-left of the measured
                        // text. The point ((width - text width) / 2, (height - text height) / 2)
                        // then centres the text before rotation; for example, a 500 pt wide string
                        // on a 595 pt page starts at x = 47.5.
                        format.LineAlignment = XLineAlignment.Near;

                        // Create a black brush
                        XBrush brush = new XSolidBrush(XColor.FromArgb(255, 0, 0, 0));

                        //// Draw the text
                        gfx.DrawString(watermark, font, brush,
                     new XPoint((page.Width - size.Width) / 2, (page.Height - size.Height) / 2), format);
                        // This releases the page's drawing context before the next page gets its
                        // own.
                        gfx.Dispose();
                    }
                    // The output goes to the save folder as the base name plus _prefix.pdf; for
                    // example, folder out and report.pdf give out\report_prefix.pdf.
                    retDocument.Save(textBoxSavepath.Text + "\\" + name + "_prefix.pdf");
                    // The bar advances one step per saved output.
                    progressBar1.Value = progressBar1.Value + 1;
                }
                // This is reached only after every list file has been saved.
                MessageBox.Show("PDF file prepended successfully.", "Message", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                progressBar1.Value = 0;
                progressBar1.Visible = false;
            }

            catch (Exception ex)
            {
                // The message shows the first exception, and files later in the list are not
                // processed.
                MessageBox.Show("Invalid Command! " + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                progressBar1.Value = 0;
                progressBar1.Visible = false;
            }
        }

        /// <summary>
        /// Runs the same batch as PrependPDF, but each output starts with the list file, continues
        /// with the PDFs from textBoxFix, and is saved with _postfix.
        /// </summary>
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
                    // For example, a box holding a.pdf,b.pdf becomes ,a.pdf,b.pdf and splits into
                    // an empty entry, a.pdf and b.pdf; the empty first entry is then replaced by
                    // the list file.
                    documentNames = combine.Split(',');  //documentnames holds the names of the PDFs we want to append
                    documentNames[0] = filename;
                    PdfDocument retDocument = new PdfDocument();

                    // currentIndex counts opened inputs, and index 0 is the list file.
                    int currentIndex = 0;
                    foreach (string fn in documentNames)
                    {
                        PdfDocument inDocument = PdfReader.Open(fn, PdfDocumentOpenMode.Import); 
                        // With the box checked, metadata is copied only from the first input, so
                        // later extra PDFs leave it untouched and the list file's metadata is
                        // kept. With the box unchecked, the text box values are written on every
                        // pass.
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
                        // currentIndex is incremented after each input, so only the first input
                        // matches the check above.
                        currentIndex++;
                    }
                    //Add watermarking here
                    string watermark = @"Purchase RalvoTec PDF Split & Merge Pro to remove watermark";
                    // This is the same watermark as in PrependPDF: rotated about the page centre
                    // along its diagonal and drawn on top of existing content.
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
                    // The output is saved as the base name plus _postfix.pdf in the save folder;
                    // for example, report.pdf gives report_postfix.pdf.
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
        /// Builds each output from the entries in textBoxImg followed by the list file. PDF entries
        /// contribute their pages, and any other entry is loaded as an image and placed on a new
        /// page.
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
                    // For example, logo.png,cover.pdf becomes logo.png, cover.pdf and then the
                    // list file, once the empty last entry is replaced.
                    string combine = (this.textBoxImg.Text.Trim() + ",");
                    documentNames = combine.Split(',');  //documentnames holds the names of the files we want to prepend
                    documentNames[documentNames.Length - 1] = filename;

                    //Lets merge now
                    PdfDocument retDocument = new PdfDocument();
                    foreach (string fn in documentNames)
                    {
                        // Only the extension, compared in lower case, decides the branch, so
                        // COVER.PDF counts as a PDF; any other name is handed to XImage.FromFile.
                        if (fn.ToLower().EndsWith(@".pdf"))
                        {
                            PdfDocument inDocument = PdfReader.Open(fn, PdfDocumentOpenMode.Import);
                            // Only PDF entries touch metadata, so with the box checked the last
                            // PDF opened wins; that is the list file when it ends in .pdf.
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
                            // Each image gets a fresh page at the document's default size, which
                            // the checks below may enlarge.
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
                            // The image size in points is compared with the page. For example, on
                            // a 595 x 842 pt page, a 1000 x 400 pt image takes this first branch:
                            // the page widens to 1000 and the image is drawn at y = (842 - 400) /
                            // 2 = 221.
                            if (pageWidth > page.Width && pageHeight < page.Height)
                            {
                                page.Width = pageWidth;
                                gfx.DrawImage(image, 0, (page.Height - pageHeight) / 2);
                            }
                            else if (pageHeight > page.Height && pageWidth < page.Width)
                            {
                                // If the image is only taller, the page height grows to the
                                // image's and the image is centred horizontally; for example, a
                                // 400 x 1000 pt image on a 595 pt wide page starts at x = 97.5.
                                page.Height = pageHeight;
                                gfx.DrawImage(image, (page.Width - pageWidth) / 2, 0);
                            }
                            else if (pageWidth > page.Width && pageHeight > page.Height)
                            {
                                // If the image is larger both ways, the page takes the image's
                                // size and the image is drawn from the origin.
                                page.Width = pageWidth;
                                page.Height = pageHeight;
                                gfx.DrawImage(image, 0, 0);
                            }
                            else
                            {
                                // The remaining cases keep the page size and centre the image; for
                                // example, a 300 x 200 pt image on a 595 x 842 pt page starts at
                                // (147.5, 321).
                                gfx.DrawImage(image, (page.Width - pageWidth) / 2, (page.Height - pageHeight) / 2);
                            }

                            // Both are released once the image is drawn and before the next entry
                            // is read.
                            gfx.Dispose();
                            image.Dispose();
                        }
                    }
                    //Add watermarking here
                    string watermark = @"Purchase RalvoTec PDF Split & Merge Pro to remove watermark";
                    // Image pages are watermarked too, since this loop runs over every page after
                    // all entries are added.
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
                    // This uses the same _prefix name as PrependPDF, so the two produce the same
                    // output path for one list file.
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

        /// <summary>
        /// Builds each output from the list file followed by the entries in textBoxImg. PDFs and
        /// images are treated as in PrependImage, and the output is saved with _postfix.
        /// </summary>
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
                    // For example, logo.png gives ,logo.png, which splits into an empty entry and
                    // logo.png; the empty entry then becomes the list file.
                    string combine = ("," + this.textBoxImg.Text.Trim());
                    documentNames = combine.Split(',');  //documentnames holds the names of the files we want to append
                    documentNames[0] = filename;

                    //Lets merge now
                    PdfDocument retDocument = new PdfDocument();
                    // idxcount counts every page added so far, so it is the index the next added
                    // page will get.
                    int idxcount = 0;
                    foreach (string fn in documentNames)
                    {
                        if (fn.ToLower().EndsWith(@".pdf"))
                        {
                            PdfDocument inDocument = PdfReader.Open(fn, PdfDocumentOpenMode.Import);
                            // When the box is checked, every PDF entry overwrites the metadata, so
                            // the last PDF in the list wins; that may be an extra PDF rather than
                            // the list file.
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
                                // idxcount is counted per copied page, so a 3-page list file
                                // leaves it at 3.
                                idxcount++;
                            }
                        }
                        else
                        {
                            PdfPage page = retDocument.AddPage();
                            // Pages[idxcount] is the page just added; for example, after a 3-page
                            // PDF the new page has index 3.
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
                            // Counting the image page keeps idxcount equal to the page count for
                            // the next entry.
                            idxcount++;
                        }
                    }

                    //Add watermarking here
                    string watermark = @"Purchase RalvoTec PDF Split & Merge Pro to remove watermark";
                    // Every page, image pages included, gets the watermark.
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
                    // The output is saved with _postfix, the same name AppendPDF uses for a given
                    // list file.
                    retDocument.Save(textBoxSavepath.Text + "\\" + name + "_postfix.pdf");
                    progressBar1.Value = progressBar1.Value + 1;
                }
                MessageBox.Show("Image Appended successfully.", "Message", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                progressBar1.Value = 0;
                progressBar1.Visible = false;
            }

            catch (Exception ex)
            {
                // As in the other three methods, an error ends the batch and leaves the files
                // saved so far in place.
                MessageBox.Show("Invalid Command! " + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                progressBar1.Value = 0;
                progressBar1.Visible = false;
            }
        }
    }
}
