namespace facerec
{
    partial class Form2
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form2));
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.comboBoxDir = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.buttonSelect = new System.Windows.Forms.Button();
            this.label8 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.trackBar1 = new System.Windows.Forms.TrackBar();
            this.label6 = new System.Windows.Forms.Label();
            this.labelNoFaces = new System.Windows.Forms.Label();
            this.labelSelectNotice = new System.Windows.Forms.Label();
            this.pictureBoxHourGlass = new System.Windows.Forms.PictureBox();
            this.listViewFaces = new System.Windows.Forms.ListView();
            this.imageListFaces = new System.Windows.Forms.ImageList(this.components);
            this.buttonDone = new System.Windows.Forms.Button();
            this.label7 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.pictureBox4 = new System.Windows.Forms.PictureBox();
            this.pictureBox5 = new System.Windows.Forms.PictureBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.label2 = new System.Windows.Forms.Label();
            this.buttonNext = new System.Windows.Forms.Button();
            this.panelSelectPerson = new System.Windows.Forms.Panel();
            this.button3 = new System.Windows.Forms.Button();
            this.comboBoxNames = new System.Windows.Forms.ComboBox();
            this.button4 = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.imageListPeople = new System.Windows.Forms.ImageList(this.components);
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.selectFolderToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.trainToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.settingsToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.feedbackToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.timerAnimation = new System.Windows.Forms.Timer(this.components);
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusMessage = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripProgressBar1 = new System.Windows.Forms.ToolStripProgressBar();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusFileName = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusTagCount = new System.Windows.Forms.ToolStripStatusLabel();
            this.panelPhotos = new System.Windows.Forms.Panel();
            this.timerChangePhotoSize = new System.Windows.Forms.Timer(this.components);
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxHourGlass)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.panelSelectPerson.SuspendLayout();
            this.menuStrip1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.panelPhotos.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer2
            // 
            this.splitContainer2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.splitContainer2.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer2.IsSplitterFixed = true;
            this.splitContainer2.Location = new System.Drawing.Point(3, 24);
            this.splitContainer2.Margin = new System.Windows.Forms.Padding(0);
            this.splitContainer2.Name = "splitContainer2";
            this.splitContainer2.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer2.Panel1
            // 
            this.splitContainer2.Panel1.Controls.Add(this.comboBoxDir);
            this.splitContainer2.Panel1.Controls.Add(this.label5);
            this.splitContainer2.Panel1.Controls.Add(this.buttonSelect);
            this.splitContainer2.Panel1.Controls.Add(this.label8);
            this.splitContainer2.Panel1.Controls.Add(this.label1);
            this.splitContainer2.Panel1.Controls.Add(this.label3);
            this.splitContainer2.Panel1.Controls.Add(this.trackBar1);
            this.splitContainer2.Panel1.Controls.Add(this.label6);
            this.splitContainer2.Panel1.Paint += new System.Windows.Forms.PaintEventHandler(this.splitContainer2_Panel1_Paint);
            // 
            // splitContainer2.Panel2
            // 
            this.splitContainer2.Panel2.AutoScroll = true;
            this.splitContainer2.Panel2.Controls.Add(this.labelNoFaces);
            this.splitContainer2.Panel2.Controls.Add(this.labelSelectNotice);
            this.splitContainer2.Panel2.Controls.Add(this.pictureBoxHourGlass);
            this.splitContainer2.Panel2.Controls.Add(this.listViewFaces);
            this.splitContainer2.Panel2.Padding = new System.Windows.Forms.Padding(20, 0, 20, 0);
            this.splitContainer2.Size = new System.Drawing.Size(773, 319);
            this.splitContainer2.SplitterDistance = 70;
            this.splitContainer2.TabIndex = 13;
            // 
            // comboBoxDir
            // 
            this.comboBoxDir.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.comboBoxDir.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.FileSystem;
            this.comboBoxDir.BackColor = System.Drawing.Color.LightCyan;
            this.comboBoxDir.FormattingEnabled = true;
            this.comboBoxDir.Location = new System.Drawing.Point(94, 15);
            this.comboBoxDir.Name = "comboBoxDir";
            this.comboBoxDir.Size = new System.Drawing.Size(440, 21);
            this.comboBoxDir.TabIndex = 17;
            // 
            // label5
            // 
            this.label5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(626, 55);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(13, 13);
            this.label5.TabIndex = 15;
            this.label5.Text = "_";
            // 
            // buttonSelect
            // 
            this.buttonSelect.BackColor = System.Drawing.Color.Orange;
            this.buttonSelect.Font = new System.Drawing.Font("Arial Narrow", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonSelect.Location = new System.Drawing.Point(540, 10);
            this.buttonSelect.Name = "buttonSelect";
            this.buttonSelect.Size = new System.Drawing.Size(74, 30);
            this.buttonSelect.TabIndex = 2;
            this.buttonSelect.Text = "Select";
            this.buttonSelect.UseVisualStyleBackColor = false;
            this.buttonSelect.Click += new System.EventHandler(this.buttonSelect_Click);
            // 
            // label8
            // 
            this.label8.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(741, 60);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(13, 13);
            this.label8.TabIndex = 16;
            this.label8.Text = "+";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(24, 19);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(72, 13);
            this.label1.TabIndex = 4;
            this.label1.Text = "Photos folder:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(24, 52);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(61, 17);
            this.label3.TabIndex = 12;
            this.label3.Text = "Faces: ";
            // 
            // trackBar1
            // 
            this.trackBar1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.trackBar1.Location = new System.Drawing.Point(644, 41);
            this.trackBar1.Maximum = 120;
            this.trackBar1.Minimum = 40;
            this.trackBar1.Name = "trackBar1";
            this.trackBar1.Size = new System.Drawing.Size(95, 45);
            this.trackBar1.TabIndex = 2;
            this.trackBar1.TickFrequency = 10;
            this.trackBar1.Value = 80;
            this.trackBar1.ValueChanged += new System.EventHandler(this.trackBar1_ValueChanged);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(91, 54);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(141, 13);
            this.label6.TabIndex = 14;
            this.label6.Text = "(Click a face below to tag it.)";
            // 
            // labelNoFaces
            // 
            this.labelNoFaces.AutoSize = true;
            this.labelNoFaces.BackColor = System.Drawing.Color.White;
            this.labelNoFaces.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelNoFaces.Location = new System.Drawing.Point(110, 30);
            this.labelNoFaces.Name = "labelNoFaces";
            this.labelNoFaces.Size = new System.Drawing.Size(580, 29);
            this.labelNoFaces.TabIndex = 8;
            this.labelNoFaces.Text = "No faces found. Click 'Next' or select a different folder";
            this.labelNoFaces.Visible = false;
            // 
            // labelSelectNotice
            // 
            this.labelSelectNotice.AutoSize = true;
            this.labelSelectNotice.BackColor = System.Drawing.Color.White;
            this.labelSelectNotice.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelSelectNotice.Location = new System.Drawing.Point(245, 157);
            this.labelSelectNotice.Name = "labelSelectNotice";
            this.labelSelectNotice.Size = new System.Drawing.Size(316, 29);
            this.labelSelectNotice.TabIndex = 7;
            this.labelSelectNotice.Text = "Please select a folder to tag!";
            this.labelSelectNotice.Visible = false;
            // 
            // pictureBoxHourGlass
            // 
            this.pictureBoxHourGlass.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureBoxHourGlass.BackColor = System.Drawing.SystemColors.Control;
            this.pictureBoxHourGlass.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxHourGlass.Image")));
            this.pictureBoxHourGlass.Location = new System.Drawing.Point(316, 62);
            this.pictureBoxHourGlass.Name = "pictureBoxHourGlass";
            this.pictureBoxHourGlass.Size = new System.Drawing.Size(181, 100);
            this.pictureBoxHourGlass.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBoxHourGlass.TabIndex = 6;
            this.pictureBoxHourGlass.TabStop = false;
            this.pictureBoxHourGlass.Visible = false;
            // 
            // listViewFaces
            // 
            this.listViewFaces.BackColor = System.Drawing.Color.White;
            this.listViewFaces.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.listViewFaces.Cursor = System.Windows.Forms.Cursors.Hand;
            this.listViewFaces.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listViewFaces.LabelEdit = true;
            this.listViewFaces.LargeImageList = this.imageListFaces;
            this.listViewFaces.Location = new System.Drawing.Point(20, 0);
            this.listViewFaces.Margin = new System.Windows.Forms.Padding(0);
            this.listViewFaces.Name = "listViewFaces";
            this.listViewFaces.OwnerDraw = true;
            this.listViewFaces.Scrollable = false;
            this.listViewFaces.ShowItemToolTips = true;
            this.listViewFaces.Size = new System.Drawing.Size(733, 245);
            this.listViewFaces.TabIndex = 0;
            this.listViewFaces.UseCompatibleStateImageBehavior = false;
            this.listViewFaces.DrawItem += new System.Windows.Forms.DrawListViewItemEventHandler(this.listViewFaces_DrawItem);
            this.listViewFaces.ItemSelectionChanged += new System.Windows.Forms.ListViewItemSelectionChangedEventHandler(this.listViewFaces_ItemSelectionChanged);
            // 
            // imageListFaces
            // 
            this.imageListFaces.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListFaces.ImageStream")));
            this.imageListFaces.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListFaces.Images.SetKeyName(0, "Photo118090.00.jpg");
            this.imageListFaces.Images.SetKeyName(1, "Photo3733.00.jpg");
            this.imageListFaces.Images.SetKeyName(2, "Photo3737.00.jpg");
            this.imageListFaces.Images.SetKeyName(3, "Photo3745.00.jpg");
            this.imageListFaces.Images.SetKeyName(4, "Photo52720.00.jpg");
            this.imageListFaces.Images.SetKeyName(5, "Photo52780.00.jpg");
            this.imageListFaces.Images.SetKeyName(6, "Photo52792.00.jpg");
            this.imageListFaces.Images.SetKeyName(7, "Photo52798.00.jpg");
            this.imageListFaces.Images.SetKeyName(8, "Photo118025.00.jpg");
            this.imageListFaces.Images.SetKeyName(9, "Photo118034.00.jpg");
            this.imageListFaces.Images.SetKeyName(10, "Photo118039.00.jpg");
            this.imageListFaces.Images.SetKeyName(11, "Photo118067.02.jpg");
            // 
            // buttonDone
            // 
            this.buttonDone.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonDone.BackColor = System.Drawing.Color.Orange;
            this.buttonDone.Font = new System.Drawing.Font("Arial Narrow", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonDone.Location = new System.Drawing.Point(540, 7);
            this.buttonDone.Name = "buttonDone";
            this.buttonDone.Size = new System.Drawing.Size(91, 42);
            this.buttonDone.TabIndex = 13;
            this.buttonDone.Text = "Done";
            this.buttonDone.UseVisualStyleBackColor = false;
            this.buttonDone.Click += new System.EventHandler(this.buttonDone_Click);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(86, 40);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(170, 13);
            this.label7.TabIndex = 12;
            this.label7.Text = "(click a photo to highlight its faces)";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(20, 38);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(63, 17);
            this.label4.TabIndex = 11;
            this.label4.Text = "Photos:";
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.LightCyan;
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel1.Controls.Add(this.pictureBox4);
            this.panel1.Controls.Add(this.pictureBox5);
            this.panel1.Controls.Add(this.pictureBox1);
            this.panel1.Controls.Add(this.pictureBox3);
            this.panel1.Controls.Add(this.pictureBox2);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Location = new System.Drawing.Point(18, 58);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(735, 117);
            this.panel1.TabIndex = 10;
            // 
            // pictureBox4
            // 
            this.pictureBox4.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pictureBox4.Location = new System.Drawing.Point(465, 13);
            this.pictureBox4.Name = "pictureBox4";
            this.pictureBox4.Size = new System.Drawing.Size(90, 90);
            this.pictureBox4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox4.TabIndex = 8;
            this.pictureBox4.TabStop = false;
            this.pictureBox4.Click += new System.EventHandler(this.pictureBoxAll_Click);
            // 
            // pictureBox5
            // 
            this.pictureBox5.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pictureBox5.Location = new System.Drawing.Point(616, 13);
            this.pictureBox5.Name = "pictureBox5";
            this.pictureBox5.Size = new System.Drawing.Size(90, 90);
            this.pictureBox5.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox5.TabIndex = 9;
            this.pictureBox5.TabStop = false;
            this.pictureBox5.Click += new System.EventHandler(this.pictureBoxAll_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pictureBox1.Location = new System.Drawing.Point(12, 13);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(90, 90);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox1.TabIndex = 5;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.Click += new System.EventHandler(this.pictureBoxAll_Click);
            // 
            // pictureBox3
            // 
            this.pictureBox3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pictureBox3.Location = new System.Drawing.Point(314, 13);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(90, 90);
            this.pictureBox3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox3.TabIndex = 7;
            this.pictureBox3.TabStop = false;
            this.pictureBox3.Click += new System.EventHandler(this.pictureBoxAll_Click);
            // 
            // pictureBox2
            // 
            this.pictureBox2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pictureBox2.Location = new System.Drawing.Point(163, 13);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(90, 90);
            this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox2.TabIndex = 6;
            this.pictureBox2.TabStop = false;
            this.pictureBox2.Click += new System.EventHandler(this.pictureBoxAll_Click);
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.Orange;
            this.label2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label2.Location = new System.Drawing.Point(3, 3);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(110, 110);
            this.label2.TabIndex = 10;
            this.label2.Visible = false;
            // 
            // buttonNext
            // 
            this.buttonNext.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonNext.BackColor = System.Drawing.Color.Orange;
            this.buttonNext.Font = new System.Drawing.Font("Arial Narrow", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonNext.Location = new System.Drawing.Point(650, 7);
            this.buttonNext.Name = "buttonNext";
            this.buttonNext.Size = new System.Drawing.Size(103, 42);
            this.buttonNext.TabIndex = 3;
            this.buttonNext.Text = "Next >";
            this.buttonNext.UseVisualStyleBackColor = false;
            this.buttonNext.Click += new System.EventHandler(this.buttonNext_Click);
            // 
            // panelSelectPerson
            // 
            this.panelSelectPerson.BackColor = System.Drawing.Color.LightSeaGreen;
            this.panelSelectPerson.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelSelectPerson.Controls.Add(this.button3);
            this.panelSelectPerson.Controls.Add(this.comboBoxNames);
            this.panelSelectPerson.Controls.Add(this.button4);
            this.panelSelectPerson.Controls.Add(this.button1);
            this.panelSelectPerson.ForeColor = System.Drawing.Color.Black;
            this.panelSelectPerson.Location = new System.Drawing.Point(257, 287);
            this.panelSelectPerson.Margin = new System.Windows.Forms.Padding(0);
            this.panelSelectPerson.Name = "panelSelectPerson";
            this.panelSelectPerson.Padding = new System.Windows.Forms.Padding(10);
            this.panelSelectPerson.Size = new System.Drawing.Size(268, 187);
            this.panelSelectPerson.TabIndex = 4;
            this.panelSelectPerson.Visible = false;
            // 
            // button3
            // 
            this.button3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.button3.BackColor = System.Drawing.Color.Orange;
            this.button3.Font = new System.Drawing.Font("Arial Narrow", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button3.Location = new System.Drawing.Point(121, 147);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(75, 30);
            this.button3.TabIndex = 2;
            this.button3.Text = "Cancel";
            this.button3.UseVisualStyleBackColor = false;
            this.button3.Click += new System.EventHandler(this.button3_Click);
            // 
            // comboBoxNames
            // 
            this.comboBoxNames.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.comboBoxNames.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Append;
            this.comboBoxNames.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.comboBoxNames.BackColor = System.Drawing.Color.LightCyan;
            this.comboBoxNames.DropDownStyle = System.Windows.Forms.ComboBoxStyle.Simple;
            this.comboBoxNames.Items.AddRange(new object[] {
            "aa",
            "abc",
            "bb",
            "cc"});
            this.comboBoxNames.Location = new System.Drawing.Point(10, 10);
            this.comboBoxNames.Margin = new System.Windows.Forms.Padding(0);
            this.comboBoxNames.Name = "comboBoxNames";
            this.comboBoxNames.Size = new System.Drawing.Size(248, 137);
            this.comboBoxNames.Sorted = true;
            this.comboBoxNames.TabIndex = 5;
            this.comboBoxNames.Text = "[Type name or select below]";
            this.comboBoxNames.MouseClick += new System.Windows.Forms.MouseEventHandler(this.comboBoxNames_MouseClick);
            this.comboBoxNames.SelectionChangeCommitted += delegate { this.comboBoxNames_MouseClick(this.comboBoxNames, null); };
            this.comboBoxNames.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.comboBoxNames_PreviewKeyDown);
            // 
            // button4
            // 
            this.button4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.button4.BackColor = System.Drawing.Color.Orange;
            this.button4.Font = new System.Drawing.Font("Arial Narrow", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button4.Location = new System.Drawing.Point(10, 147);
            this.button4.Name = "button4";
            this.button4.Size = new System.Drawing.Size(99, 30);
            this.button4.TabIndex = 4;
            this.button4.Text = "Not a face";
            this.button4.UseVisualStyleBackColor = false;
            this.button4.Click += new System.EventHandler(this.button4_Click);
            // 
            // button1
            // 
            this.button1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.button1.BackColor = System.Drawing.Color.Orange;
            this.button1.Font = new System.Drawing.Font("Arial Narrow", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button1.Location = new System.Drawing.Point(208, 147);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(49, 30);
            this.button1.TabIndex = 1;
            this.button1.Text = "OK";
            this.button1.UseVisualStyleBackColor = false;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // imageListPeople
            // 
            this.imageListPeople.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListPeople.ImageStream")));
            this.imageListPeople.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListPeople.Images.SetKeyName(0, "Photo118090.00.jpg");
            this.imageListPeople.Images.SetKeyName(1, "Photo3733.00.jpg");
            this.imageListPeople.Images.SetKeyName(2, "Photo3737.00.jpg");
            this.imageListPeople.Images.SetKeyName(3, "Photo3745.00.jpg");
            this.imageListPeople.Images.SetKeyName(4, "Photo52720.00.jpg");
            this.imageListPeople.Images.SetKeyName(5, "Photo52780.00.jpg");
            this.imageListPeople.Images.SetKeyName(6, "Photo52792.00.jpg");
            this.imageListPeople.Images.SetKeyName(7, "Photo52798.00.jpg");
            this.imageListPeople.Images.SetKeyName(8, "Photo118025.00.jpg");
            this.imageListPeople.Images.SetKeyName(9, "Photo118034.00.jpg");
            this.imageListPeople.Images.SetKeyName(10, "Photo118039.00.jpg");
            this.imageListPeople.Images.SetKeyName(11, "Photo118067.02.jpg");
            // 
            // menuStrip1
            // 
            this.menuStrip1.BackColor = System.Drawing.Color.LightSeaGreen;
            this.menuStrip1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.selectFolderToolStripMenuItem,
            this.trainToolStripMenuItem,
            this.settingsToolStripMenuItem1,
            this.feedbackToolStripMenuItem,
            this.helpToolStripMenuItem2,
            this.aboutToolStripMenuItem1});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(780, 24);
            this.menuStrip1.TabIndex = 12;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // selectFolderToolStripMenuItem
            // 
            this.selectFolderToolStripMenuItem.BackgroundImage = global::PhotoTag.Properties.Resources.back;
            this.selectFolderToolStripMenuItem.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.selectFolderToolStripMenuItem.Margin = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.selectFolderToolStripMenuItem.Name = "selectFolderToolStripMenuItem";
            this.selectFolderToolStripMenuItem.Size = new System.Drawing.Size(92, 20);
            this.selectFolderToolStripMenuItem.Text = "&Select folder";
            this.selectFolderToolStripMenuItem.Click += new System.EventHandler(this.selectFolderToolStripMenuItem_Click);
            // 
            // trainToolStripMenuItem
            // 
            this.trainToolStripMenuItem.BackgroundImage = global::PhotoTag.Properties.Resources.back;
            this.trainToolStripMenuItem.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.trainToolStripMenuItem.Margin = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.trainToolStripMenuItem.Name = "trainToolStripMenuItem";
            this.trainToolStripMenuItem.Size = new System.Drawing.Size(52, 20);
            this.trainToolStripMenuItem.Text = "&Learn";
            this.trainToolStripMenuItem.Click += new System.EventHandler(this.trainToolStripMenuItem_Click);
            // 
            // settingsToolStripMenuItem1
            // 
            this.settingsToolStripMenuItem1.BackgroundImage = global::PhotoTag.Properties.Resources.back;
            this.settingsToolStripMenuItem1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.settingsToolStripMenuItem1.Margin = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.settingsToolStripMenuItem1.Name = "settingsToolStripMenuItem1";
            this.settingsToolStripMenuItem1.Size = new System.Drawing.Size(66, 20);
            this.settingsToolStripMenuItem1.Text = "S&ettings";
            this.settingsToolStripMenuItem1.Click += new System.EventHandler(this.settingsToolStripMenuItem1_Click);
            // 
            // feedbackToolStripMenuItem
            // 
            this.feedbackToolStripMenuItem.BackgroundImage = global::PhotoTag.Properties.Resources.back;
            this.feedbackToolStripMenuItem.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.feedbackToolStripMenuItem.Margin = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.feedbackToolStripMenuItem.Name = "feedbackToolStripMenuItem";
            this.feedbackToolStripMenuItem.Size = new System.Drawing.Size(74, 20);
            this.feedbackToolStripMenuItem.Text = "&Feedback";
            this.feedbackToolStripMenuItem.Click += new System.EventHandler(this.feedbackToolStripMenuItem_Click);
            // 
            // helpToolStripMenuItem2
            // 
            this.helpToolStripMenuItem2.BackgroundImage = global::PhotoTag.Properties.Resources.back;
            this.helpToolStripMenuItem2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.helpToolStripMenuItem2.Margin = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.helpToolStripMenuItem2.Name = "helpToolStripMenuItem2";
            this.helpToolStripMenuItem2.Size = new System.Drawing.Size(53, 20);
            this.helpToolStripMenuItem2.Text = " &Help ";
            this.helpToolStripMenuItem2.Click += new System.EventHandler(this.helpToolStripMenuItem2_Click);
            // 
            // aboutToolStripMenuItem1
            // 
            this.aboutToolStripMenuItem1.BackgroundImage = global::PhotoTag.Properties.Resources.back;
            this.aboutToolStripMenuItem1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.aboutToolStripMenuItem1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.aboutToolStripMenuItem1.Margin = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.aboutToolStripMenuItem1.Name = "aboutToolStripMenuItem1";
            this.aboutToolStripMenuItem1.Padding = new System.Windows.Forms.Padding(0);
            this.aboutToolStripMenuItem1.Size = new System.Drawing.Size(53, 20);
            this.aboutToolStripMenuItem1.Text = " &About ";
            this.aboutToolStripMenuItem1.Click += new System.EventHandler(this.aboutToolStripMenuItem1_Click);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "Photo3733.jpg");
            // 
            // folderBrowserDialog1
            // 
            this.folderBrowserDialog1.Description = "Select a directory containing the photos you want to tag";
            this.folderBrowserDialog1.ShowNewFolderButton = false;
            // 
            // splitter1
            // 
            this.splitter1.Location = new System.Drawing.Point(0, 24);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(3, 533);
            this.splitter1.TabIndex = 1;
            this.splitter1.TabStop = false;
            // 
            // timerAnimation
            // 
            this.timerAnimation.Interval = 200;
            this.timerAnimation.Tick += new System.EventHandler(this.timerAnimation_Tick);
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            this.toolStripStatusLabel1.BorderStyle = System.Windows.Forms.Border3DStyle.Sunken;
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Size = new System.Drawing.Size(57, 17);
            this.toolStripStatusLabel1.Text = "(x/y) files";
            this.toolStripStatusLabel1.Click += new System.EventHandler(this.toolStripStatusLabel1_Click);
            // 
            // toolStripStatusMessage
            // 
            this.toolStripStatusMessage.AutoSize = false;
            this.toolStripStatusMessage.ForeColor = System.Drawing.Color.Red;
            this.toolStripStatusMessage.Margin = new System.Windows.Forms.Padding(10, 3, 0, 2);
            this.toolStripStatusMessage.Name = "toolStripStatusMessage";
            this.toolStripStatusMessage.Size = new System.Drawing.Size(160, 17);
            this.toolStripStatusMessage.Text = "Loading images please wait...";
            this.toolStripStatusMessage.Visible = false;
            // 
            // toolStripProgressBar1
            // 
            this.toolStripProgressBar1.Name = "toolStripProgressBar1";
            this.toolStripProgressBar1.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.toolStripProgressBar1.Size = new System.Drawing.Size(110, 16);
            this.toolStripProgressBar1.Visible = false;
            // 
            // statusStrip1
            // 
            this.statusStrip1.BackColor = System.Drawing.SystemColors.Control;
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel1,
            this.toolStripStatusFileName,
            this.toolStripStatusMessage,
            this.toolStripProgressBar1,
            this.toolStripStatusTagCount});
            this.statusStrip1.Location = new System.Drawing.Point(3, 535);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(777, 22);
            this.statusStrip1.TabIndex = 13;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // toolStripStatusFileName
            // 
            this.toolStripStatusFileName.Name = "toolStripStatusFileName";
            this.toolStripStatusFileName.Size = new System.Drawing.Size(47, 17);
            this.toolStripStatusFileName.Text = "filename";
            // 
            // toolStripStatusTagCount
            // 
            this.toolStripStatusTagCount.Name = "toolStripStatusTagCount";
            this.toolStripStatusTagCount.Size = new System.Drawing.Size(47, 17);
            this.toolStripStatusTagCount.Text = "Tagged:";
            // 
            // panelPhotos
            // 
            this.panelPhotos.Controls.Add(this.buttonDone);
            this.panelPhotos.Controls.Add(this.panel1);
            this.panelPhotos.Controls.Add(this.label7);
            this.panelPhotos.Controls.Add(this.buttonNext);
            this.panelPhotos.Controls.Add(this.label4);
            this.panelPhotos.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelPhotos.Location = new System.Drawing.Point(3, 346);
            this.panelPhotos.Name = "panelPhotos";
            this.panelPhotos.Padding = new System.Windows.Forms.Padding(10, 0, 10, 0);
            this.panelPhotos.Size = new System.Drawing.Size(777, 189);
            this.panelPhotos.TabIndex = 14;
            // 
            // timerChangePhotoSize
            // 
            this.timerChangePhotoSize.Tick += new System.EventHandler(this.timerChangePhotoSize_Tick);
            // 
            // Form2
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.LightSeaGreen;
            this.ClientSize = new System.Drawing.Size(780, 557);
            this.Controls.Add(this.panelSelectPerson);
            this.Controls.Add(this.panelPhotos);
            this.Controls.Add(this.splitContainer2);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.splitter1);
            this.Controls.Add(this.menuStrip1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(600, 500);
            this.Name = "Form2";
            this.Text = "Tag A Pic";
            this.Load += new System.EventHandler(this.Form2_Load);
            this.Shown += new System.EventHandler(this.Form2_Shown);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form2_FormClosing);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel1.PerformLayout();
            this.splitContainer2.Panel2.ResumeLayout(false);
            this.splitContainer2.Panel2.PerformLayout();
            this.splitContainer2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.trackBar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxHourGlass)).EndInit();
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.panelSelectPerson.ResumeLayout(false);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.panelPhotos.ResumeLayout(false);
            this.panelPhotos.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Button buttonSelect;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.ListView listViewFaces;
        private System.Windows.Forms.ImageList imageListFaces;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.TrackBar trackBar1;
        private System.Windows.Forms.Button buttonNext;
        private System.Windows.Forms.Button button3;
        private System.Windows.Forms.ImageList imageListPeople;
        private System.Windows.Forms.Panel panelSelectPerson;
        private System.Windows.Forms.Splitter splitter1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.PictureBox pictureBox5;
        private System.Windows.Forms.PictureBox pictureBox4;
        private System.Windows.Forms.PictureBox pictureBox3;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.PictureBox pictureBoxHourGlass;
        private System.Windows.Forms.Timer timerAnimation;
        private System.Windows.Forms.SplitContainer splitContainer2;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusMessage;
        private System.Windows.Forms.ToolStripProgressBar toolStripProgressBar1;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusFileName;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusTagCount;
        private System.Windows.Forms.Button button4;
        private System.Windows.Forms.Button buttonDone;
        private System.Windows.Forms.ComboBox comboBoxNames;
        private System.Windows.Forms.Label labelSelectNotice;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ComboBox comboBoxDir;
        private System.Windows.Forms.ToolStripMenuItem selectFolderToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem trainToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem settingsToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem feedbackToolStripMenuItem;
        private System.Windows.Forms.Panel panelPhotos;
        private System.Windows.Forms.Timer timerChangePhotoSize;
        private System.Windows.Forms.Label labelNoFaces;
    }
}
