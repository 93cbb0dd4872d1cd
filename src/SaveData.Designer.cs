namespace RaldaZo
{
    using System;
    using System.Windows.Forms;

    public partial class SaveData : Form
    {
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SaveData));
            this.textbox_selected_folder = new System.Windows.Forms.TextBox();
            this.GB_Saving_Types = new System.Windows.Forms.GroupBox();
            this.radio_Españollocal = new System.Windows.Forms.RadioButton();
            this.rdo_intunewin = new System.Windows.Forms.RadioButton();
            this.rdo_SolvarioOneDrives = new System.Windows.Forms.RadioButton();
            this.radio_Emails = new System.Windows.Forms.RadioButton();
            this.radio_Splitting = new System.Windows.Forms.RadioButton();
            this.radio_Text = new System.Windows.Forms.RadioButton();
            this.radio_CSV = new System.Windows.Forms.RadioButton();
            this.radio_Combineted_Single_PDF = new System.Windows.Forms.RadioButton();
            this.radio_Single_PDF = new System.Windows.Forms.RadioButton();
            this.GB_Save_Path = new System.Windows.Forms.GroupBox();
            this.btn_Another_Folder = new System.Windows.Forms.Button();
            this.link_Saved_Data_Folder = new System.Windows.Forms.LinkLabel();
            this.btn_Convert = new System.Windows.Forms.Button();
            this.btn_Cancel = new System.Windows.Forms.Button();
            this.conversion_process_bar = new System.Windows.Forms.ProgressBar();
            this.lblStatus = new System.Windows.Forms.Label();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.Instruction_Url = new System.Windows.Forms.LinkLabel();
            this.FileOrFolderTreeView = new System.Windows.Forms.TreeView();
            this.MyImageList = new System.Windows.Forms.ImageList(this.components);
            this.statusBar = new System.Windows.Forms.StatusStrip();
            this.v_line = new System.Windows.Forms.Panel();
            this.url2 = new System.Windows.Forms.LinkLabel();
            this.chkSplitFile = new System.Windows.Forms.CheckBox();
            this.lblanguage = new System.Windows.Forms.Label();
            this.lanGroup = new System.Windows.Forms.GroupBox();
            this.language = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.GB_Date_Filter = new System.Windows.Forms.GroupBox();
            this.chkdate = new System.Windows.Forms.CheckBox();
            this.lblIncludeDate = new System.Windows.Forms.Label();
            this.lblTo = new System.Windows.Forms.Label();
            this.dtend = new System.Windows.Forms.DateTimePicker();
            this.dtstart = new System.Windows.Forms.DateTimePicker();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.pnlLoading = new System.Windows.Forms.Panel();
            this.loadingCircle1 = new MRG.Controls.UI.LoadingCircle();
            this.lblImporting = new System.Windows.Forms.Label();
            this.MELVAZA = new System.Windows.Forms.RadioButton();
            this.GB_Saving_Types.SuspendLayout();
            this.GB_Save_Path.SuspendLayout();
            this.lanGroup.SuspendLayout();
            this.GB_Date_Filter.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.pnlLoading.SuspendLayout();
            this.SuspendLayout();
            // 
            // textbox_selected_folder
            // 
            this.textbox_selected_folder.Enabled = false;
            this.textbox_selected_folder.Location = new System.Drawing.Point(11, 17);
            this.textbox_selected_folder.Multiline = true;
            this.textbox_selected_folder.Name = "textbox_selected_folder";
            this.textbox_selected_folder.Size = new System.Drawing.Size(383, 24);
            this.textbox_selected_folder.TabIndex = 5;
            // 
            // GB_Saving_Types
            // 
            this.GB_Saving_Types.Controls.Add(this.MELVAZA);
            this.GB_Saving_Types.Controls.Add(this.radio_Españollocal);
            this.GB_Saving_Types.Controls.Add(this.rdo_intunewin);
            this.GB_Saving_Types.Controls.Add(this.rdo_SolvarioOneDrives);
            this.GB_Saving_Types.Controls.Add(this.radio_Emails);
            this.GB_Saving_Types.Controls.Add(this.radio_Splitting);
            this.GB_Saving_Types.Controls.Add(this.radio_Text);
            this.GB_Saving_Types.Controls.Add(this.radio_CSV);
            this.GB_Saving_Types.Controls.Add(this.radio_Combineted_Single_PDF);
            this.GB_Saving_Types.Controls.Add(this.radio_Single_PDF);
            this.GB_Saving_Types.Location = new System.Drawing.Point(211, 113);
            this.GB_Saving_Types.Name = "GB_Saving_Types";
            this.GB_Saving_Types.Size = new System.Drawing.Size(482, 144);
            this.GB_Saving_Types.TabIndex = 7;
            this.GB_Saving_Types.TabStop = false;
            this.GB_Saving_Types.Enter += new System.EventHandler(this.OnControlEnter);
            // 
            // radio_Españollocal
            // 
            this.radio_Españollocal.AutoSize = true;
            this.radio_Españollocal.Location = new System.Drawing.Point(373, 82);
            this.radio_Españollocal.Name = "radio_Españollocal";
            this.radio_Españollocal.Size = new System.Drawing.Size(86, 17);
            this.radio_Españollocal.TabIndex = 9;
            this.radio_Españollocal.TabStop = true;
            this.radio_Españollocal.Text = "European";
            this.radio_Españollocal.UseVisualStyleBackColor = true;
            this.radio_Españollocal.CheckedChanged += new System.EventHandler(this.rbFormat8_CheckedChanged);
            // 
            // rdo_intunewin
            // 
            this.rdo_intunewin.AutoSize = true;
            this.rdo_intunewin.Location = new System.Drawing.Point(186, 81);
            this.rdo_intunewin.Name = "rdo_intunewin";
            this.rdo_intunewin.Size = new System.Drawing.Size(86, 17);
            this.rdo_intunewin.TabIndex = 8;
            this.rdo_intunewin.TabStop = true;
            this.rdo_intunewin.Text = "Intunewin";
            this.rdo_intunewin.UseVisualStyleBackColor = true;
            this.rdo_intunewin.CheckedChanged += new System.EventHandler(this.rbFormat7_CheckedChanged);
            // 
            // rdo_SolvarioOneDrives
            // 
            this.rdo_SolvarioOneDrives.AutoSize = true;
            this.rdo_SolvarioOneDrives.Location = new System.Drawing.Point(11, 82);
            this.rdo_SolvarioOneDrives.Name = "rdo_SolvarioOneDrives";
            this.rdo_SolvarioOneDrives.Size = new System.Drawing.Size(93, 17);
            this.rdo_SolvarioOneDrives.TabIndex = 7;
            this.rdo_SolvarioOneDrives.TabStop = true;
            this.rdo_SolvarioOneDrives.Text = "SolvarioOneDrives";
            this.rdo_SolvarioOneDrives.UseVisualStyleBackColor = true;
            this.rdo_SolvarioOneDrives.CheckedChanged += new System.EventHandler(this.rbFormat6_CheckedChanged);
            // 
            // radio_Emails
            // 
            this.radio_Emails.AutoSize = true;
            this.radio_Emails.Location = new System.Drawing.Point(373, 49);
            this.radio_Emails.Name = "radio_Emails";
            this.radio_Emails.Size = new System.Drawing.Size(96, 17);
            this.radio_Emails.TabIndex = 6;
            this.radio_Emails.TabStop = true;
            this.radio_Emails.Text = "Individual EML";
            this.radio_Emails.UseVisualStyleBackColor = true;
            this.radio_Emails.CheckedChanged += new System.EventHandler(this.rbFormat5_CheckedChanged);
            // 
            // radio_Splitting
            // 
            this.radio_Splitting.AutoSize = true;
            this.radio_Splitting.Location = new System.Drawing.Point(373, 22);
            this.radio_Splitting.Name = "radio_Splitting";
            this.radio_Splitting.Size = new System.Drawing.Size(94, 17);
            this.radio_Splitting.TabIndex = 5;
            this.radio_Splitting.TabStop = true;
            this.radio_Splitting.Text = "Splitting PDF\'s";
            this.radio_Splitting.UseVisualStyleBackColor = true;
            this.radio_Splitting.CheckedChanged += new System.EventHandler(this.rbFormat4_CheckedChanged);
            // 
            // radio_Text
            // 
            this.radio_Text.AutoSize = true;
            this.radio_Text.Location = new System.Drawing.Point(184, 50);
            this.radio_Text.Name = "radio_Text";
            this.radio_Text.Size = new System.Drawing.Size(95, 17);
            this.radio_Text.TabIndex = 4;
            this.radio_Text.TabStop = true;
            this.radio_Text.Text = "Individual Text";
            this.radio_Text.UseVisualStyleBackColor = true;
            this.radio_Text.CheckedChanged += new System.EventHandler(this.rbFormat3_CheckedChanged);
            // 
            // radio_CSV
            // 
            this.radio_CSV.AutoSize = true;
            this.radio_CSV.Location = new System.Drawing.Point(11, 50);
            this.radio_CSV.Name = "radio_CSV";
            this.radio_CSV.Size = new System.Drawing.Size(89, 17);
            this.radio_CSV.TabIndex = 3;
            this.radio_CSV.TabStop = true;
            this.radio_CSV.Text = "Combined CSV";
            this.radio_CSV.UseVisualStyleBackColor = true;
            this.radio_CSV.CheckedChanged += new System.EventHandler(this.rbFormat2_CheckedChanged);
            // 
            // radio_Combineted_Single_PDF
            // 
            this.radio_Combineted_Single_PDF.AutoSize = true;
            this.radio_Combineted_Single_PDF.Location = new System.Drawing.Point(184, 20);
            this.radio_Combineted_Single_PDF.Name = "radio_Combineted_Single_PDF";
            this.radio_Combineted_Single_PDF.Size = new System.Drawing.Size(87, 17);
            this.radio_Combineted_Single_PDF.TabIndex = 2;
            this.radio_Combineted_Single_PDF.TabStop = true;
            this.radio_Combineted_Single_PDF.Text = "Combined PDF";
            this.radio_Combineted_Single_PDF.UseVisualStyleBackColor = true;
            this.radio_Combineted_Single_PDF.CheckedChanged += new System.EventHandler(this.rbFormat1_CheckedChanged);
            // 
            // radio_Single_PDF
            // 
            this.radio_Single_PDF.AutoSize = true;
            this.radio_Single_PDF.Checked = true;
            this.radio_Single_PDF.Location = new System.Drawing.Point(10, 19);
            this.radio_Single_PDF.Name = "radio_Single_PDF";
            this.radio_Single_PDF.Size = new System.Drawing.Size(86, 17);
            this.radio_Single_PDF.TabIndex = 1;
            this.radio_Single_PDF.TabStop = true;
            this.radio_Single_PDF.Text = "Individual PDF";
            this.radio_Single_PDF.UseVisualStyleBackColor = true;
            this.radio_Single_PDF.CheckedChanged += new System.EventHandler(this.rbFormatDefault_CheckedChanged);
            // 
            // GB_Save_Path
            // 
            this.GB_Save_Path.Controls.Add(this.btn_Another_Folder);
            this.GB_Save_Path.Controls.Add(this.textbox_selected_folder);
            this.GB_Save_Path.Location = new System.Drawing.Point(211, 28);
            this.GB_Save_Path.Name = "GB_Save_Path";
            this.GB_Save_Path.Size = new System.Drawing.Size(481, 52);
            this.GB_Save_Path.TabIndex = 12;
            this.GB_Save_Path.TabStop = false;
            // 
            // btn_Another_Folder
            // 
            this.btn_Another_Folder.Location = new System.Drawing.Point(400, 14);
            this.btn_Another_Folder.Name = "btn_Another_Folder";
            this.btn_Another_Folder.Size = new System.Drawing.Size(75, 27);
            this.btn_Another_Folder.TabIndex = 6;
            this.btn_Another_Folder.Text = "Browse";
            this.btn_Another_Folder.UseVisualStyleBackColor = true;
            this.btn_Another_Folder.Click += new System.EventHandler(this.BrowseButton_Click);
            // 
            // link_Saved_Data_Folder
            // 
            this.link_Saved_Data_Folder.AutoSize = true;
            this.link_Saved_Data_Folder.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.link_Saved_Data_Folder.Location = new System.Drawing.Point(211, 9);
            this.link_Saved_Data_Folder.Name = "link_Saved_Data_Folder";
            this.link_Saved_Data_Folder.Size = new System.Drawing.Size(119, 13);
            this.link_Saved_Data_Folder.TabIndex = 13;
            this.link_Saved_Data_Folder.TabStop = true;
            this.link_Saved_Data_Folder.Text = "Select Destination Path";
            // 
            // btn_Convert
            // 
            this.btn_Convert.Location = new System.Drawing.Point(267, 544);
            this.btn_Convert.Name = "btn_Convert";
            this.btn_Convert.Size = new System.Drawing.Size(120, 32);
            this.btn_Convert.TabIndex = 14;
            this.btn_Convert.Text = "Save";
            this.btn_Convert.UseVisualStyleBackColor = true;
            this.btn_Convert.Click += new System.EventHandler(this.btnExport_Click);
            // 
            // btn_Cancel
            // 
            this.btn_Cancel.Location = new System.Drawing.Point(393, 544);
            this.btn_Cancel.Name = "btn_Cancel";
            this.btn_Cancel.Size = new System.Drawing.Size(85, 32);
            this.btn_Cancel.TabIndex = 15;
            this.btn_Cancel.Text = "Cancel";
            this.btn_Cancel.UseVisualStyleBackColor = true;
            this.btn_Cancel.Click += new System.EventHandler(this.CancelButton_Click);
            // 
            // conversion_process_bar
            // 
            this.conversion_process_bar.Location = new System.Drawing.Point(211, 513);
            this.conversion_process_bar.Name = "conversion_process_bar";
            this.conversion_process_bar.Size = new System.Drawing.Size(484, 22);
            this.conversion_process_bar.TabIndex = 17;
            // 
            // lblStatus
            // 
            this.lblStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblStatus.Location = new System.Drawing.Point(7, 58);
            this.lblStatus.Name = "url_Link";
            this.lblStatus.Size = new System.Drawing.Size(470, 29);
            this.lblStatus.TabIndex = 18;
            this.lblStatus.Click += new System.EventHandler(this.OnControlClick);
            // 
            // Instruction_Url
            // 
            this.Instruction_Url.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.Instruction_Url.Location = new System.Drawing.Point(7, 22);
            this.Instruction_Url.Name = "Instruction_Url";
            this.Instruction_Url.Size = new System.Drawing.Size(470, 26);
            this.Instruction_Url.TabIndex = 19;
            this.Instruction_Url.TabStop = true;
            this.Instruction_Url.Text = "Access Instructions";
            // 
            // FileOrFolderTreeView
            // 
            this.FileOrFolderTreeView.CheckBoxes = true;
            this.FileOrFolderTreeView.FullRowSelect = true;
            this.FileOrFolderTreeView.HideSelection = false;
            this.FileOrFolderTreeView.ImageIndex = 0;
            this.FileOrFolderTreeView.ImageList = this.MyImageList;
            this.FileOrFolderTreeView.Location = new System.Drawing.Point(3, 3);
            this.FileOrFolderTreeView.Name = "FileOrFolderTreeView";
            this.FileOrFolderTreeView.SelectedImageIndex = 0;
            this.FileOrFolderTreeView.Size = new System.Drawing.Size(198, 599);
            this.FileOrFolderTreeView.TabIndex = 20;
            this.FileOrFolderTreeView.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.treeView1_AfterCheck);
            // 
            // MyImageList
            // 
            this.MyImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("MyImageList.ImageStream")));
            this.MyImageList.TransparentColor = System.Drawing.Color.Transparent;
            this.MyImageList.Images.SetKeyName(0, "");
            this.MyImageList.Images.SetKeyName(1, "");
            this.MyImageList.Images.SetKeyName(2, "");
            this.MyImageList.Images.SetKeyName(3, "");
            this.MyImageList.Images.SetKeyName(4, "");
            this.MyImageList.Images.SetKeyName(5, "");
            this.MyImageList.Images.SetKeyName(6, "");
            this.MyImageList.Images.SetKeyName(7, "");
            this.MyImageList.Images.SetKeyName(8, "");
            this.MyImageList.Images.SetKeyName(9, "");
            this.MyImageList.Images.SetKeyName(10, "");
            // 
            // statusBar
            // 
            this.statusBar.Location = new System.Drawing.Point(0, 605);
            this.statusBar.Name = "statusBar";
            this.statusBar.Size = new System.Drawing.Size(701, 22);
            this.statusBar.TabIndex = 21;
            this.statusBar.Text = "statusBar";
            // 
            // v_line
            // 
            this.v_line.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.v_line.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.v_line.Location = new System.Drawing.Point(204, 0);
            this.v_line.Name = "v_line";
            this.v_line.Size = new System.Drawing.Size(1, 601);
            this.v_line.TabIndex = 22;
            // 
            // url2
            // 
            this.url2.AutoSize = true;
            this.url2.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.url2.Location = new System.Drawing.Point(211, 100);
            this.url2.Name = "url2";
            this.url2.Size = new System.Drawing.Size(82, 13);
            this.url2.TabIndex = 23;
            this.url2.TabStop = true;
            this.url2.Text = "Vendor Site";
            // 
            // chkSplitFile
            // 
            this.chkSplitFile.AutoSize = true;
            this.chkSplitFile.Location = new System.Drawing.Point(6, 0);
            this.chkSplitFile.Name = "DuplicateCheckBox";
            this.chkSplitFile.Size = new System.Drawing.Size(70, 17);
            this.chkSplitFile.TabIndex = 24;
            this.chkSplitFile.Text = "Duplicate";
            this.chkSplitFile.UseVisualStyleBackColor = true;
            // 
            // lblanguage
            // 
            this.lblanguage.AutoSize = true;
            this.lblanguage.Location = new System.Drawing.Point(206, 27);
            this.lblanguage.Name = "lblanguage";
            this.lblanguage.Size = new System.Drawing.Size(22, 13);
            this.lblanguage.TabIndex = 26;
            this.lblanguage.Text = "UI:";
            // 
            // lanGroup
            // 
            this.lanGroup.Controls.Add(this.language);
            this.lanGroup.Controls.Add(this.label1);
            this.lanGroup.Controls.Add(this.chkSplitFile);
            this.lanGroup.Controls.Add(this.lblanguage);
            this.lanGroup.Location = new System.Drawing.Point(211, 278);
            this.lanGroup.Name = "lanGroup";
            this.lanGroup.Size = new System.Drawing.Size(482, 55);
            this.lanGroup.TabIndex = 27;
            this.lanGroup.TabStop = false;
            // 
            // language
            // 
            this.language.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.language.FormattingEnabled = true;
            this.language.Items.AddRange(new object[] {
            "English",
            "Swedish",
            "Dansk",
            "Danish",
            "Norwegian",
            "Norsk",
            "German",
            "French",
            "Deutsch",
            "Française",
            "Italian",
            "Italiano",
            "Español"});
            this.language.Location = new System.Drawing.Point(138, 23);
            this.language.Name = "language";
            this.language.Size = new System.Drawing.Size(60, 21);
            this.language.TabIndex = 28;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(60, 27);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(76, 13);
            this.label1.TabIndex = 27;
            this.label1.Text = "language :";
            // 
            // GB_Date_Filter
            // 
            this.GB_Date_Filter.Controls.Add(this.chkdate);
            this.GB_Date_Filter.Controls.Add(this.lblIncludeDate);
            this.GB_Date_Filter.Controls.Add(this.lblTo);
            this.GB_Date_Filter.Controls.Add(this.dtend);
            this.GB_Date_Filter.Controls.Add(this.dtstart);
            this.GB_Date_Filter.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.GB_Date_Filter.Location = new System.Drawing.Point(212, 334);
            this.GB_Date_Filter.Name = "lblDateFilter";
            this.GB_Date_Filter.Size = new System.Drawing.Size(483, 60);
            this.GB_Date_Filter.TabIndex = 28;
            this.GB_Date_Filter.TabStop = false;
            // 
            // chkdate
            // 
            this.chkdate.AutoSize = true;
            this.chkdate.Location = new System.Drawing.Point(7, 0);
            this.chkdate.Name = "chkdate";
            this.chkdate.Size = new System.Drawing.Size(108, 17);
            this.chkdate.TabIndex = 4;
            this.chkdate.Text = "Date Filter :";
            this.chkdate.UseVisualStyleBackColor = true;
            // 
            // lblIncludeDate
            // 
            this.lblIncludeDate.AutoSize = true;
            this.lblIncludeDate.Location = new System.Drawing.Point(1, 29);
            this.lblIncludeDate.Name = "lblIncludeDate";
            this.lblIncludeDate.Size = new System.Drawing.Size(52, 13);
            this.lblIncludeDate.TabIndex = 3;
            this.lblIncludeDate.Text = "From";
            // 
            // lblTo
            // 
            this.lblTo.AutoSize = true;
            this.lblTo.Location = new System.Drawing.Point(238, 29);
            this.lblTo.Name = "lblTo";
            this.lblTo.Size = new System.Drawing.Size(55, 13);
            this.lblTo.TabIndex = 2;
            this.lblTo.Text = "To";
            // 
            // dtend
            // 
            this.dtend.Location = new System.Drawing.Point(292, 26);
            this.dtend.Name = "dtend";
            this.dtend.Size = new System.Drawing.Size(185, 20);
            this.dtend.TabIndex = 1;
            // 
            // dtstart
            // 
            this.dtstart.Location = new System.Drawing.Point(55, 26);
            this.dtstart.Name = "dtstart";
            this.dtstart.Size = new System.Drawing.Size(183, 20);
            this.dtstart.TabIndex = 0;
            this.dtstart.ValueChanged += new System.EventHandler(this.OnOptionChanged);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.Instruction_Url);
            this.groupBox1.Controls.Add(this.lblStatus);
            this.groupBox1.Location = new System.Drawing.Point(212, 400);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(484, 96);
            this.groupBox1.TabIndex = 29;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Status";
            // 
            // pnlLoading
            // 
            this.pnlLoading.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlLoading.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlLoading.Controls.Add(this.loadingCircle1);
            this.pnlLoading.Controls.Add(this.lblImporting);
            this.pnlLoading.Location = new System.Drawing.Point(482, 545);
            this.pnlLoading.Name = "panel1";
            this.pnlLoading.Size = new System.Drawing.Size(214, 31);
            this.pnlLoading.TabIndex = 20;
            this.pnlLoading.Visible = false;
            // 
            // loadingCircle1
            // 
            this.loadingCircle1.Active = false;
            this.loadingCircle1.BackColor = System.Drawing.Color.Transparent;
            this.loadingCircle1.Color = System.Drawing.Color.DarkGray;
            this.loadingCircle1.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.loadingCircle1.InnerCircleRadius = 5;
            this.loadingCircle1.Location = new System.Drawing.Point(0, 3);
            this.loadingCircle1.Name = "loadingCircle1";
            this.loadingCircle1.NumberSpoke = 12;
            this.loadingCircle1.OuterCircleRadius = 11;
            this.loadingCircle1.RotationSpeed = 80;
            this.loadingCircle1.Size = new System.Drawing.Size(37, 24);
            this.loadingCircle1.SpokeThickness = 2;
            this.loadingCircle1.StylePreset = MRG.Controls.UI.LoadingCircle.StylePresets.MacOSX;
            this.loadingCircle1.TabIndex = 15;
            this.loadingCircle1.Text = "loadingCircle1";
            // 
            // lblImporting
            // 
            this.lblImporting.AutoSize = true;
            this.lblImporting.Location = new System.Drawing.Point(40, 8);
            this.lblImporting.Name = "lblImporting";
            this.lblImporting.Size = new System.Drawing.Size(157, 13);
            this.lblImporting.TabIndex = 0;
            this.lblImporting.Text = "Importing Please Wait !!!";
            // 
            // MELVAZA
            // 
            this.MELVAZA.AutoSize = true;
            this.MELVAZA.Location = new System.Drawing.Point(12, 114);
            this.MELVAZA.Name = "MELVAZA";
            this.MELVAZA.Size = new System.Drawing.Size(86, 17);
            this.MELVAZA.TabIndex = 10;
            this.MELVAZA.TabStop = true;
            this.MELVAZA.Text = "MSG2K";
            this.MELVAZA.UseVisualStyleBackColor = true;
            this.MELVAZA.CheckedChanged += new System.EventHandler(this.rbFormat9_CheckedChanged);
            // 
            // SaveData
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(243)))), ((int)(((byte)(243)))));
            this.ClientSize = new System.Drawing.Size(701, 627);
            this.Controls.Add(this.pnlLoading);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.GB_Date_Filter);
            this.Controls.Add(this.lanGroup);
            this.Controls.Add(this.url2);
            this.Controls.Add(this.v_line);
            this.Controls.Add(this.statusBar);
            this.Controls.Add(this.FileOrFolderTreeView);
            this.Controls.Add(this.conversion_process_bar);
            this.Controls.Add(this.btn_Cancel);
            this.Controls.Add(this.btn_Convert);
            this.Controls.Add(this.link_Saved_Data_Folder);
            this.Controls.Add(this.GB_Save_Path);
            this.Controls.Add(this.GB_Saving_Types);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SaveData";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "MELVAZA Converter";
            this.Load += new System.EventHandler(this.SaveData_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SaveData_FormClosing);
            this.GB_Saving_Types.ResumeLayout(false);
            this.GB_Saving_Types.PerformLayout();
            this.GB_Save_Path.ResumeLayout(false);
            this.GB_Save_Path.PerformLayout();
            this.lanGroup.ResumeLayout(false);
            this.lanGroup.PerformLayout();
            this.GB_Date_Filter.ResumeLayout(false);
            this.GB_Date_Filter.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.pnlLoading.ResumeLayout(false);
            this.pnlLoading.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
