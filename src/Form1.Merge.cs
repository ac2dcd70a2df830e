/*
 * Builds one new PDF from the paths in files, in list order, and saves it to the path typed in
 * textBoxSavepath. There are seven variants, and they differ mainly in which pages they take from
 * each PDF input. A path ending in pdf has its chosen pages imported into the output. Any other
 * path is read as an image and drawn onto a fresh page of its own. After all inputs are placed,
 * every output page gets the same rotated black text drawn over its content, the document is saved
 * and a message is shown. progressBar1 steps once per input and is reset and hidden both on
 * success and in the catch.
 */
using System;
using System.Windows.Forms;
using PdfSharp.Drawing.Layout;
using PdfSharp.Pdf;
using PdfSharp.Pdf.IO;
using PdfSharp.Drawing;
using System.IO;
using PdfSharp;

namespace PDFSMPro
{
    public partial class Form1 : System.Windows.Forms.Form
    {
        //merge methods
        private void MergeAll()
        {
            // Appends every page of each PDF input, and one page per image input, then stamps and
            // saves. An exception from reading, drawing or saving skips every later step and lands
            // in the catch below, so Save is only reached once every input has been placed.
            try
            {
                // The bar is made visible for the run and hidden again at both exits of the try.
                this.progressBar1.Visible = true;
                this.progressBar1.Minimum = 0;
                // Maximum counts list view items while Value steps once per entry of files, so the
                // list view must hold at least as many items as there are files. For example,
                // three files and three items finish at Value 3, which equals Maximum.
                this.progressBar1.Maximum = this.listView1.Items.Count;
                PdfSharp.Pdf.PdfDocument document = new PdfSharp.Pdf.PdfDocument();
                // num counts the pages the output holds so far. Right after AddPage in the image
                // branch, document.Pages[num] is therefore the page just added. Both branches must
                // bump it once for every page they add, or that lookup points at the wrong page.
                int num = 0;
                foreach (string file in this.files)
                {
                    string lowerPath = null;
                    lowerPath = file.ToLower();
                    // Only the ending of the lower-cased path is tested, so "Report.PDF" takes
                    // this branch, and every other path, whatever its extension, is opened as an
                    // image.
                    if (lowerPath.EndsWith("pdf"))
                    {
                        // Import mode opens the source so its pages can be copied into another
                        // document. The source file itself is only read here.
                        PdfSharp.Pdf.PdfDocument document2 = PdfSharp.Pdf.IO.PdfReader.Open(file, PdfSharp.Pdf.IO.PdfDocumentOpenMode.Import);
                        // The metadata is written again from the text boxes for each PDF input, so
                        // the last PDF processed sets ModificationDate. A run made of images only
                        // leaves these fields unset.
                        document.Info.Title = this.textBoxMTitle.Text;
                        document.Info.Author = this.textBoxMAuthor.Text;
                        document.Info.Subject = this.textBoxMSubject.Text;
                        document.Info.Keywords = this.textBoxMKeywords.Text;
                        document.Info.Creator = "RalvoTec PDF Split & Merge Pro";
                        document.Info.ModificationDate = DateTime.Now;
                        int pageCount = document2.PageCount;
                        // Copies pages in source order, so for a 4-page source, indexes 0 to 3
                        // become the next four pages of the output.
                        for (int i = 0; i < pageCount; i++)
                        {
                            PdfSharp.Pdf.PdfPage page = document2.Pages[i];
                            // Adding a page that belongs to another document imports a copy of it
                            // into the output, at the end.
                            document.AddPage(page);
                            num++;
                        }
                        // Steps once per input file, not once per page, which matches how Maximum
                        // was set.
                        this.progressBar1.Value = this.progressBar1.Value + 1;
                    }
                    else
                    {
                        // Starts a blank page at the document's default size, and the placement
                        // tests below compare the image against that size.
                        PdfSharp.Pdf.PdfPage page2 = document.AddPage();
                        // Uses document.Pages[num] rather than page2. Both name the page just
                        // added, because num equalled the page count before AddPage.
                        PdfSharp.Drawing.XGraphics graphics = PdfSharp.Drawing.XGraphics.FromPdfPage(document.Pages[num]);
                        PdfSharp.Drawing.XImage image = PdfSharp.Drawing.XImage.FromFile(file);
                        double width = 0.0;
                        double height = 0.0;
                        // 72 is the number of PDF points per inch. For example, 1200 px at
                        // 300 dpi gives 1200 × 72 / 300 = 288 pt.
                        width = (image.PixelWidth * 72) / image.HorizontalResolution;
                        height = (image.PixelHeight * 72) / image.VerticalResolution;
                        // Four cases are checked against the blank page: only wider, only taller,
                        // larger both ways, or neither. In each oversized dimension the page grows
                        // to match the image exactly, and the image is centred in any dimension
                        // where the page stays larger. For example, a 900 by 300 pt image on a 600
                        // by 800 page widens the page to 900 and is drawn at (0, (800 - 300) / 2 =
                        // 250).
                        if ((width > page2.Width) && (height < page2.Height))
                        {
                            page2.Width = width;
                            graphics.DrawImage(image, 0.0, (page2.Height - height) / 2.0);
                        }
                        else if ((height > page2.Height) && (width < page2.Width))
                        {
                            page2.Height = height;
                            graphics.DrawImage(image, (page2.Width - width) / 2.0, 0.0);
                        }
                        else if ((width > page2.Width) && (height > page2.Height))
                        {
                            page2.Width = width;
                            page2.Height = height;
                            graphics.DrawImage(image, 0, 0);
                        }
                        else
                        {
                            graphics.DrawImage(image, (page2.Width - width) / 2.0, (page2.Height - height) / 2.0);
                        }
                        // Releases the drawing context on this page before the stamping pass later
                        // opens another one on it.
                        graphics.Dispose();
                        image.Dispose();
                        // Image pages step the bar and num just as each PDF input does, keeping
                        // both counters in line with what was added.
                        this.progressBar1.Value = this.progressBar1.Value + 1;
                        num++;
                    }
                }
                // Stamping starts only after all inputs are placed, so imported pages and image
                // pages alike get the text in a single pass over the finished page list.
                string text = "Purchase RalvoTec PDF Split & Merge Pro to remove watermark";
                foreach (PdfSharp.Pdf.PdfPage page2 in document.Pages)
                {
                    // Append mode draws on top of the page's existing content, so the text stays
                    // visible over imported pages and images.
                    PdfSharp.Drawing.XGraphics graphics2 = PdfSharp.Drawing.XGraphics.FromPdfPage(page2, PdfSharp.Drawing.XGraphicsPdfPageOptions.Append);
                    // The font is built again for each page at a fixed 25 points bold, so the text
                    // does not scale with the page size.
                    PdfSharp.Drawing.XFont font = new PdfSharp.Drawing.XFont("Georgia", 25.0, PdfSharp.Drawing.XFontStyleEx.Bold);
                    // The text is measured before any transform so the offsets below can centre
                    // its box on the page.
                    PdfSharp.Drawing.XSize size2 = graphics2.MeasureString(text, font);
                    // Rotates about the page centre: move the origin there, rotate, then move it
                    // back. The angle is minus atan(height / width) in degrees, the slope of the
                    // page's diagonal. For a 600 by 800 page, atan(800 / 600) is about 53.13
                    // degrees. In this y-down space a negative angle turns counterclockwise, so
                    // the text runs from the lower-left corner toward the upper-right.
                    graphics2.TranslateTransform(page2.Width / 2.0, page2.Height / 2.0);
                    graphics2.RotateTransform((-Math.Atan(page2.Height / page2.Width) * 180.0) / Math.PI);
                    graphics2.TranslateTransform(-page2.Width / 2.0, -page2.Height / 2.0);
                    // Near alignment on both axes makes the drawing point the top-left corner of
                    // the text box, which the centring offsets below rely on.
                    PdfSharp.Drawing.XStringFormat format = new PdfSharp.Drawing.XStringFormat();
                    format.Alignment = PdfSharp.Drawing.XStringAlignment.Near;
                    format.LineAlignment = PdfSharp.Drawing.XLineAlignment.Near;
                    // Alpha 255 with zero red, green and blue gives fully opaque black.
                    PdfSharp.Drawing.XBrush brush = new PdfSharp.Drawing.XSolidBrush(PdfSharp.Drawing.XColor.FromArgb(255, 0, 0, 0));
                    // The point is the page centre minus half the measured text size, so the text
                    // box is centred on the same pivot the rotation used. For example, a 400 by 30
                    // pt string on a 600 by 800 page starts at (100, 385).
                    graphics2.DrawString(text, font, brush, new PdfSharp.Drawing.XPoint((page2.Width - size2.Width) / 2.0, (page2.Height - size2.Height) / 2.0), format);
                }
                // Saving happens once, after every input and the stamping pass. The path is used
                // exactly as typed, and a failure to write goes to the catch like any other error.
                document.Save(this.textBoxSavepath.Text);
                System.Windows.Forms.MessageBox.Show("PDF files merged successfully.", "Message", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                // Resetting Value before hiding leaves the bar at zero for the next merge, which
                // sets Maximum again but not Value.
                this.progressBar1.Value = 0;
                this.progressBar1.Visible = false;
            }
            catch (Exception exception)
            {
                // Every failure is reported the same way, with the exception's message after a
                // fixed prefix, and the bar is reset and hidden. The partly built document is not
                // used again.
                System.Windows.Forms.MessageBox.Show("Invalid Command! " + exception.Message, "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                this.progressBar1.Value = 0;
                this.progressBar1.Visible = false;
            }
        }

        /// <summary>
        /// Same as MergeAll, but from each PDF it takes only pages R1 to R2, counted from 1 and both
        /// ends included. Images are still added whole.
        /// </summary>
        private void MergeRange()
        {
            try
            {
                this.progressBar1.Visible = true;
                this.progressBar1.Minimum = 0;
                this.progressBar1.Maximum = this.listView1.Items.Count;
                PdfSharp.Pdf.PdfDocument document = new PdfSharp.Pdf.PdfDocument();
                int num = 0;
                foreach (string file in this.files)
                {
                    string lowerPath = null;
                    lowerPath = file.ToLower();
                    if (lowerPath.EndsWith("pdf"))
                    {
                        PdfSharp.Pdf.PdfDocument document2 = PdfSharp.Pdf.IO.PdfReader.Open(file, PdfSharp.Pdf.IO.PdfDocumentOpenMode.Import);
                        document.Info.Title = this.textBoxMTitle.Text;
                        document.Info.Author = this.textBoxMAuthor.Text;
                        document.Info.Subject = this.textBoxMSubject.Text;
                        document.Info.Keywords = this.textBoxMKeywords.Text;
                        document.Info.Creator = "RalvoTec PDF Split & Merge Pro";
                        document.Info.ModificationDate = DateTime.Now;
                        int pageCount = document2.PageCount;
                        // Walks zero-based indexes from R1.Value - 1 up to R2.Value - 1, and the
                        // test below drops those past the end of each source. For example, with
                        // values 2 and 5 on a 3-page PDF, indexes 1 and 2 give pages 2 and 3,
                        // while 3 and 4 are skipped. If the first value exceeds the second, that
                        // PDF adds nothing.
                        for (int i = Convert.ToInt32(this.R1.Value) - 1; i < Convert.ToInt32(this.R2.Value); i++)
                        {
                            // The same bounds apply to every PDF in the list, so shorter files
                            // simply contribute fewer pages.
                            if (i < document2.PageCount)
                            {
                                PdfSharp.Pdf.PdfPage page = document2.Pages[i];
                                document.AddPage(page);
                                // num counts only pages actually added, which keeps the image
                                // branch's Pages[num] lookup on the new page.
                                num++;
                            }
                        }
                        // The bar still steps once for a PDF that contributed no pages.
                        this.progressBar1.Value = this.progressBar1.Value + 1;
                    }
                    else
                    {
                        // Image placement is the same as in MergeAll: the page grows to any
                        // oversized dimension of the image and centres it along the rest.
                        PdfSharp.Pdf.PdfPage page2 = document.AddPage();
                        PdfSharp.Drawing.XGraphics graphics = PdfSharp.Drawing.XGraphics.FromPdfPage(document.Pages[num]);
                        PdfSharp.Drawing.XImage image = PdfSharp.Drawing.XImage.FromFile(file);
                        double width = 0.0;
                        double height = 0.0;
                        width = (image.PixelWidth * 72) / image.HorizontalResolution;
                        height = (image.PixelHeight * 72) / image.VerticalResolution;
                        if ((width > page2.Width) && (height < page2.Height))
                        {
                            page2.Width = width;
                            graphics.DrawImage(image, 0.0, (page2.Height - height) / 2.0);
                        }
                        else if ((height > page2.Height) && (width < page2.Width))
                        {
                            page2.Height = height;
                            graphics.DrawImage(image, (page2.Width - width) / 2.0, 0.0);
                        }
                        else if ((width > page2.Width) && (height > page2.Height))
                        {
                            page2.Width = width;
                            page2.Height = height;
                            graphics.DrawImage(image, 0, 0);
                        }
                        else
                        {
                            graphics.DrawImage(image, (page2.Width - width) / 2.0, (page2.Height - height) / 2.0);
                        }
                        graphics.Dispose();
                        image.Dispose();
                        this.progressBar1.Value = this.progressBar1.Value + 1;
                        num++;
                    }
                }
                string text = "Purchase RalvoTec PDF Split & Merge Pro to remove watermark";
                // The stamping pass repeats MergeAll's steps unchanged: the same angle from the
                // page's diagonal and the same centring on the page centre.
                foreach (PdfSharp.Pdf.PdfPage page2 in document.Pages)
                {
                    PdfSharp.Drawing.XGraphics graphics2 = PdfSharp.Drawing.XGraphics.FromPdfPage(page2, PdfSharp.Drawing.XGraphicsPdfPageOptions.Append);
                    PdfSharp.Drawing.XFont font = new PdfSharp.Drawing.XFont("Georgia", 25.0, PdfSharp.Drawing.XFontStyleEx.Bold);
                    PdfSharp.Drawing.XSize size2 = graphics2.MeasureString(text, font);
                    graphics2.TranslateTransform(page2.Width / 2.0, page2.Height / 2.0);
                    graphics2.RotateTransform((-Math.Atan(page2.Height / page2.Width) * 180.0) / Math.PI);
                    graphics2.TranslateTransform(-page2.Width / 2.0, -page2.Height / 2.0);
                    PdfSharp.Drawing.XStringFormat format = new PdfSharp.Drawing.XStringFormat();
                    format.Alignment = PdfSharp.Drawing.XStringAlignment.Near;
                    format.LineAlignment = PdfSharp.Drawing.XLineAlignment.Near;
                    PdfSharp.Drawing.XBrush brush = new PdfSharp.Drawing.XSolidBrush(PdfSharp.Drawing.XColor.FromArgb(255, 0, 0, 0));
                    graphics2.DrawString(text, font, brush, new PdfSharp.Drawing.XPoint((page2.Width - size2.Width) / 2.0, (page2.Height - size2.Height) / 2.0), format);
                }
                // Saved once, after stamping, to the path typed by the user.
                document.Save(this.textBoxSavepath.Text);
                System.Windows.Forms.MessageBox.Show("PDF files merged successfully.", "Message", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                this.progressBar1.Value = 0;
                this.progressBar1.Visible = false;
            }
            catch (Exception exception)
            {
                System.Windows.Forms.MessageBox.Show("Invalid Command! " + exception.Message, "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                this.progressBar1.Value = 0;
                this.progressBar1.Visible = false;
            }
        }

        /// <summary>
        /// Same as MergeAll, but from each PDF it takes only the odd pages, counted from 1. Images
        /// are still added whole.
        /// </summary>
        private void MergeOdd()
        {
            try
            {
                this.progressBar1.Visible = true;
                this.progressBar1.Minimum = 0;
                this.progressBar1.Maximum = this.listView1.Items.Count;
                PdfSharp.Pdf.PdfDocument document = new PdfSharp.Pdf.PdfDocument();
                int num = 0;
                foreach (string file in this.files)
                {
                    string lowerPath = null;
                    lowerPath = file.ToLower();
                    if (lowerPath.EndsWith("pdf"))
                    {
                        PdfSharp.Pdf.PdfDocument document2 = PdfSharp.Pdf.IO.PdfReader.Open(file, PdfSharp.Pdf.IO.PdfDocumentOpenMode.Import);
                        document.Info.Title = this.textBoxMTitle.Text;
                        document.Info.Author = this.textBoxMAuthor.Text;
                        document.Info.Subject = this.textBoxMSubject.Text;
                        document.Info.Keywords = this.textBoxMKeywords.Text;
                        document.Info.Creator = "RalvoTec PDF Split & Merge Pro";
                        document.Info.ModificationDate = DateTime.Now;
                        int pageCount = document2.PageCount;
                        // Stepping by two from index 0 takes page numbers 1, 3, 5 and so on. A
                        // 5-page source gives pages 1, 3 and 5, a 1-page source gives page 1, and
                        // a source with no pages gives none.
                        for (int i = 0; i < pageCount; i += 2)
                        {
                            PdfSharp.Pdf.PdfPage page = document2.Pages[i];
                            document.AddPage(page);
                            // num counts every imported page, so the next image page is found at
                            // Pages[num].
                            num++;
                        }
                        this.progressBar1.Value = this.progressBar1.Value + 1;
                    }
                    else
                    {
                        // Images are placed exactly as in MergeAll, one new page each.
                        PdfSharp.Pdf.PdfPage page2 = document.AddPage();
                        PdfSharp.Drawing.XGraphics graphics = PdfSharp.Drawing.XGraphics.FromPdfPage(document.Pages[num]);
                        PdfSharp.Drawing.XImage image = PdfSharp.Drawing.XImage.FromFile(file);
                        double width = 0.0;
                        double height = 0.0;
                        width = (image.PixelWidth * 72) / image.HorizontalResolution;
                        height = (image.PixelHeight * 72) / image.VerticalResolution;
                        if ((width > page2.Width) && (height < page2.Height))
                        {
                            page2.Width = width;
                            graphics.DrawImage(image, 0.0, (page2.Height - height) / 2.0);
                        }
                        else if ((height > page2.Height) && (width < page2.Width))
                        {
                            page2.Height = height;
                            graphics.DrawImage(image, (page2.Width - width) / 2.0, 0.0);
                        }
                        else if ((width > page2.Width) && (height > page2.Height))
                        {
                            page2.Width = width;
                            page2.Height = height;
                            graphics.DrawImage(image, 0, 0);
                        }
                        else
                        {
                            graphics.DrawImage(image, (page2.Width - width) / 2.0, (page2.Height - height) / 2.0);
                        }
                        graphics.Dispose();
                        image.Dispose();
                        this.progressBar1.Value = this.progressBar1.Value + 1;
                        num++;
                    }
                }
                string text = "Purchase RalvoTec PDF Split & Merge Pro to remove watermark";
                // Same stamping as MergeAll, applied to every page of the finished document.
                foreach (PdfSharp.Pdf.PdfPage page2 in document.Pages)
                {
                    PdfSharp.Drawing.XGraphics graphics2 = PdfSharp.Drawing.XGraphics.FromPdfPage(page2, PdfSharp.Drawing.XGraphicsPdfPageOptions.Append);
                    PdfSharp.Drawing.XFont font = new PdfSharp.Drawing.XFont("Georgia", 25.0, PdfSharp.Drawing.XFontStyleEx.Bold);
                    PdfSharp.Drawing.XSize size2 = graphics2.MeasureString(text, font);
                    graphics2.TranslateTransform(page2.Width / 2.0, page2.Height / 2.0);
                    graphics2.RotateTransform((-Math.Atan(page2.Height / page2.Width) * 180.0) / Math.PI);
                    graphics2.TranslateTransform(-page2.Width / 2.0, -page2.Height / 2.0);
                    PdfSharp.Drawing.XStringFormat format = new PdfSharp.Drawing.XStringFormat();
                    format.Alignment = PdfSharp.Drawing.XStringAlignment.Near;
                    format.LineAlignment = PdfSharp.Drawing.XLineAlignment.Near;
                    PdfSharp.Drawing.XBrush brush = new PdfSharp.Drawing.XSolidBrush(PdfSharp.Drawing.XColor.FromArgb(255, 0, 0, 0));
                    graphics2.DrawString(text, font, brush, new PdfSharp.Drawing.XPoint((page2.Width - size2.Width) / 2.0, (page2.Height - size2.Height) / 2.0), format);
                }
                document.Save(this.textBoxSavepath.Text);
                System.Windows.Forms.MessageBox.Show("PDF files merged successfully.", "Message", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                this.progressBar1.Value = 0;
                this.progressBar1.Visible = false;
            }
            catch (Exception exception)
            {
                System.Windows.Forms.MessageBox.Show("Invalid Command! " + exception.Message, "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                this.progressBar1.Value = 0;
                this.progressBar1.Visible = false;
            }
        }

        /// <summary>
        /// Same as MergeAll, but from each PDF it takes only the even pages, counted from 1. Images
        /// are still added whole.
        /// </summary>
        private void MergeEven()
        {
            try
            {
                progressBar1.Visible = true;
                this.progressBar1.Minimum = 0;
                this.progressBar1.Maximum = this.listView1.Items.Count;
                PdfDocument pdf = new PdfDocument();
                // pos plays the role of num in MergeAll: it counts the pages added so far, so
                // pdf.Pages[pos] is the page just created in the image branch.
                int pos = 0;
                foreach (String file in files)
                {
                    String lowerPath = null;
                    lowerPath = file.ToLower();
                    if (lowerPath.EndsWith("pdf"))
                    {
                        PdfDocument pdf1 = PdfReader.Open(file, PdfDocumentOpenMode.Import);
                        pdf.Info.Title = textBoxMTitle.Text;
                        pdf.Info.Author = textBoxMAuthor.Text;
                        pdf.Info.Subject = textBoxMSubject.Text;
                        pdf.Info.Keywords = textBoxMKeywords.Text;
                        pdf.Info.Creator = "RalvoTec PDF Split & Merge Pro";
                        pdf.Info.ModificationDate = DateTime.Now;
                        int count1 = pdf1.PageCount;
                        // Starting at index 1 and stepping by two takes page numbers 2, 4, 6 and
                        // so on. A 5-page source gives pages 2 and 4, and a single-page source
                        // gives nothing.
                        for (int i = 1; i < count1; i += 2)
                        {
                            PdfPage oldpage1 = pdf1.Pages[i];
                            pdf.AddPage(oldpage1);
                            pos++;
                        }
                        progressBar1.Value = progressBar1.Value + 1;
                    }
                    else
                    {
                        PdfPage newPage = pdf.AddPage();
                        XGraphics gfx1 = XGraphics.FromPdfPage(pdf.Pages[pos]);
                        XImage image1 = XImage.FromFile(file);
                        double iwidth1 = 0;
                        double iheight1 = 0;
                        // Converts pixels to points at 72 points per inch, e.g. 1200 px at 300 dpi
                        // gives 288 pt. Each size is divided by the resolution along it.
                        iwidth1 = (image1.PixelWidth * 72) / image1.HorizontalResolution;
                        iheight1 = (image1.PixelHeight * 72) / image1.VerticalResolution;
                        // Page sizing matches MergeAll. For example, an image that is 700 pt both
                        // ways on a 600 by 800 page is only wider, so the page becomes 700 wide
                        // and the image sits at (0, 50).
                        if (iwidth1 > newPage.Width && iheight1 < newPage.Height)
                        {
                            newPage.Width = iwidth1;
                            gfx1.DrawImage(image1, 0, (newPage.Height - iheight1) / 2);
                        }
                        else if (iheight1 > newPage.Height && iwidth1 < newPage.Width)
                        {
                            newPage.Height = iheight1;
                            gfx1.DrawImage(image1, (newPage.Width - iwidth1) / 2, 0);
                        }
                        else if (iwidth1 > newPage.Width && iheight1 > newPage.Height)
                        {
                            newPage.Width = iwidth1;
                            newPage.Height = iheight1;
                            gfx1.DrawImage(image1, 0, 0);
                        }
                        else
                        {
                            gfx1.DrawImage(image1, (newPage.Width - iwidth1) / 2, ((newPage.Height - iheight1) / 2));
                        }
                        gfx1.Dispose();
                        image1.Dispose();
                        progressBar1.Value = progressBar1.Value + 1;
                        pos++;
                    }
                }
                String text1 = "Purchase RalvoTec PDF Split & Merge Pro to remove watermark";
                // The stamping loop repeats MergeAll's; see there for the angle and the centring
                // arithmetic.
                foreach (PdfPage page in pdf.Pages)
                {
                    XGraphics gfx = XGraphics.FromPdfPage(page, XGraphicsPdfPageOptions.Append);
                    XFont font = new XFont("Georgia", 25, XFontStyleEx.Bold);
                    XSize textsize = gfx.MeasureString(text1, font);
                    gfx.TranslateTransform(page.Width / 2, page.Height / 2);
                    gfx.RotateTransform(-Math.Atan(page.Height / page.Width) * 180 / Math.PI);
                    gfx.TranslateTransform(-page.Width / 2, -page.Height / 2);
                    XStringFormat textformat = new XStringFormat();
                    textformat.Alignment = XStringAlignment.Near;
                    textformat.LineAlignment = XLineAlignment.Near;
                    XBrush textbrush = new XSolidBrush(XColor.FromArgb(255, 0, 0, 0));
                    gfx.DrawString(text1, font, textbrush, new XPoint((page.Width - textsize.Width) / 2, (page.Height - textsize.Height) / 2), textformat);
                }
                pdf.Save(textBoxSavepath.Text);
                // MessageBoxIcon.Information and Warning have the same values as the Asterisk and
                // Exclamation used by the first three methods, so the dialogs look alike.
                MessageBox.Show("PDF files merged successfully.", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
                progressBar1.Value = 0;
                progressBar1.Visible = false;
            }
            catch (Exception ed)
            {
                MessageBox.Show("Invalid Command! " + ed.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                progressBar1.Value = 0;
                progressBar1.Visible = false;

            }
        }

        /// <summary>
        /// Same as MergeAll, but each PDF's pages come from a comma-separated spec of single page
        /// numbers and from-to ranges, counted from 1 with both ends included. Images are still
        /// added whole.
        /// </summary>
        private void MergeCustom()
        {
            try
            {
                progressBar1.Visible = true;
                this.progressBar1.Minimum = 0;
                this.progressBar1.Maximum = this.listView1.Items.Count; 
                PdfDocument pdf = new PdfDocument();
                int pos = 0;
                // lop is the list view row for the current entry of files. Both branches advance
                // it, so row k supplies the spec for file k.
                int lop = 0;
                foreach (String file in files)
                {
                    string[] a1;
                    // The spec is chosen per file: the row's own text if it is not empty, else the
                    // shared textBoxCustom text, else "1-" followed by the text of the row's third
                    // column (SubItems index 2). It is worked out for image rows too, though only
                    // the PDF branch reads it.
                    if (listView1.Items[lop].Text != "")
                    {
                        a1 = listView1.Items[lop].Text.Split(',');
                    }
                    else
                        if (textBoxCustom.Text != "")
                        {
                            a1 = textBoxCustom.Text.Split(',');
                        }
                        else
                        {
                            a1 = ("1-" + listView1.Items[lop].SubItems[2].Text).Split(',');
                        }
                    String lowerPath = null;
                    lowerPath = file.ToLower();
                    if (lowerPath.EndsWith("pdf"))
                    {
                        PdfDocument pdf1 = PdfReader.Open(file, PdfDocumentOpenMode.Import);
                        pdf.Info.Title = textBoxMTitle.Text;
                        pdf.Info.Author = textBoxMAuthor.Text;
                        pdf.Info.Subject = textBoxMSubject.Text;
                        pdf.Info.Keywords = textBoxMKeywords.Text;
                        pdf.Info.Creator = "RalvoTec PDF Split & Merge Pro";
                        pdf.Info.ModificationDate = DateTime.Now;
                        int count1 = pdf1.PageCount;
                        // Parts are used in the order written, so "5,1-2" adds page 5 before pages
                        // 1 and 2.
                        for (int i = 0; i <= a1.GetUpperBound(0); i++)
                        {
                            string[] a2 = null;
                            // A part with a dash is a range, and only the first two pieces of its
                            // split are read. Numbers go through Convert.ToInt32, which accepts
                            // surrounding spaces, so "1-3, 5" works, while a part such as "a-3"
                            // throws FormatException into the catch.
                            if (a1[i].Contains("-"))
                            {
                                a2 = a1[i].Split('-');
                                // The end value is converted again on every pass, and pages past
                                // the source's last page are skipped. For example, "2-9" on a
                                // 4-page PDF adds pages 2, 3 and 4, and a reversed range such as
                                // "5-3" adds nothing.
                                for (int a = System.Convert.ToInt32(a2[0]); a <= System.Convert.ToInt32(a2[1]); a++)
                                {
                                    if (a <= pdf1.PageCount)
                                    {
                                        PdfPage oldpage1 = pdf1.Pages[a - 1];
                                        pdf.AddPage(oldpage1);
                                        pos++;
                                    }
                                }
                            }
                            else
                            {
                                // A single number beyond the page count is ignored. For example,
                                // "7" on a 4-page PDF adds nothing.
                                if (System.Convert.ToInt32(a1[i]) <= pdf1.PageCount)
                                {
                                    PdfPage oldpage1 = pdf1.Pages[System.Convert.ToInt32(a1[i]) - 1];
                                    pdf.AddPage(oldpage1);
                                    pos++;
                                }
                            }
                        }
                        // Advanced inside each branch rather than after the if, so each file moves
                        // it exactly once.
                        lop++;
                        progressBar1.Value = progressBar1.Value + 1;
                    }
                    else
                    {
                        PdfPage newPage = pdf.AddPage();
                        // pos counts the pages added across both branches, so pdf.Pages[pos] is
                        // the page AddPage just created.
                        XGraphics gfx1 = XGraphics.FromPdfPage(pdf.Pages[pos]);
                        XImage image1 = XImage.FromFile(file);
                        double iwidth1 = 0;
                        double iheight1 = 0;
                        iwidth1 = (image1.PixelWidth * 72) / image1.HorizontalResolution;
                        iheight1 = (image1.PixelHeight * 72) / image1.VerticalResolution;
                        if (iwidth1 > newPage.Width && iheight1 < newPage.Height)
                        {
                            newPage.Width = iwidth1;
                            gfx1.DrawImage(image1, 0, (newPage.Height - iheight1) / 2);
                        }
                        else if (iheight1 > newPage.Height && iwidth1 < newPage.Width)
                        {
                            newPage.Height = iheight1;
                            gfx1.DrawImage(image1, (newPage.Width - iwidth1) / 2, 0);
                        }
                        else if (iwidth1 > newPage.Width && iheight1 > newPage.Height)
                        {
                            newPage.Width = iwidth1;
                            newPage.Height = iheight1;
                            gfx1.DrawImage(image1, 0, 0);
                        }
                        else
                        {
                            gfx1.DrawImage(image1, (newPage.Width - iwidth1) / 2, ((newPage.Height - iheight1) / 2));
                        }
                        gfx1.Dispose();
                        image1.Dispose();
                        lop++;
                        progressBar1.Value = progressBar1.Value + 1;
                        pos++;
                    }
                }
                String text1 = "Purchase RalvoTec PDF Split & Merge Pro to remove watermark";
                // Same stamping pass as MergeAll, over every page, whichever spec produced it.
                foreach (PdfPage page in pdf.Pages)
                {
                    XGraphics gfx = XGraphics.FromPdfPage(page, XGraphicsPdfPageOptions.Append);
                    XFont font = new XFont("Georgia", 25, XFontStyleEx.Bold);
                    XSize textsize = gfx.MeasureString(text1, font);
                    gfx.TranslateTransform(page.Width / 2, page.Height / 2);
                    gfx.RotateTransform(-Math.Atan(page.Height / page.Width) * 180 / Math.PI);
                    gfx.TranslateTransform(-page.Width / 2, -page.Height / 2);
                    XStringFormat textformat = new XStringFormat();
                    textformat.Alignment = XStringAlignment.Near;
                    textformat.LineAlignment = XLineAlignment.Near;
                    XBrush textbrush = new XSolidBrush(XColor.FromArgb(255, 0, 0, 0));
                    gfx.DrawString(text1, font, textbrush, new XPoint((page.Width - textsize.Width) / 2, (page.Height - textsize.Height) / 2), textformat);
                }
                // Nothing is written until every spec has been parsed, so a bad spec on the last
                // row still prevents the save.
                pdf.Save(textBoxSavepath.Text);
                MessageBox.Show("PDF files merged successfully.", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
                progressBar1.Value = 0;
                progressBar1.Visible = false;
            }
            catch (Exception ed)
            {
                MessageBox.Show("Invalid Command! " + ed.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                progressBar1.Value = 0;
                progressBar1.Visible = false;

            }
        }

        /// <summary>
        /// Same as MergeAll, but from each PDF it takes only the odd pages, counted from 1, between
        /// OR1.Value and OR2.Value, both ends included. Images are still added whole.
        /// </summary>
        private void MergeOddInRange()
        {
            try
            {
                progressBar1.Visible = true;
                this.progressBar1.Minimum = 0;
                this.progressBar1.Maximum = this.listView1.Items.Count;
                PdfDocument pdf = new PdfDocument();
                int pos = 0;
                foreach (String file in files)
                {
                    String lowerPath = null;
                    lowerPath = file.ToLower();
                    if (lowerPath.EndsWith("pdf"))
                    {
                        PdfDocument pdf1 = PdfReader.Open(file, PdfDocumentOpenMode.Import);
                        pdf.Info.Title = textBoxMTitle.Text;
                        pdf.Info.Author = textBoxMAuthor.Text;
                        pdf.Info.Subject = textBoxMSubject.Text;
                        pdf.Info.Keywords = textBoxMKeywords.Text;
                        pdf.Info.Creator = "RalvoTec PDF Split & Merge Pro";
                        pdf.Info.ModificationDate = DateTime.Now;
                        // Index i is the page number minus 1, so an even index is an odd page.
                        // With values 2 and 7 on a 10-page source, indexes 1 to 6 are walked and
                        // 2, 4 and 6 pass, giving pages 3, 5 and 7. On a 4-page source only index
                        // 2 is in range, giving page 3 alone.
                        for (int i = System.Convert.ToInt32(OR1.Value) - 1; i < System.Convert.ToInt32(OR2.Value); i++)
                        {
                            if (i % 2 == 0)
                            {
                                if (i < pdf1.PageCount)
                                {
                                    PdfPage oldpage1 = pdf1.Pages[i];
                                    pdf.AddPage(oldpage1);
                                    // pos counts only pages that passed both tests, keeping the
                                    // image lookup below on the new page.
                                    pos++;
                                }
                            }
                        }
                        progressBar1.Value = progressBar1.Value + 1;
                    }
                    else
                    {
                        PdfPage newPage = pdf.AddPage();
                        // Image placement is the same as in MergeAll, and the range does not apply
                        // to images.
                        XGraphics gfx1 = XGraphics.FromPdfPage(pdf.Pages[pos]);
                        XImage image1 = XImage.FromFile(file);
                        double iwidth1 = 0;
                        double iheight1 = 0;
                        iwidth1 = (image1.PixelWidth * 72) / image1.HorizontalResolution;
                        iheight1 = (image1.PixelHeight * 72) / image1.VerticalResolution;
                        if (iwidth1 > newPage.Width && iheight1 < newPage.Height)
                        {
                            newPage.Width = iwidth1;
                            gfx1.DrawImage(image1, 0, (newPage.Height - iheight1) / 2);
                        }
                        else if (iheight1 > newPage.Height && iwidth1 < newPage.Width)
                        {
                            newPage.Height = iheight1;
                            gfx1.DrawImage(image1, (newPage.Width - iwidth1) / 2, 0);
                        }
                        else if (iwidth1 > newPage.Width && iheight1 > newPage.Height)
                        {
                            newPage.Width = iwidth1;
                            newPage.Height = iheight1;
                            gfx1.DrawImage(image1, 0, 0);
                        }
                        else
                        {
                            gfx1.DrawImage(image1, (newPage.Width - iwidth1) / 2, ((newPage.Height - iheight1) / 2));
                        }
                        gfx1.Dispose();
                        image1.Dispose();
                        progressBar1.Value = progressBar1.Value + 1;
                        pos++;
                    }
                }
                String text1 = "Purchase RalvoTec PDF Split & Merge Pro to remove watermark";
                // Same stamping as MergeAll over every page of the finished document.
                foreach (PdfPage page in pdf.Pages)
                {
                    XGraphics gfx = XGraphics.FromPdfPage(page, XGraphicsPdfPageOptions.Append);
                    XFont font = new XFont("Georgia", 25, XFontStyleEx.Bold);
                    XSize textsize = gfx.MeasureString(text1, font);
                    gfx.TranslateTransform(page.Width / 2, page.Height / 2);
                    gfx.RotateTransform(-Math.Atan(page.Height / page.Width) * 180 / Math.PI);
                    gfx.TranslateTransform(-page.Width / 2, -page.Height / 2);
                    XStringFormat textformat = new XStringFormat();
                    textformat.Alignment = XStringAlignment.Near;
                    textformat.LineAlignment = XLineAlignment.Near;
                    XBrush textbrush = new XSolidBrush(XColor.FromArgb(255, 0, 0, 0));
                    gfx.DrawString(text1, font, textbrush, new XPoint((page.Width - textsize.Width) / 2, (page.Height - textsize.Height) / 2), textformat);
                }
                pdf.Save(textBoxSavepath.Text);
                MessageBox.Show("PDF files merged successfully.", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
                progressBar1.Value = 0;
                progressBar1.Visible = false;
            }
            catch (Exception ed)
            {
                MessageBox.Show("Invalid Command! " + ed.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                progressBar1.Value = 0;
                progressBar1.Visible = false;

            }
        }

        /// <summary>
        /// Same as MergeAll, but from each PDF it takes only the even pages, counted from 1,
        /// between ER1.Value and ER2.Value, both ends included. Images are still added whole.
        /// </summary>
        private void MergeEvenInRange()
        {
            try
            {
                progressBar1.Visible = true;
                this.progressBar1.Minimum = 0;
                this.progressBar1.Maximum = this.listView1.Items.Count;
                PdfDocument pdf = new PdfDocument();
                int pos = 0;
                foreach (String file in files)
                {
                    String lowerPath = null;
                    lowerPath = file.ToLower();
                    if (lowerPath.EndsWith("pdf"))
                    {
                        PdfDocument pdf1 = PdfReader.Open(file, PdfDocumentOpenMode.Import);
                        pdf.Info.Title = textBoxMTitle.Text;
                        pdf.Info.Author = textBoxMAuthor.Text;
                        pdf.Info.Subject = textBoxMSubject.Text;
                        pdf.Info.Keywords = textBoxMKeywords.Text;
                        pdf.Info.Creator = "RalvoTec PDF Split & Merge Pro";
                        pdf.Info.ModificationDate = DateTime.Now;
                        // An odd index is an even page number. With values 2 and 7, indexes 1 to 6
                        // are walked and 1, 3 and 5 pass, giving pages 2, 4 and 6 when the source
                        // is long enough. A 3-page source gives page 2 only.
                        for (int i = System.Convert.ToInt32(ER1.Value) - 1; i < System.Convert.ToInt32(ER2.Value); i++)
                        {
                            if (i % 2 != 0)
                            {
                                if (i < pdf1.PageCount)
                                {
                                    PdfPage oldpage1 = pdf1.Pages[i];
                                    pdf.AddPage(oldpage1);
                                    // pos counts only pages that passed both tests, keeping the
                                    // image lookup below on the new page.
                                    pos++;
                                }
                            }
                        }
                        progressBar1.Value = progressBar1.Value + 1;
                    }
                    else
                    {
                        PdfPage newPage = pdf.AddPage();
                        // Image placement is the same as in MergeAll, and the range does not apply
                        // to images.
                        XGraphics gfx1 = XGraphics.FromPdfPage(pdf.Pages[pos]);
                        XImage image1 = XImage.FromFile(file);
                        double iwidth1 = 0;
                        double iheight1 = 0;
                        iwidth1 = (image1.PixelWidth * 72) / image1.HorizontalResolution;
                        iheight1 = (image1.PixelHeight * 72) / image1.VerticalResolution;
                        if (iwidth1 > newPage.Width && iheight1 < newPage.Height)
                        {
                            newPage.Width = iwidth1;
                            gfx1.DrawImage(image1, 0, (newPage.Height - iheight1) / 2);
                        }
                        else if (iheight1 > newPage.Height && iwidth1 < newPage.Width)
                        {
                            newPage.Height = iheight1;
                            gfx1.DrawImage(image1, (newPage.Width - iwidth1) / 2, 0);
                        }
                        else if (iwidth1 > newPage.Width && iheight1 > newPage.Height)
                        {
                            newPage.Width = iwidth1;
                            newPage.Height = iheight1;
                            gfx1.DrawImage(image1, 0, 0);
                        }
                        else
                        {
                            gfx1.DrawImage(image1, (newPage.Width - iwidth1) / 2, ((newPage.Height - iheight1) / 2));
                        }
                        gfx1.Dispose();
                        image1.Dispose();
                        progressBar1.Value = progressBar1.Value + 1;
                        pos++;
                    }
                }
                String text1 = "Purchase RalvoTec PDF Split & Merge Pro to remove watermark";
                // Same stamping as MergeAll, drawn over each page after every input is in place.
                foreach (PdfPage page in pdf.Pages)
                {
                    XGraphics gfx = XGraphics.FromPdfPage(page, XGraphicsPdfPageOptions.Append);
                    XFont font = new XFont("Georgia", 25, XFontStyleEx.Bold);
                    XSize textsize = gfx.MeasureString(text1, font);
                    gfx.TranslateTransform(page.Width / 2, page.Height / 2);
                    gfx.RotateTransform(-Math.Atan(page.Height / page.Width) * 180 / Math.PI);
                    gfx.TranslateTransform(-page.Width / 2, -page.Height / 2);
                    XStringFormat textformat = new XStringFormat();
                    textformat.Alignment = XStringAlignment.Near;
                    textformat.LineAlignment = XLineAlignment.Near;
                    XBrush textbrush = new XSolidBrush(XColor.FromArgb(255, 0, 0, 0));
                    gfx.DrawString(text1, font, textbrush, new XPoint((page.Width - textsize.Width) / 2, (page.Height - textsize.Height) / 2), textformat);
                }
                pdf.Save(textBoxSavepath.Text);
                MessageBox.Show("PDF files merged successfully.", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
                progressBar1.Value = 0;
                progressBar1.Visible = false;
            }
            catch (Exception ed)
            {
                // As in the other variants, any failure shows its message and resets the bar, and
                // nothing reaches Save.
                MessageBox.Show("Invalid Command! " + ed.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                progressBar1.Value = 0;
                progressBar1.Visible = false;

            }
        }
    }
}
