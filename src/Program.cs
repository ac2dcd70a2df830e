namespace PDFSMPro
{
    using System;
    using System.Windows.Forms;

    internal static class Program
    {
        /// <summary>
        /// The main entry point. A folder or PDF path given on the command line is handed to the
        /// form, whose Load lists the PDFs of that folder.
        /// </summary>
        [STAThread]
        private static void Main(string[] args)
        {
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
