namespace PDFSMPro
{
    using System;
    using System.Windows.Forms;
    using PdfSharp.Fonts;
    using PdfSharp.Snippets.Font;

    public static class Program
    {
        /// <summary>
        /// Lets PDFsharp find a font for the watermark: the Windows fonts under Windows, else the
        /// fail-safe resolver that the package ships. PDFsharp takes the resolver once only.
        /// </summary>
        public static void SetUpFonts()
        {
            if (GlobalFontSettings.FallbackFontResolver == null)
            {
                GlobalFontSettings.UseWindowsFontsUnderWindows = true;
                GlobalFontSettings.FallbackFontResolver = new FailsafeFontResolver();
            }
        }

        /// <summary>
        /// The main entry point. A folder or PDF path given on the command line is handed to the
        /// form, whose Load lists the PDFs of that folder.
        /// </summary>
        [STAThread]
        private static void Main(string[] args)
        {
            Program.SetUpFonts();
            System.Windows.Forms.Application.EnableVisualStyles();
            System.Windows.Forms.Application.SetCompatibleTextRenderingDefault(false);
            Form1 form = new Form1();
            if (args.Length > 0)
            {
                form.PDFFilePath = args[0];
            }
            System.Windows.Forms.Application.Run(form);
        }
    }
}
