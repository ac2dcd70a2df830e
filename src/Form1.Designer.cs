namespace PDFSMPro
{
    partial class Form1
    {
        private System.Windows.Forms.ListView listView1;
        private System.Windows.Forms.TextBox textBoxMSubject;
        private System.Windows.Forms.TextBox textBoxMKeywords;
        private System.Windows.Forms.TextBox textBoxMAuthor;
        private System.Windows.Forms.TextBox textBoxMTitle;
        private System.Windows.Forms.TextBox textBoxSavepath;
        private System.Windows.Forms.NumericUpDown OR2;
        private System.Windows.Forms.NumericUpDown OR1;
        private System.Windows.Forms.NumericUpDown ER2;
        private System.Windows.Forms.NumericUpDown ER1;
        private System.Windows.Forms.NumericUpDown PR;
        private System.Windows.Forms.NumericUpDown R2;
        private System.Windows.Forms.NumericUpDown R1;
        private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.CheckBox checkBox3;
        private System.Windows.Forms.CheckBox checkBoxMeta;
    }
}
