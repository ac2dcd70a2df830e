/*
 * Runs a three-step wizard for PDF jobs. Back and Next move between groupBox1, groupBox2 and
 * groupBox3, and Start turns the file list into two parallel string arrays and dispatches to one
 * operation method. The field nextCount holds the current step, and both navigation handlers read
 * and change it, so the visible panel always follows its value. The operation radio handlers
 * relabel one shared set of page-selection radios, so the same controls serve merge, split and
 * remove. Two helpers encrypt and decrypt strings with Triple DES, using a key derived from a
 * stored string and a fixed vector.
 */
namespace PDFSMPro
{
    using System;
    using System.Diagnostics;
    using System.Drawing;
    using System.Windows.Forms;
    using System.Text;
    using System.Security.Cryptography;
    using PdfSharp;
    using PdfSharp.Drawing;
    using PdfSharp.Drawing.Layout;
    using PdfSharp.Pdf;
    using PdfSharp.Pdf.IO;

    public partial class Form1 : System.Windows.Forms.Form
    {
        // Fields
        public System.Drawing.Point mousePoint;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Button buttonBack;
        private System.Windows.Forms.Button buttonNext;
        private System.Windows.Forms.Button buttonExit;
        private System.Windows.Forms.RadioButton radioRemove;
        private System.Windows.Forms.RadioButton radioSplit;
        private System.Windows.Forms.RadioButton radioMerge;
        private System.Windows.Forms.Button BtnRemoveAll;
        private System.Windows.Forms.Button buttonDown;
        private System.Windows.Forms.Button buttonUp;
        private System.Windows.Forms.Button BtnRemove;
        private System.Windows.Forms.ListView listView1;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.Button buttonAddFolder;
        private System.Windows.Forms.Button buttonAddFiles;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox textBoxMSubject;
        private System.Windows.Forms.TextBox textBoxMKeywords;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox textBoxMAuthor;
        private System.Windows.Forms.TextBox textBoxMTitle;
        private System.Windows.Forms.Button buttonStart;
        private System.Windows.Forms.GroupBox groupBox6;
        private System.Windows.Forms.RadioButton RBPrange;
        private System.Windows.Forms.RadioButton RBPall;
        private System.Windows.Forms.TextBox textBoxCustom;
        private System.Windows.Forms.RadioButton RBcustom;
        private System.Windows.Forms.RadioButton RBeven;
        private System.Windows.Forms.RadioButton RBodd;
        private System.Windows.Forms.TextBox textBoxSavepath;
        private System.Windows.Forms.Button buttonSaveBrowse;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.CheckBox checkBox2;
        private System.Windows.Forms.CheckBox checkBox1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.NumericUpDown OR2;
        private System.Windows.Forms.NumericUpDown OR1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.NumericUpDown ER2;
        private System.Windows.Forms.NumericUpDown ER1;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.NumericUpDown PR;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.NumericUpDown AR;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.NumericUpDown R2;
        private System.Windows.Forms.NumericUpDown R1;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.CheckBox checkBox3;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.RadioButton radioAppend;
        private System.Windows.Forms.GroupBox groupBoxFix;
        private System.Windows.Forms.Button buttonBrowseFix;
        private System.Windows.Forms.TextBox textBoxFix;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.RadioButton radioPrefix;
        private System.Windows.Forms.RadioButton radioPostfix;
        private System.Windows.Forms.OpenFileDialog openFileDialog2;
        private System.Windows.Forms.Button buttonView;
        private System.Windows.Forms.RadioButton radioAppendImage;
        private System.Windows.Forms.GroupBox groupBoxAppendImg;
        private System.Windows.Forms.RadioButton radioPrependImg;
        private System.Windows.Forms.RadioButton radioAppendImg;
        private System.Windows.Forms.Button buttonImgBrowse;
        private System.Windows.Forms.TextBox textBoxImg;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.OpenFileDialog openFileDialog3;
        private System.Windows.Forms.ColumnHeader columnHeader5;
        private System.Windows.Forms.CheckBox checkBoxIncludeImg;
        private System.Windows.Forms.PictureBox pictureBoxMerge;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.PictureBox pictureBoxSplit;
        private System.Windows.Forms.PictureBox pictureBoxRemove;
        private System.Windows.Forms.PictureBox pictureBoxAppPDF;
        private System.Windows.Forms.PictureBox pictureBoxAppImg;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.CheckBox checkBoxMeta;
        private System.Windows.Forms.Button buttonHelp;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem openToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem removeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem moveUpToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem moveDownToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem setPageRangeToolStripMenuItem;
        /// <summary>
        /// Initialization vector shared by Eecrypts and Decrypts. Both must set the same eight
        /// bytes, which is the 64-bit Triple DES block size, or a decrypt will not reverse the
        /// encrypt.
        /// </summary>
        private byte[] lbtVector = new byte[] { 0, 0, 0, 0, 0, 0, 0, 0 };
        /// <summary>
        /// Never used directly as key material: its ASCII bytes are hashed with MD5, and the
        /// 16-byte digest becomes the Triple DES key in both helpers.
        /// </summary>
        private string lscryptoKey = "CRYPTO_KEY_PLACEHOLDER";
        public string PDFFilePath = "";
        /// <summary>
        /// Wizard step: 0 shows groupBox1, 1 shows groupBox2 and 2 shows groupBox3. Next adds one
        /// before validating and takes it back if a check fails; Back subtracts one.
        /// </summary>
        public int nextCount = 0;
        /// <summary>
        /// Null until Start is first clicked. Start then fills it from the list view's fifth
        /// column, in row order, alongside PwdArr.
        /// </summary>
        public string[] files = null;
        /// <summary>
        /// Filled by buttonStart_Click from each row's first column, in the same row order as
        /// files, so a position in one array refers to the same row in the other.
        /// </summary>
        public string[] PwdArr = null;
        private System.ComponentModel.IContainer components = null;

