namespace PDFSMPro
{
    partial class Form1
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.buttonBack = new System.Windows.Forms.Button();
            this.buttonNext = new System.Windows.Forms.Button();
            this.buttonExit = new System.Windows.Forms.Button();
            this.radioRemove = new System.Windows.Forms.RadioButton();
            this.radioSplit = new System.Windows.Forms.RadioButton();
            this.radioMerge = new System.Windows.Forms.RadioButton();
            this.BtnRemoveAll = new System.Windows.Forms.Button();
            this.buttonDown = new System.Windows.Forms.Button();
            this.buttonUp = new System.Windows.Forms.Button();
            this.BtnRemove = new System.Windows.Forms.Button();
            this.listView1 = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.buttonAddFolder = new System.Windows.Forms.Button();
            this.buttonAddFiles = new System.Windows.Forms.Button();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.textBoxMSubject = new System.Windows.Forms.TextBox();
            this.textBoxMKeywords = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.textBoxMAuthor = new System.Windows.Forms.TextBox();
            this.textBoxMTitle = new System.Windows.Forms.TextBox();
            this.buttonStart = new System.Windows.Forms.Button();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.RBPrange = new System.Windows.Forms.RadioButton();
            this.RBPall = new System.Windows.Forms.RadioButton();
            this.textBoxCustom = new System.Windows.Forms.TextBox();
            this.RBcustom = new System.Windows.Forms.RadioButton();
            this.RBeven = new System.Windows.Forms.RadioButton();
            this.RBodd = new System.Windows.Forms.RadioButton();
            this.textBoxSavepath = new System.Windows.Forms.TextBox();
            this.buttonSaveBrowse = new System.Windows.Forms.Button();
            this.label13 = new System.Windows.Forms.Label();
            this.checkBox2 = new System.Windows.Forms.CheckBox();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.OR2 = new System.Windows.Forms.NumericUpDown();
            this.OR1 = new System.Windows.Forms.NumericUpDown();
            this.panel2 = new System.Windows.Forms.Panel();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.ER2 = new System.Windows.Forms.NumericUpDown();
            this.ER1 = new System.Windows.Forms.NumericUpDown();
            this.panel3 = new System.Windows.Forms.Panel();
            this.label12 = new System.Windows.Forms.Label();
            this.PR = new System.Windows.Forms.NumericUpDown();
            this.label9 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.panel4 = new System.Windows.Forms.Panel();
            this.label16 = new System.Windows.Forms.Label();
            this.AR = new System.Windows.Forms.NumericUpDown();
            this.panel5 = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.R2 = new System.Windows.Forms.NumericUpDown();
            this.R1 = new System.Windows.Forms.NumericUpDown();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.checkBox3 = new System.Windows.Forms.CheckBox();
            this.label14 = new System.Windows.Forms.Label();
            this.radioAppend = new System.Windows.Forms.RadioButton();
            this.groupBoxFix = new System.Windows.Forms.GroupBox();
            this.buttonBrowseFix = new System.Windows.Forms.Button();
            this.textBoxFix = new System.Windows.Forms.TextBox();
            this.label17 = new System.Windows.Forms.Label();
            this.radioPrefix = new System.Windows.Forms.RadioButton();
            this.radioPostfix = new System.Windows.Forms.RadioButton();
            this.openFileDialog2 = new System.Windows.Forms.OpenFileDialog();
            this.buttonView = new System.Windows.Forms.Button();
            this.radioAppendImage = new System.Windows.Forms.RadioButton();
            this.groupBoxAppendImg = new System.Windows.Forms.GroupBox();
            this.radioPrependImg = new System.Windows.Forms.RadioButton();
            this.radioAppendImg = new System.Windows.Forms.RadioButton();
            this.buttonImgBrowse = new System.Windows.Forms.Button();
            this.textBoxImg = new System.Windows.Forms.TextBox();
            this.label18 = new System.Windows.Forms.Label();
            this.openFileDialog3 = new System.Windows.Forms.OpenFileDialog();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.checkBoxIncludeImg = new System.Windows.Forms.CheckBox();
            this.pictureBoxMerge = new System.Windows.Forms.PictureBox();
            this.label19 = new System.Windows.Forms.Label();
            this.pictureBoxSplit = new System.Windows.Forms.PictureBox();
            this.pictureBoxRemove = new System.Windows.Forms.PictureBox();
            this.pictureBoxAppPDF = new System.Windows.Forms.PictureBox();
            this.pictureBoxAppImg = new System.Windows.Forms.PictureBox();
            this.button1 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.checkBoxMeta = new System.Windows.Forms.CheckBox();
            this.buttonHelp = new System.Windows.Forms.Button();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.openToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.removeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.moveUpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.moveDownToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.setPageRangeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel5.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.groupBoxFix.SuspendLayout();
            this.groupBoxAppendImg.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.OR2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.OR1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ER2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ER1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PR)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.AR)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.R2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.R1)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.radioMerge);
            this.groupBox1.Controls.Add(this.radioSplit);
            this.groupBox1.Controls.Add(this.radioRemove);
            this.groupBox1.Controls.Add(this.radioAppend);
            this.groupBox1.Controls.Add(this.radioAppendImage);
            this.groupBox1.Controls.Add(this.label19);
            this.groupBox1.Controls.Add(this.pictureBoxMerge);
            this.groupBox1.Controls.Add(this.pictureBoxSplit);
            this.groupBox1.Controls.Add(this.pictureBoxRemove);
            this.groupBox1.Controls.Add(this.pictureBoxAppPDF);
            this.groupBox1.Controls.Add(this.pictureBoxAppImg);
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(616, 410);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Step 1: Choose the operation";
            // 
            // radioMerge
            // 
            this.radioMerge.AutoSize = true;
            this.radioMerge.Checked = true;
            this.radioMerge.Location = new System.Drawing.Point(20, 30);
            this.radioMerge.Name = "radioMerge";
            this.radioMerge.Size = new System.Drawing.Size(168, 17);
            this.radioMerge.TabIndex = 0;
            this.radioMerge.TabStop = true;
            this.radioMerge.Text = "Merge PDF files into one";
            this.radioMerge.UseVisualStyleBackColor = true;
            this.radioMerge.CheckedChanged += new System.EventHandler(this.radioMerge_CheckedChanged);
            // 
            // radioSplit
            // 
            this.radioSplit.AutoSize = true;
            this.radioSplit.Location = new System.Drawing.Point(20, 60);
            this.radioSplit.Name = "radioSplit";
            this.radioSplit.Size = new System.Drawing.Size(113, 17);
            this.radioSplit.TabIndex = 1;
            this.radioSplit.Text = "Split PDF files";
            this.radioSplit.UseVisualStyleBackColor = true;
            this.radioSplit.CheckedChanged += new System.EventHandler(this.radioSplit_CheckedChanged);
            // 
            // radioRemove
            // 
            this.radioRemove.AutoSize = true;
            this.radioRemove.Location = new System.Drawing.Point(20, 90);
            this.radioRemove.Name = "radioRemove";
            this.radioRemove.Size = new System.Drawing.Size(187, 17);
            this.radioRemove.TabIndex = 2;
            this.radioRemove.Text = "Remove pages from PDF files";
            this.radioRemove.UseVisualStyleBackColor = true;
            this.radioRemove.CheckedChanged += new System.EventHandler(this.radioRemove_CheckedChanged);
            // 
            // radioAppend
            // 
            this.radioAppend.AutoSize = true;
            this.radioAppend.Location = new System.Drawing.Point(20, 120);
            this.radioAppend.Name = "radioAppend";
            this.radioAppend.Size = new System.Drawing.Size(187, 17);
            this.radioAppend.TabIndex = 3;
            this.radioAppend.Text = "Append or prepend PDF files";
            this.radioAppend.UseVisualStyleBackColor = true;
            this.radioAppend.CheckedChanged += new System.EventHandler(this.radioAppend_CheckedChanged);
            // 
            // radioAppendImage
            // 
            this.radioAppendImage.AutoSize = true;
            this.radioAppendImage.Location = new System.Drawing.Point(20, 150);
            this.radioAppendImage.Name = "radioAppendImage";
            this.radioAppendImage.Size = new System.Drawing.Size(181, 17);
            this.radioAppendImage.TabIndex = 4;
            this.radioAppendImage.Text = "Append or prepend an image";
            this.radioAppendImage.UseVisualStyleBackColor = true;
            this.radioAppendImage.CheckedChanged += new System.EventHandler(this.radioAppendImage_CheckedChanged);
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(20, 190);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(229, 13);
            this.label19.TabIndex = 5;
            this.label19.Text = "Choose an operation, then press Next.";
            // 
            // pictureBoxMerge
            // 
            this.pictureBoxMerge.Location = new System.Drawing.Point(300, 25);
            this.pictureBoxMerge.Name = "pictureBoxMerge";
            this.pictureBoxMerge.Size = new System.Drawing.Size(296, 370);
            this.pictureBoxMerge.TabIndex = 6;
            this.pictureBoxMerge.TabStop = false;
            // 
            // pictureBoxSplit
            // 
            this.pictureBoxSplit.Location = new System.Drawing.Point(300, 25);
            this.pictureBoxSplit.Name = "pictureBoxSplit";
            this.pictureBoxSplit.Size = new System.Drawing.Size(296, 370);
            this.pictureBoxSplit.TabIndex = 7;
            this.pictureBoxSplit.TabStop = false;
            this.pictureBoxSplit.Visible = false;
            // 
            // pictureBoxRemove
            // 
            this.pictureBoxRemove.Location = new System.Drawing.Point(300, 25);
            this.pictureBoxRemove.Name = "pictureBoxRemove";
            this.pictureBoxRemove.Size = new System.Drawing.Size(296, 370);
            this.pictureBoxRemove.TabIndex = 8;
            this.pictureBoxRemove.TabStop = false;
            this.pictureBoxRemove.Visible = false;
            // 
            // pictureBoxAppPDF
            // 
            this.pictureBoxAppPDF.Location = new System.Drawing.Point(300, 25);
            this.pictureBoxAppPDF.Name = "pictureBoxAppPDF";
            this.pictureBoxAppPDF.Size = new System.Drawing.Size(296, 370);
            this.pictureBoxAppPDF.TabIndex = 9;
            this.pictureBoxAppPDF.TabStop = false;
            this.pictureBoxAppPDF.Visible = false;
            // 
            // pictureBoxAppImg
            // 
            this.pictureBoxAppImg.Location = new System.Drawing.Point(300, 25);
            this.pictureBoxAppImg.Name = "pictureBoxAppImg";
            this.pictureBoxAppImg.Size = new System.Drawing.Size(296, 370);
            this.pictureBoxAppImg.TabIndex = 10;
            this.pictureBoxAppImg.TabStop = false;
            this.pictureBoxAppImg.Visible = false;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.label9);
            this.groupBox2.Controls.Add(this.listView1);
            this.groupBox2.Controls.Add(this.buttonAddFiles);
            this.groupBox2.Controls.Add(this.buttonAddFolder);
            this.groupBox2.Controls.Add(this.BtnRemove);
            this.groupBox2.Controls.Add(this.BtnRemoveAll);
            this.groupBox2.Controls.Add(this.buttonUp);
            this.groupBox2.Controls.Add(this.buttonDown);
            this.groupBox2.Controls.Add(this.checkBoxIncludeImg);
            this.groupBox2.Location = new System.Drawing.Point(12, 12);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(616, 410);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Step 2: Add the files";
            this.groupBox2.Visible = false;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(15, 22);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(452, 13);
            this.label9.TabIndex = 0;
            this.label9.Text = "Add the files to process. Right-click a PDF row to set its own page list.";
            // 
            // listView1
            // 
            this.listView1.AllowDrop = true;
            this.listView1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3,
            this.columnHeader4,
            this.columnHeader5});
            this.listView1.FullRowSelect = true;
            this.listView1.HideSelection = false;
            this.listView1.Location = new System.Drawing.Point(15, 45);
            this.listView1.Name = "listView1";
            this.listView1.Size = new System.Drawing.Size(480, 350);
            this.listView1.TabIndex = 1;
            this.listView1.UseCompatibleStateImageBehavior = false;
            this.listView1.View = System.Windows.Forms.View.Details;
            this.listView1.DragDrop += new System.Windows.Forms.DragEventHandler(this.listView1_DragDrop);
            this.listView1.DragOver += new System.Windows.Forms.DragEventHandler(this.listView1_DragOver);
            this.listView1.MouseClick += new System.Windows.Forms.MouseEventHandler(this.listView1_MouseClick);
            // 
            // buttonAddFiles
            // 
            this.buttonAddFiles.Location = new System.Drawing.Point(505, 45);
            this.buttonAddFiles.Name = "buttonAddFiles";
            this.buttonAddFiles.Size = new System.Drawing.Size(100, 28);
            this.buttonAddFiles.TabIndex = 2;
            this.buttonAddFiles.Text = "Add Files...";
            this.buttonAddFiles.UseVisualStyleBackColor = true;
            this.buttonAddFiles.Click += new System.EventHandler(this.buttonAddFiles_Click);
            // 
            // buttonAddFolder
            // 
            this.buttonAddFolder.Location = new System.Drawing.Point(505, 79);
            this.buttonAddFolder.Name = "buttonAddFolder";
            this.buttonAddFolder.Size = new System.Drawing.Size(100, 28);
            this.buttonAddFolder.TabIndex = 3;
            this.buttonAddFolder.Text = "Add Folder...";
            this.buttonAddFolder.UseVisualStyleBackColor = true;
            this.buttonAddFolder.Click += new System.EventHandler(this.buttonAddFolder_Click);
            // 
            // BtnRemove
            // 
            this.BtnRemove.Location = new System.Drawing.Point(505, 113);
            this.BtnRemove.Name = "BtnRemove";
            this.BtnRemove.Size = new System.Drawing.Size(100, 28);
            this.BtnRemove.TabIndex = 4;
            this.BtnRemove.Text = "Remove";
            this.BtnRemove.UseVisualStyleBackColor = true;
            this.BtnRemove.Click += new System.EventHandler(this.BtnRemove_Click);
            // 
            // BtnRemoveAll
            // 
            this.BtnRemoveAll.Location = new System.Drawing.Point(505, 147);
            this.BtnRemoveAll.Name = "BtnRemoveAll";
            this.BtnRemoveAll.Size = new System.Drawing.Size(100, 28);
            this.BtnRemoveAll.TabIndex = 5;
            this.BtnRemoveAll.Text = "Remove All";
            this.BtnRemoveAll.UseVisualStyleBackColor = true;
            this.BtnRemoveAll.Click += new System.EventHandler(this.BtnRemoveAll_Click);
            // 
            // buttonUp
            // 
            this.buttonUp.Location = new System.Drawing.Point(505, 181);
            this.buttonUp.Name = "buttonUp";
            this.buttonUp.Size = new System.Drawing.Size(100, 28);
            this.buttonUp.TabIndex = 6;
            this.buttonUp.Text = "Move Up";
            this.buttonUp.UseVisualStyleBackColor = true;
            this.buttonUp.Click += new System.EventHandler(this.buttonUp_Click);
            // 
            // buttonDown
            // 
            this.buttonDown.Location = new System.Drawing.Point(505, 215);
            this.buttonDown.Name = "buttonDown";
            this.buttonDown.Size = new System.Drawing.Size(100, 28);
            this.buttonDown.TabIndex = 7;
            this.buttonDown.Text = "Move Down";
            this.buttonDown.UseVisualStyleBackColor = true;
            this.buttonDown.Click += new System.EventHandler(this.buttonDown_Click);
            // 
            // checkBoxIncludeImg
            // 
            this.checkBoxIncludeImg.AutoSize = true;
            this.checkBoxIncludeImg.Location = new System.Drawing.Point(505, 255);
            this.checkBoxIncludeImg.Name = "checkBoxIncludeImg";
            this.checkBoxIncludeImg.Size = new System.Drawing.Size(106, 17);
            this.checkBoxIncludeImg.TabIndex = 8;
            this.checkBoxIncludeImg.Text = "Include images";
            this.checkBoxIncludeImg.UseVisualStyleBackColor = true;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.groupBox6);
            this.groupBox3.Controls.Add(this.groupBoxFix);
            this.groupBox3.Controls.Add(this.groupBoxAppendImg);
            this.groupBox3.Controls.Add(this.groupBox4);
            this.groupBox3.Controls.Add(this.label13);
            this.groupBox3.Controls.Add(this.textBoxSavepath);
            this.groupBox3.Controls.Add(this.buttonSaveBrowse);
            this.groupBox3.Controls.Add(this.checkBox3);
            this.groupBox3.Controls.Add(this.label14);
            this.groupBox3.Controls.Add(this.buttonStart);
            this.groupBox3.Controls.Add(this.buttonView);
            this.groupBox3.Controls.Add(this.progressBar1);
            this.groupBox3.Location = new System.Drawing.Point(12, 12);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(616, 410);
            this.groupBox3.TabIndex = 2;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Step 3: Set the options and start";
            this.groupBox3.Visible = false;
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.RBPall);
            this.groupBox6.Controls.Add(this.panel4);
            this.groupBox6.Controls.Add(this.RBPrange);
            this.groupBox6.Controls.Add(this.panel5);
            this.groupBox6.Controls.Add(this.panel3);
            this.groupBox6.Controls.Add(this.RBodd);
            this.groupBox6.Controls.Add(this.checkBox1);
            this.groupBox6.Controls.Add(this.panel1);
            this.groupBox6.Controls.Add(this.RBeven);
            this.groupBox6.Controls.Add(this.checkBox2);
            this.groupBox6.Controls.Add(this.panel2);
            this.groupBox6.Controls.Add(this.RBcustom);
            this.groupBox6.Controls.Add(this.textBoxCustom);
            this.groupBox6.Controls.Add(this.label15);
            this.groupBox6.Location = new System.Drawing.Point(10, 18);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(360, 262);
            this.groupBox6.TabIndex = 0;
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = "Pages";
            // 
            // RBPall
            // 
            this.RBPall.AutoSize = true;
            this.RBPall.Checked = true;
            this.RBPall.Location = new System.Drawing.Point(12, 22);
            this.RBPall.Name = "RBPall";
            this.RBPall.Size = new System.Drawing.Size(113, 17);
            this.RBPall.TabIndex = 0;
            this.RBPall.TabStop = true;
            this.RBPall.Text = "Merge all pages";
            this.RBPall.UseVisualStyleBackColor = true;
            this.RBPall.CheckedChanged += new System.EventHandler(this.RBPall_CheckedChanged);
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.label16);
            this.panel4.Controls.Add(this.AR);
            this.panel4.Location = new System.Drawing.Point(190, 16);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(160, 28);
            this.panel4.TabIndex = 1;
            this.panel4.Visible = false;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(0, 7);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(93, 13);
            this.label16.TabIndex = 0;
            this.label16.Text = "Pages per file:";
            // 
            // AR
            // 
            this.AR.Location = new System.Drawing.Point(95, 4);
            this.AR.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.AR.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.AR.Name = "AR";
            this.AR.Size = new System.Drawing.Size(60, 20);
            this.AR.TabIndex = 1;
            this.AR.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // RBPrange
            // 
            this.RBPrange.AutoSize = true;
            this.RBPrange.Location = new System.Drawing.Point(12, 52);
            this.RBPrange.Name = "RBPrange";
            this.RBPrange.Size = new System.Drawing.Size(137, 17);
            this.RBPrange.TabIndex = 2;
            this.RBPrange.Text = "Merge by page range";
            this.RBPrange.UseVisualStyleBackColor = true;
            this.RBPrange.CheckedChanged += new System.EventHandler(this.RBPrange_CheckedChanged);
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.label1);
            this.panel5.Controls.Add(this.R1);
            this.panel5.Controls.Add(this.label2);
            this.panel5.Controls.Add(this.R2);
            this.panel5.Enabled = false;
            this.panel5.Location = new System.Drawing.Point(190, 46);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(160, 28);
            this.panel5.TabIndex = 3;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(0, 7);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(24, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "From";
            // 
            // R1
            // 
            this.R1.Location = new System.Drawing.Point(35, 4);
            this.R1.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.R1.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.R1.Name = "R1";
            this.R1.Size = new System.Drawing.Size(50, 20);
            this.R1.TabIndex = 1;
            this.R1.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.R1.ValueChanged += new System.EventHandler(this.R1_ValueChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(90, 7);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(12, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "to";
            // 
            // R2
            // 
            this.R2.Location = new System.Drawing.Point(108, 4);
            this.R2.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.R2.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.R2.Name = "R2";
            this.R2.Size = new System.Drawing.Size(50, 20);
            this.R2.TabIndex = 3;
            this.R2.Value = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.R2.ValueChanged += new System.EventHandler(this.R2_ValueChanged);
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.label12);
            this.panel3.Controls.Add(this.PR);
            this.panel3.Enabled = false;
            this.panel3.Location = new System.Drawing.Point(190, 76);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(160, 28);
            this.panel3.TabIndex = 4;
            this.panel3.Visible = false;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(0, 7);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(93, 13);
            this.label12.TabIndex = 0;
            this.label12.Text = "Pages per part:";
            // 
            // PR
            // 
            this.PR.Location = new System.Drawing.Point(95, 4);
            this.PR.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.PR.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.PR.Name = "PR";
            this.PR.Size = new System.Drawing.Size(60, 20);
            this.PR.TabIndex = 1;
            this.PR.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.PR.ValueChanged += new System.EventHandler(this.PR_ValueChanged);
            // 
            // RBodd
            // 
            this.RBodd.AutoSize = true;
            this.RBodd.Location = new System.Drawing.Point(12, 112);
            this.RBodd.Name = "RBodd";
            this.RBodd.Size = new System.Drawing.Size(113, 17);
            this.RBodd.TabIndex = 5;
            this.RBodd.Text = "Merge Odd pages";
            this.RBodd.UseVisualStyleBackColor = true;
            this.RBodd.CheckedChanged += new System.EventHandler(this.RBodd_CheckedChanged);
            // 
            // checkBox1
            // 
            this.checkBox1.AutoSize = true;
            this.checkBox1.Enabled = false;
            this.checkBox1.Location = new System.Drawing.Point(30, 137);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(94, 17);
            this.checkBox1.TabIndex = 6;
            this.checkBox1.Text = "Within range";
            this.checkBox1.UseVisualStyleBackColor = true;
            this.checkBox1.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.OR1);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.OR2);
            this.panel1.Enabled = false;
            this.panel1.Location = new System.Drawing.Point(190, 132);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(160, 28);
            this.panel1.TabIndex = 7;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(0, 7);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(24, 13);
            this.label3.TabIndex = 0;
            this.label3.Text = "From";
            // 
            // OR1
            // 
            this.OR1.Location = new System.Drawing.Point(35, 4);
            this.OR1.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.OR1.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.OR1.Name = "OR1";
            this.OR1.Size = new System.Drawing.Size(50, 20);
            this.OR1.TabIndex = 1;
            this.OR1.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.OR1.ValueChanged += new System.EventHandler(this.OR1_ValueChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(90, 7);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(12, 13);
            this.label4.TabIndex = 2;
            this.label4.Text = "to";
            // 
            // OR2
            // 
            this.OR2.Location = new System.Drawing.Point(108, 4);
            this.OR2.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.OR2.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.OR2.Name = "OR2";
            this.OR2.Size = new System.Drawing.Size(50, 20);
            this.OR2.TabIndex = 3;
            this.OR2.Value = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.OR2.ValueChanged += new System.EventHandler(this.OR2_ValueChanged);
            // 
            // RBeven
            // 
            this.RBeven.AutoSize = true;
            this.RBeven.Location = new System.Drawing.Point(12, 167);
            this.RBeven.Name = "RBeven";
            this.RBeven.Size = new System.Drawing.Size(119, 17);
            this.RBeven.TabIndex = 8;
            this.RBeven.Text = "Merge Even pages";
            this.RBeven.UseVisualStyleBackColor = true;
            this.RBeven.CheckedChanged += new System.EventHandler(this.RBeven_CheckedChanged);
            // 
            // checkBox2
            // 
            this.checkBox2.AutoSize = true;
            this.checkBox2.Enabled = false;
            this.checkBox2.Location = new System.Drawing.Point(30, 192);
            this.checkBox2.Name = "checkBox2";
            this.checkBox2.Size = new System.Drawing.Size(94, 17);
            this.checkBox2.TabIndex = 9;
            this.checkBox2.Text = "Within range";
            this.checkBox2.UseVisualStyleBackColor = true;
            this.checkBox2.CheckedChanged += new System.EventHandler(this.checkBox2_CheckedChanged);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.label5);
            this.panel2.Controls.Add(this.ER1);
            this.panel2.Controls.Add(this.label6);
            this.panel2.Controls.Add(this.ER2);
            this.panel2.Enabled = false;
            this.panel2.Location = new System.Drawing.Point(190, 187);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(160, 28);
            this.panel2.TabIndex = 10;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(0, 7);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(24, 13);
            this.label5.TabIndex = 0;
            this.label5.Text = "From";
            // 
            // ER1
            // 
            this.ER1.Location = new System.Drawing.Point(35, 4);
            this.ER1.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.ER1.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.ER1.Name = "ER1";
            this.ER1.Size = new System.Drawing.Size(50, 20);
            this.ER1.TabIndex = 1;
            this.ER1.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.ER1.ValueChanged += new System.EventHandler(this.ER1_ValueChanged);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(90, 7);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(12, 13);
            this.label6.TabIndex = 2;
            this.label6.Text = "to";
            // 
            // ER2
            // 
            this.ER2.Location = new System.Drawing.Point(108, 4);
            this.ER2.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.ER2.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.ER2.Name = "ER2";
            this.ER2.Size = new System.Drawing.Size(50, 20);
            this.ER2.TabIndex = 3;
            this.ER2.Value = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.ER2.ValueChanged += new System.EventHandler(this.ER2_ValueChanged);
            // 
            // RBcustom
            // 
            this.RBcustom.AutoSize = true;
            this.RBcustom.Location = new System.Drawing.Point(12, 222);
            this.RBcustom.Name = "RBcustom";
            this.RBcustom.Size = new System.Drawing.Size(131, 17);
            this.RBcustom.TabIndex = 11;
            this.RBcustom.Text = "Merge Custom pages";
            this.RBcustom.UseVisualStyleBackColor = true;
            this.RBcustom.CheckedChanged += new System.EventHandler(this.RBcustom_CheckedChanged);
            // 
            // textBoxCustom
            // 
            this.textBoxCustom.Enabled = false;
            this.textBoxCustom.Location = new System.Drawing.Point(190, 220);
            this.textBoxCustom.Name = "textBoxCustom";
            this.textBoxCustom.Size = new System.Drawing.Size(160, 20);
            this.textBoxCustom.TabIndex = 12;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(190, 244);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(117, 13);
            this.label15.TabIndex = 13;
            this.label15.Text = "For example 1,3,5-7";
            // 
            // groupBoxFix
            // 
            this.groupBoxFix.Controls.Add(this.label17);
            this.groupBoxFix.Controls.Add(this.textBoxFix);
            this.groupBoxFix.Controls.Add(this.buttonBrowseFix);
            this.groupBoxFix.Controls.Add(this.radioPrefix);
            this.groupBoxFix.Controls.Add(this.radioPostfix);
            this.groupBoxFix.Location = new System.Drawing.Point(10, 18);
            this.groupBoxFix.Name = "groupBoxFix";
            this.groupBoxFix.Size = new System.Drawing.Size(360, 262);
            this.groupBoxFix.TabIndex = 1;
            this.groupBoxFix.TabStop = false;
            this.groupBoxFix.Text = "PDF files to add";
            this.groupBoxFix.Visible = false;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(15, 25);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(297, 13);
            this.label17.TabIndex = 0;
            this.label17.Text = "PDF file(s) to add, several separated by commas:";
            // 
            // textBoxFix
            // 
            this.textBoxFix.Location = new System.Drawing.Point(15, 50);
            this.textBoxFix.Name = "textBoxFix";
            this.textBoxFix.Size = new System.Drawing.Size(250, 20);
            this.textBoxFix.TabIndex = 1;
            // 
            // buttonBrowseFix
            // 
            this.buttonBrowseFix.Location = new System.Drawing.Point(271, 47);
            this.buttonBrowseFix.Name = "buttonBrowseFix";
            this.buttonBrowseFix.Size = new System.Drawing.Size(75, 25);
            this.buttonBrowseFix.TabIndex = 2;
            this.buttonBrowseFix.Text = "Browse...";
            this.buttonBrowseFix.UseVisualStyleBackColor = true;
            this.buttonBrowseFix.Click += new System.EventHandler(this.buttonBrowseFix_Click);
            // 
            // radioPrefix
            // 
            this.radioPrefix.AutoSize = true;
            this.radioPrefix.Location = new System.Drawing.Point(15, 85);
            this.radioPrefix.Name = "radioPrefix";
            this.radioPrefix.Size = new System.Drawing.Size(274, 17);
            this.radioPrefix.TabIndex = 3;
            this.radioPrefix.Text = "Prepend: put them before each listed file";
            this.radioPrefix.UseVisualStyleBackColor = true;
            // 
            // radioPostfix
            // 
            this.radioPostfix.AutoSize = true;
            this.radioPostfix.Checked = true;
            this.radioPostfix.Location = new System.Drawing.Point(15, 110);
            this.radioPostfix.Name = "radioPostfix";
            this.radioPostfix.Size = new System.Drawing.Size(261, 17);
            this.radioPostfix.TabIndex = 4;
            this.radioPostfix.TabStop = true;
            this.radioPostfix.Text = "Append: put them after each listed file";
            this.radioPostfix.UseVisualStyleBackColor = true;
            // 
            // groupBoxAppendImg
            // 
            this.groupBoxAppendImg.Controls.Add(this.label18);
            this.groupBoxAppendImg.Controls.Add(this.textBoxImg);
            this.groupBoxAppendImg.Controls.Add(this.buttonImgBrowse);
            this.groupBoxAppendImg.Controls.Add(this.radioPrependImg);
            this.groupBoxAppendImg.Controls.Add(this.radioAppendImg);
            this.groupBoxAppendImg.Location = new System.Drawing.Point(10, 18);
            this.groupBoxAppendImg.Name = "groupBoxAppendImg";
            this.groupBoxAppendImg.Size = new System.Drawing.Size(360, 262);
            this.groupBoxAppendImg.TabIndex = 2;
            this.groupBoxAppendImg.TabStop = false;
            this.groupBoxAppendImg.Text = "Image to add";
            this.groupBoxAppendImg.Visible = false;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(15, 25);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(111, 13);
            this.label18.TabIndex = 0;
            this.label18.Text = "Image file to add:";
            // 
            // textBoxImg
            // 
            this.textBoxImg.Location = new System.Drawing.Point(15, 50);
            this.textBoxImg.Name = "textBoxImg";
            this.textBoxImg.Size = new System.Drawing.Size(250, 20);
            this.textBoxImg.TabIndex = 1;
            // 
            // buttonImgBrowse
            // 
            this.buttonImgBrowse.Location = new System.Drawing.Point(271, 47);
            this.buttonImgBrowse.Name = "buttonImgBrowse";
            this.buttonImgBrowse.Size = new System.Drawing.Size(75, 25);
            this.buttonImgBrowse.TabIndex = 2;
            this.buttonImgBrowse.Text = "Browse...";
            this.buttonImgBrowse.UseVisualStyleBackColor = true;
            this.buttonImgBrowse.Click += new System.EventHandler(this.buttonImgBrowse_Click);
            // 
            // radioPrependImg
            // 
            this.radioPrependImg.AutoSize = true;
            this.radioPrependImg.Location = new System.Drawing.Point(15, 85);
            this.radioPrependImg.Name = "radioPrependImg";
            this.radioPrependImg.Size = new System.Drawing.Size(261, 17);
            this.radioPrependImg.TabIndex = 3;
            this.radioPrependImg.Text = "Prepend: put it before each listed file";
            this.radioPrependImg.UseVisualStyleBackColor = true;
            // 
            // radioAppendImg
            // 
            this.radioAppendImg.AutoSize = true;
            this.radioAppendImg.Checked = true;
            this.radioAppendImg.Location = new System.Drawing.Point(15, 110);
            this.radioAppendImg.Name = "radioAppendImg";
            this.radioAppendImg.Size = new System.Drawing.Size(249, 17);
            this.radioAppendImg.TabIndex = 4;
            this.radioAppendImg.TabStop = true;
            this.radioAppendImg.Text = "Append: put it after each listed file";
            this.radioAppendImg.UseVisualStyleBackColor = true;
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.checkBoxMeta);
            this.groupBox4.Controls.Add(this.label7);
            this.groupBox4.Controls.Add(this.textBoxMTitle);
            this.groupBox4.Controls.Add(this.label8);
            this.groupBox4.Controls.Add(this.textBoxMAuthor);
            this.groupBox4.Controls.Add(this.label10);
            this.groupBox4.Controls.Add(this.textBoxMSubject);
            this.groupBox4.Controls.Add(this.label11);
            this.groupBox4.Controls.Add(this.textBoxMKeywords);
            this.groupBox4.Location = new System.Drawing.Point(380, 18);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(226, 262);
            this.groupBox4.TabIndex = 3;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Metadata";
            // 
            // checkBoxMeta
            // 
            this.checkBoxMeta.AutoSize = true;
            this.checkBoxMeta.Location = new System.Drawing.Point(10, 22);
            this.checkBoxMeta.Name = "checkBoxMeta";
            this.checkBoxMeta.Size = new System.Drawing.Size(181, 17);
            this.checkBoxMeta.TabIndex = 0;
            this.checkBoxMeta.Text = "Keep the source's metadata";
            this.checkBoxMeta.UseVisualStyleBackColor = true;
            this.checkBoxMeta.CheckedChanged += new System.EventHandler(this.checkBoxMeta_CheckedChanged);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(10, 55);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(37, 13);
            this.label7.TabIndex = 1;
            this.label7.Text = "Title:";
            // 
            // textBoxMTitle
            // 
            this.textBoxMTitle.Location = new System.Drawing.Point(10, 72);
            this.textBoxMTitle.Name = "textBoxMTitle";
            this.textBoxMTitle.Size = new System.Drawing.Size(205, 20);
            this.textBoxMTitle.TabIndex = 2;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(10, 102);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(43, 13);
            this.label8.TabIndex = 3;
            this.label8.Text = "Author:";
            // 
            // textBoxMAuthor
            // 
            this.textBoxMAuthor.Location = new System.Drawing.Point(10, 119);
            this.textBoxMAuthor.Name = "textBoxMAuthor";
            this.textBoxMAuthor.Size = new System.Drawing.Size(205, 20);
            this.textBoxMAuthor.TabIndex = 4;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(10, 149);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(49, 13);
            this.label10.TabIndex = 5;
            this.label10.Text = "Subject:";
            // 
            // textBoxMSubject
            // 
            this.textBoxMSubject.Location = new System.Drawing.Point(10, 166);
            this.textBoxMSubject.Name = "textBoxMSubject";
            this.textBoxMSubject.Size = new System.Drawing.Size(205, 20);
            this.textBoxMSubject.TabIndex = 6;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(10, 196);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(55, 13);
            this.label11.TabIndex = 7;
            this.label11.Text = "Keywords:";
            // 
            // textBoxMKeywords
            // 
            this.textBoxMKeywords.Location = new System.Drawing.Point(10, 213);
            this.textBoxMKeywords.Name = "textBoxMKeywords";
            this.textBoxMKeywords.Size = new System.Drawing.Size(205, 20);
            this.textBoxMKeywords.TabIndex = 8;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(10, 292);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(49, 13);
            this.label13.TabIndex = 4;
            this.label13.Text = "Save to:";
            // 
            // textBoxSavepath
            // 
            this.textBoxSavepath.Location = new System.Drawing.Point(70, 289);
            this.textBoxSavepath.Name = "textBoxSavepath";
            this.textBoxSavepath.Size = new System.Drawing.Size(445, 20);
            this.textBoxSavepath.TabIndex = 5;
            // 
            // buttonSaveBrowse
            // 
            this.buttonSaveBrowse.Location = new System.Drawing.Point(521, 287);
            this.buttonSaveBrowse.Name = "buttonSaveBrowse";
            this.buttonSaveBrowse.Size = new System.Drawing.Size(85, 25);
            this.buttonSaveBrowse.TabIndex = 6;
            this.buttonSaveBrowse.Text = "Browse...";
            this.buttonSaveBrowse.UseVisualStyleBackColor = true;
            this.buttonSaveBrowse.Click += new System.EventHandler(this.buttonSaveBrowse_Click);
            // 
            // checkBox3
            // 
            this.checkBox3.AutoSize = true;
            this.checkBox3.Enabled = false;
            this.checkBox3.Location = new System.Drawing.Point(70, 318);
            this.checkBox3.Name = "checkBox3";
            this.checkBox3.Size = new System.Drawing.Size(330, 17);
            this.checkBox3.TabIndex = 7;
            this.checkBox3.Text = "Save the parts of each file in a folder of its own";
            this.checkBox3.UseVisualStyleBackColor = true;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(10, 347);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(248, 13);
            this.label14.TabIndex = 8;
            this.label14.Text = "Press Start to process the listed files.";
            // 
            // buttonStart
            // 
            this.buttonStart.Location = new System.Drawing.Point(440, 340);
            this.buttonStart.Name = "buttonStart";
            this.buttonStart.Size = new System.Drawing.Size(80, 28);
            this.buttonStart.TabIndex = 9;
            this.buttonStart.Text = "Start";
            this.buttonStart.UseVisualStyleBackColor = true;
            this.buttonStart.Click += new System.EventHandler(this.buttonStart_Click);
            // 
            // buttonView
            // 
            this.buttonView.Location = new System.Drawing.Point(526, 340);
            this.buttonView.Name = "buttonView";
            this.buttonView.Size = new System.Drawing.Size(80, 28);
            this.buttonView.TabIndex = 10;
            this.buttonView.Text = "View";
            this.buttonView.UseVisualStyleBackColor = true;
            this.buttonView.Click += new System.EventHandler(this.buttonView_Click);
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(10, 378);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(596, 20);
            this.progressBar1.TabIndex = 11;
            this.progressBar1.Visible = false;
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(12, 432);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 28);
            this.button1.TabIndex = 3;
            this.button1.Text = "About";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(93, 432);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(75, 28);
            this.button2.TabIndex = 4;
            this.button2.Text = "Web Site";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // buttonHelp
            // 
            this.buttonHelp.Location = new System.Drawing.Point(174, 432);
            this.buttonHelp.Name = "buttonHelp";
            this.buttonHelp.Size = new System.Drawing.Size(75, 28);
            this.buttonHelp.TabIndex = 5;
            this.buttonHelp.Text = "Help";
            this.buttonHelp.UseVisualStyleBackColor = true;
            this.buttonHelp.Click += new System.EventHandler(this.buttonHelp_Click);
            // 
            // buttonBack
            // 
            this.buttonBack.Enabled = false;
            this.buttonBack.Location = new System.Drawing.Point(391, 432);
            this.buttonBack.Name = "buttonBack";
            this.buttonBack.Size = new System.Drawing.Size(75, 28);
            this.buttonBack.TabIndex = 6;
            this.buttonBack.Text = "< Back";
            this.buttonBack.UseVisualStyleBackColor = true;
            this.buttonBack.Click += new System.EventHandler(this.buttonBack_Click);
            // 
            // buttonNext
            // 
            this.buttonNext.Location = new System.Drawing.Point(472, 432);
            this.buttonNext.Name = "buttonNext";
            this.buttonNext.Size = new System.Drawing.Size(75, 28);
            this.buttonNext.TabIndex = 7;
            this.buttonNext.Text = "Next >";
            this.buttonNext.UseVisualStyleBackColor = true;
            this.buttonNext.Click += new System.EventHandler(this.buttonNext_Click);
            // 
            // buttonExit
            // 
            this.buttonExit.Location = new System.Drawing.Point(553, 432);
            this.buttonExit.Name = "buttonExit";
            this.buttonExit.Size = new System.Drawing.Size(75, 28);
            this.buttonExit.TabIndex = 8;
            this.buttonExit.Text = "Exit";
            this.buttonExit.UseVisualStyleBackColor = true;
            this.buttonExit.Click += new System.EventHandler(this.buttonExit_Click);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Name = "columnHeader1";
            this.columnHeader1.Text = "Pages";
            this.columnHeader1.Width = 60;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Name = "columnHeader2";
            this.columnHeader2.Text = "File name";
            this.columnHeader2.Width = 150;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Name = "columnHeader3";
            this.columnHeader3.Text = "Page count";
            this.columnHeader3.Width = 70;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Name = "columnHeader4";
            this.columnHeader4.Text = "Type";
            this.columnHeader4.Width = 45;
            // 
            // columnHeader5
            // 
            this.columnHeader5.Name = "columnHeader5";
            this.columnHeader5.Text = "Path";
            this.columnHeader5.Width = 300;
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.openToolStripMenuItem,
            this.removeToolStripMenuItem,
            this.moveUpToolStripMenuItem,
            this.moveDownToolStripMenuItem,
            this.setPageRangeToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(162, 114);
            // 
            // openToolStripMenuItem
            // 
            this.openToolStripMenuItem.Name = "openToolStripMenuItem";
            this.openToolStripMenuItem.Size = new System.Drawing.Size(161, 22);
            this.openToolStripMenuItem.Text = "Open";
            this.openToolStripMenuItem.Click += new System.EventHandler(this.openToolStripMenuItem_Click);
            // 
            // removeToolStripMenuItem
            // 
            this.removeToolStripMenuItem.Name = "removeToolStripMenuItem";
            this.removeToolStripMenuItem.Size = new System.Drawing.Size(161, 22);
            this.removeToolStripMenuItem.Text = "Remove";
            this.removeToolStripMenuItem.Click += new System.EventHandler(this.removeToolStripMenuItem_Click);
            // 
            // moveUpToolStripMenuItem
            // 
            this.moveUpToolStripMenuItem.Name = "moveUpToolStripMenuItem";
            this.moveUpToolStripMenuItem.Size = new System.Drawing.Size(161, 22);
            this.moveUpToolStripMenuItem.Text = "Move Up";
            this.moveUpToolStripMenuItem.Click += new System.EventHandler(this.moveUpToolStripMenuItem_Click);
            // 
            // moveDownToolStripMenuItem
            // 
            this.moveDownToolStripMenuItem.Name = "moveDownToolStripMenuItem";
            this.moveDownToolStripMenuItem.Size = new System.Drawing.Size(161, 22);
            this.moveDownToolStripMenuItem.Text = "Move Down";
            this.moveDownToolStripMenuItem.Click += new System.EventHandler(this.moveDownToolStripMenuItem_Click);
            // 
            // setPageRangeToolStripMenuItem
            // 
            this.setPageRangeToolStripMenuItem.Name = "setPageRangeToolStripMenuItem";
            this.setPageRangeToolStripMenuItem.Size = new System.Drawing.Size(161, 22);
            this.setPageRangeToolStripMenuItem.Text = "Set Page Range";
            this.setPageRangeToolStripMenuItem.Click += new System.EventHandler(this.setPageRangeToolStripMenuItem_Click);
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.Multiselect = true;
            // 
            // saveFileDialog1
            // 
            this.saveFileDialog1.DefaultExt = "pdf";
            this.saveFileDialog1.Filter = "PDF File (*.PDF)|*.pdf";
            // 
            // openFileDialog2
            // 
            this.openFileDialog2.Filter = "PDF File (*.PDF)|*.pdf";
            // 
            // openFileDialog3
            // 
            this.openFileDialog3.Filter = "Image Files|*.jpeg;*.jpg;*.bmp;*.png;*.gif;*.tif;*.tiff";
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(640, 472);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.buttonHelp);
            this.Controls.Add(this.buttonBack);
            this.Controls.Add(this.buttonNext);
            this.Controls.Add(this.buttonExit);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "Form1";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "PDF Split & Merge Pro";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Form1_FormClosed);
            this.Load += new System.EventHandler(this.Form1_Load);
            this.contextMenuStrip1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.OR2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.OR1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ER2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ER1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PR)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.AR)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.R2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.R1)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.groupBoxFix.ResumeLayout(false);
            this.groupBoxFix.PerformLayout();
            this.groupBoxAppendImg.ResumeLayout(false);
            this.groupBoxAppendImg.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