        // Methods
        public Form1()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Encodes the input as ASCII, so any non-ASCII character becomes '?'. It encrypts with the
        /// provider's default CBC mode and PKCS7 padding and returns Base64. For example, a
        /// 5-character input pads to one 8-byte block and yields 12 Base64 characters. An
        /// 8-character input gains a whole padding block, giving 16 bytes and 24 characters.
        /// </summary>
        public string Eecrypts(string sInputVal)
        {
            TripleDESCryptoServiceProvider provider = new TripleDESCryptoServiceProvider();
            MD5CryptoServiceProvider provider2 = new MD5CryptoServiceProvider();
            byte[] bytes = Encoding.ASCII.GetBytes(sInputVal);
            // The key is rebuilt from the hash on every call and is not cached. Decrypts repeats
            // the same derivation, which is what lets it reverse this output.
            provider.Key = provider2.ComputeHash(Encoding.ASCII.GetBytes(this.lscryptoKey));
            provider.IV = this.lbtVector;
            return Convert.ToBase64String(provider.CreateEncryptor().TransformFinalBlock(bytes, 0, bytes.Length));
        }

        /// <summary>
        /// Reverses Eecrypts: it decodes the Base64, decrypts with the same MD5-derived key and
        /// vector, and reads the result as ASCII. Input that is not valid Base64 makes
        /// Convert.FromBase64String throw a FormatException. Ciphertext made with another key
        /// usually fails the padding check and throws a CryptographicException.
        /// </summary>
        public string Decrypts(string oQueryString)
        {
            TripleDESCryptoServiceProvider provider = new TripleDESCryptoServiceProvider();
            MD5CryptoServiceProvider provider2 = new MD5CryptoServiceProvider();
            byte[] buffer = Convert.FromBase64String(oQueryString);
            provider.Key = provider2.ComputeHash(Encoding.ASCII.GetBytes(this.lscryptoKey));
            provider.IV = this.lbtVector;
            return Encoding.ASCII.GetString(provider.CreateDecryptor().TransformFinalBlock(buffer, 0, buffer.Length));
        }

        private void buttonNext_Click(object sender, System.EventArgs e)
        {
            // Looks for a row that has a first-column value and whose fourth column reads PDF,
            // compared in upper case. On the first such row it forces the custom page option with
            // an empty, disabled text box and stops scanning.
            for (int i = 0; i < this.listView1.Items.Count; i++)
            {
                if ((this.listView1.Items[i].Text != "") && (this.listView1.Items[i].SubItems[3].Text.ToUpper() == "PDF"))
                {
                    this.RBcustom.Checked = true;
                    this.textBoxCustom.Text = "";
                    this.textBoxCustom.Enabled = false;
                    break;
                }
                // Runs for each row scanned before a match, so the text box ends up enabled only
                // when no row matches. With an empty list the loop body never runs, and the text
                // box keeps its previous state.
                this.textBoxCustom.Enabled = true;
            }
            // The step is raised before validation, so each rejection below must decrement it
            // again to keep the wizard on step 1.
            this.nextCount++;
            this.buttonBack.Enabled = true;
            // Step 1 only swaps panels. Step 2 validates the file list before showing groupBox3.
            // Other values change no panels, and they cannot arise from Next because Next is
            // disabled on step 2.
            if (this.nextCount != 1)
            {
                if (this.nextCount == 2)
                {
                    // An empty list is refused, and the user stays on step 1.
                    if (this.listView1.Items.Count < 1)
                    {
                        System.Windows.Forms.MessageBox.Show("Please add file(s) to process.", "Alert!", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                        this.nextCount--;
                    }
                    else if (this.listView1.Items.Count > 10)
                    {
                        // Refuses more than ten rows. For example, 11 listed files leave nextCount
                        // back at 1.
                        System.Windows.Forms.MessageBox.Show("This is evaluation copy of PDF Split & Merge Pro. You can not process more than 10 files at once.", "Alert!", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                        this.nextCount--;
                    }
                    else
                    {
                        int count = 0;
                        for (int i = 0; i < this.listView1.Items.Count; i++)
                        {
                            // A row whose third column reads Error blocks progress. count acts
                            // only as a flag, so two error rows give the same result as one.
                            if (this.listView1.Items[i].SubItems[2].Text == "Error")
                            {
                                count = 1;
                            }
                        }
                        if (count == 1)
                        {
                            System.Windows.Forms.MessageBox.Show("An error occured. Please remove error file(s).", "Alert!", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                            this.nextCount--;
                        }
                        else
                        {
                            this.groupBox1.Visible = false;
                            this.groupBox2.Visible = false;
                            this.groupBox3.Visible = true;
                            // Next is disabled on the last step; buttonBack_Click re-enables it
                            // when stepping back.
                            this.buttonNext.Enabled = false;
                            count = 0;
                        }
                    }
                }
            }
            else
            {
                this.groupBox1.Visible = false;
                this.groupBox2.Visible = true;
                this.groupBox3.Visible = false;
            }
        }

        private void buttonExit_Click(object sender, System.EventArgs e)
        {
            // Ends the application's message loop without any check of its own.
            System.Windows.Forms.Application.Exit();
        }

        private void Form1_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
        {
            // Hands a web address to the shell through Process.Start, which opens it in the
            // default handler, and then ends the message loop.
            Process.Start("http://www.shop.example/pdf/buy-ralvotec-pdf-split-merge-pro-full-version.asp");
            System.Windows.Forms.Application.Exit();
        }

        private void buttonBack_Click(object sender, System.EventArgs e)
        {
            // Always re-enables Next, because reaching step 2 disabled it. Back is disabled at
            // step 0, so the UI cannot push nextCount below zero.
            this.nextCount--;
            this.buttonNext.Enabled = true;
            if (this.nextCount == 0)
            {
                this.groupBox1.Visible = true;
                this.groupBox2.Visible = false;
                this.groupBox3.Visible = false;
                this.buttonBack.Enabled = false;
            }
            else if (this.nextCount == 1)
            {
                this.groupBox1.Visible = false;
                this.groupBox2.Visible = true;
                this.groupBox3.Visible = false;
            }
        }

        /// <summary>
        /// The panel's Enabled state mirrors the box. buttonStart_Click reads checkBox1 to choose
        /// the in-range variant of the odd-page operations.
        /// </summary>
        private void checkBox1_CheckedChanged(object sender, System.EventArgs e)
        {
            if (this.checkBox1.Checked)
            {
                this.panel1.Enabled = true;
            }
            else
            {
                this.panel1.Enabled = false;
            }
        }

        /// <summary>
        /// Same pattern for even pages: buttonStart_Click reads checkBox2 to choose between the
        /// in-range and plain even-page operations.
        /// </summary>
        private void checkBox2_CheckedChanged(object sender, System.EventArgs e)
        {
            if (this.checkBox2.Checked)
            {
                this.panel2.Enabled = true;
            }
            else
            {
                this.panel2.Enabled = false;
            }
        }

        /// <summary>
        /// Remove offers no all-pages mode. RBPall is disabled and RBPrange selected, which matches
        /// buttonStart_Click doing nothing for Remove when RBPall is checked.
        /// </summary>
        private void radioRemove_CheckedChanged(object sender, System.EventArgs e)
        {
            if (this.radioRemove.Checked)
            {
                this.RBPall.Enabled = false;
                this.RBPrange.Checked = true;
                this.RBPall.Text = "Process all pages";
                this.RBPrange.Text = "Remove by page range";
                this.RBodd.Text = "Remove Odd pages";
                this.RBeven.Text = "Remove Even pages";
                this.RBcustom.Text = "Remove Custom pages";
                this.pictureBoxMerge.Visible = false;
                this.pictureBoxSplit.Visible = false;
                this.pictureBoxRemove.Visible = true;
                this.pictureBoxAppPDF.Visible = false;
                this.pictureBoxAppImg.Visible = false; 
            
            }
            else
            {
                // CheckedChanged also fires on the radio that loses its check, so leaving Remove
                // re-enables RBPall and resets the page choice to all pages.
                this.RBPall.Enabled = true;
                this.RBPall.Checked = true;
            }
        }

        private void radioSplit_CheckedChanged(object sender, System.EventArgs e)
        {
            if (this.radioSplit.Checked)
            {
                // Split is the only operation that shows panel3 and panel4, and it checks
                // checkBox3 on entry.
                this.panel3.Visible = true;
                this.panel4.Visible = true;
                this.checkBox3.Enabled = true;
                this.checkBox3.Checked = true;
                this.RBPall.Text = "Split all pages";
                this.RBPrange.Text = "Split by page range";
                this.RBodd.Text = "Split Odd pages";
                this.RBeven.Text = "Split Even pages";
                this.RBcustom.Text = "Split Custom pages";
                this.pictureBoxMerge.Visible = false;
                this.pictureBoxSplit.Visible = true;
                this.pictureBoxRemove.Visible = false;
                this.pictureBoxAppPDF.Visible = false;
                this.pictureBoxAppImg.Visible = false; 
            
            }
            else
            {
                // Runs when Split is deselected: the split-only panels are hidden, and checkBox3
                // is cleared before being disabled, so no stale checked state remains.
                this.panel3.Visible = false;
                this.panel4.Visible = false;
                this.checkBox3.Checked = false;
                this.checkBox3.Enabled = false;
            }
        }

        private void buttonStart_Click(object sender, System.EventArgs e)
        {
            // Builds two joined strings, one for the fifth-column values and one for the
            // first-column values. For example, rows a.pdf and b.pdf give a.pdf|b.pdf.
            string items = "";
            string fileNames = "";
            string pwdNames = "";
            int count = 0;
            while (count < this.listView1.Items.Count)
            {
                items = this.listView1.Items[count].SubItems[4].Text;
                // The first row starts each string and later rows are joined with '|', which no
                // Windows path holds, so the Split calls below keep a comma inside a value.
                if (fileNames == "")
                {
                    fileNames = items;
                    pwdNames = this.listView1.Items[count].SubItems[0].Text;
                }
                else
                {
                    fileNames = fileNames + "|" + items;
                    pwdNames = pwdNames + "|" + this.listView1.Items[count].SubItems[0].Text;
                }
                count++;
            }
            char[] separator = new char[] { '|' };
            // Splitting an empty string yields one empty element. An empty list therefore leaves
            // files and PwdArr each holding a single empty string rather than zero elements.
            this.PwdArr = pwdNames.Split(separator);
            separator = new char[] { '|' };
            this.files = fileNames.Split(separator);
            // Dispatch uses the operation radio first and then the page-selection radio. For odd
            // and even pages, checkBox1 or checkBox2 chooses the in-range variant. If no radio in
            // a group is checked, Start does nothing.
            if (this.radioMerge.Checked)
            {
                if (this.RBPall.Checked)
                {
                    this.MergeAll();
                }
                else if (this.RBPrange.Checked)
                {
                    this.MergeRange();
                }
                else if (this.RBodd.Checked)
                {
                    if (this.checkBox1.Checked)
                    {
                        this.MergeOddInRange();
                    }
                    else
                    {
                        this.MergeOdd();
                    }
                }
                else if (this.RBeven.Checked)
                {
                    if (this.checkBox2.Checked)
                    {
                        this.MergeEvenInRange();
                    }
                    else
                    {
                        this.MergeEven();
                    }
                }
                else if (this.RBcustom.Checked)
                {
                    this.MergeCustom();
                }
            }
            else if (this.radioSplit.Checked)
            {
                if (this.RBPall.Checked)
                {
                    this.SplitAll();
                }
                else if (this.RBPrange.Checked)
                {
                    this.SplitRange();
                }
                else if (this.RBodd.Checked)
                {
                    if (this.checkBox1.Checked)
                    {
                        this.SplitOddInRange();
                    }
                    else
                    {
                        this.SplitOdd();
                    }
                }
                else if (this.RBeven.Checked)
                {
                    if (this.checkBox2.Checked)
                    {
                        this.SplitEvenInRange();
                    }
                    else
                    {
                        this.SplitEven();
                    }
                }
                else if (this.RBcustom.Checked)
                {
                    this.SplitCustom();
                }
            }
            else if (this.radioRemove.Checked)
            {
                // Remove with RBPall checked does nothing; radioRemove_CheckedChanged disables
                // that option so it cannot be chosen.
                if (!this.RBPall.Checked)
                {
                    if (this.RBPrange.Checked)
                    {
                        this.RemoveRange();
                    }
                    else if (this.RBodd.Checked)
                    {
                        if (this.checkBox1.Checked)
                        {
                            this.RemoveOddInRange();
                        }
                        else
                        {
                            this.RemoveOdd();
                        }
                    }
                    else if (this.RBeven.Checked)
                    {
                        if (this.checkBox2.Checked)
                        {
                            this.RemoveEvenInRange();
                        }
                        else
                        {
                            this.RemoveEven();
                        }
                    }
                    else if (this.RBcustom.Checked)
                    {
                        this.RemoveCustom();
                    }
                }
            }
            else if (this.radioAppend.Checked)
            {
                // When appending another PDF, radioPrefix and radioPostfix decide whether its
                // pages go before or after each listed file. If neither is checked, nothing runs.
                if (this.radioPrefix.Checked)
                {
                    this.PrependPDF();
                }
                else if (this.radioPostfix.Checked)
                {
                    this.AppendPDF();
                }
            }
            else if (this.radioAppendImage.Checked)
            {
                // The image operations follow the same pattern, with radioPrependImg and
                // radioAppendImg choosing the position and no action if neither is checked.
                if (this.radioPrependImg.Checked)
                {
                    this.PrependImage();
                }
                else if (this.radioAppendImg.Checked)
                {
                    this.AppendImage();
                }
            }
        }

    }
}
