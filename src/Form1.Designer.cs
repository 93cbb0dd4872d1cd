namespace RaldaZo
{
    partial class Form1
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripdbx = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripExportItems = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripConvert = new System.Windows.Forms.ToolStripMenuItem();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.lblStatus = new System.Windows.Forms.ToolStripStatusLabel();
            this.pnlLeft = new System.Windows.Forms.Panel();
            this.treeView1 = new System.Windows.Forms.TreeView();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.btnOutlookBar = new OutlookStyleControls.OutlookBar();
            this.lblHeader = new System.Windows.Forms.Label();
            this.objectListView1 = new Welbelix.FastObjectListView();
            this.olvColumnNo = new Welbelix.OLVColumn();
            this.olvColumnDate = new Welbelix.OLVColumn();
            this.olvColumnFrom = new Welbelix.OLVColumn();
            this.olvColumnSubject = new Welbelix.OLVColumn();
            this.olvColumnAtt = new Welbelix.OLVColumn();
            this.pnlLoading = new System.Windows.Forms.Panel();
            this.loadingCircle1 = new MRG.Controls.UI.LoadingCircle();
            this.lblLoading = new System.Windows.Forms.Label();
            this.pnlProgress = new System.Windows.Forms.Panel();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.menuStrip1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.pnlLeft.SuspendLayout();
            this.pnlLoading.SuspendLayout();
            this.pnlProgress.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(900, 24);
            this.menuStrip1.TabIndex = 0;
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripdbx,
            this.ToolStripExportItems,
            this.ToolStripConvert});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Text = "File";
            // 
            // ToolStripdbx
            // 
            this.ToolStripdbx.Name = "ToolStripdbx";
            this.ToolStripdbx.Text = "Open Mailbox...";
            this.ToolStripdbx.Click += new System.EventHandler(this.ToolStripdbx_Click);
            // 
            // ToolStripExportItems
            // 
            this.ToolStripExportItems.Name = "ToolStripExportItems";
            this.ToolStripExportItems.Text = "Export Items...";
            this.ToolStripExportItems.Click += new System.EventHandler(this.ToolStripExportItems_Click);
            // 
            // ToolStripConvert
            // 
            this.ToolStripConvert.Name = "ToolStripConvert";
            this.ToolStripConvert.Text = "Convert Mailbox...";
            this.ToolStripConvert.Click += new System.EventHandler(this.ToolStripConvert_Click);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.lblStatus});
            this.statusStrip1.Location = new System.Drawing.Point(0, 578);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(900, 22);
            this.statusStrip1.TabIndex = 1;
            // 
            // lblStatus
            // 
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Text = "Ready";
            // 
            // pnlLeft
            // 
            this.pnlLeft.Controls.Add(this.treeView1);
            this.pnlLeft.Controls.Add(this.btnOutlookBar);
            this.pnlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlLeft.Location = new System.Drawing.Point(0, 24);
            this.pnlLeft.Name = "pnlLeft";
            this.pnlLeft.Size = new System.Drawing.Size(260, 554);
            this.pnlLeft.TabIndex = 2;
            // 
            // treeView1
            // 
            this.treeView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeView1.HideSelection = false;
            this.treeView1.ImageIndex = 0;
            this.treeView1.ImageList = this.imageList1;
            this.treeView1.Name = "treeView1";
            this.treeView1.SelectedImageIndex = 0;
            this.treeView1.TabIndex = 0;
            this.treeView1.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeView1_AfterSelect);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // btnOutlookBar
            // 
            this.btnOutlookBar.Buttons.Add(new OutlookStyleControls.OutlookBarButton("Inbox"));
            this.btnOutlookBar.Buttons.Add(new OutlookStyleControls.OutlookBarButton("«·—”«∆·"));
            this.btnOutlookBar.Buttons.Add(new OutlookStyleControls.OutlookBarButton("«·„Â„…"));
            this.btnOutlookBar.Buttons.Add(new OutlookStyleControls.OutlookBarButton("Å— þÌ»«  "));
            this.btnOutlookBar.Buttons.Add(new OutlookStyleControls.OutlookBarButton("«·ÕðÌ«  ÷„‰ «·Ê«—œ"));
            this.btnOutlookBar.Buttons.Add(new OutlookStyleControls.OutlookBarButton("«·Ê‘Ø"));
            this.btnOutlookBar.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.btnOutlookBar.Name = "btnOutlookBar";
            this.btnOutlookBar.Size = new System.Drawing.Size(260, 192);
            this.btnOutlookBar.TabIndex = 1;
            this.btnOutlookBar.ButtonClick += new OutlookStyleControls.OutlookBar.ButtonClickEventHandler(this.btnOutlookBar_ButtonClick);
            // 
            // lblHeader
            // 
            this.lblHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblHeader.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
            this.lblHeader.Name = "lblHeader";
            this.lblHeader.Size = new System.Drawing.Size(640, 28);
            this.lblHeader.TabIndex = 3;
            this.lblHeader.Text = "Inbox";
            this.lblHeader.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // objectListView1
            // 
            this.objectListView1.CheckBoxes = true;
            this.objectListView1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.olvColumnNo,
            this.olvColumnDate,
            this.olvColumnFrom,
            this.olvColumnSubject,
            this.olvColumnAtt});
            this.objectListView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.objectListView1.Name = "objectListView1";
            this.objectListView1.TabIndex = 4;
            // 
            // olvColumnNo
            // 
            this.olvColumnNo.AspectName = "no";
            this.olvColumnNo.Text = "No";
            this.olvColumnNo.Width = 50;
            // 
            // olvColumnDate
            // 
            this.olvColumnDate.AspectName = "Date";
            this.olvColumnDate.Text = "Date";
            this.olvColumnDate.Width = 140;
            // 
            // olvColumnFrom
            // 
            this.olvColumnFrom.AspectName = "From";
            this.olvColumnFrom.Text = "From";
            this.olvColumnFrom.Width = 190;
            // 
            // olvColumnSubject
            // 
            this.olvColumnSubject.AspectName = "Subject";
            this.olvColumnSubject.Text = "Subject";
            this.olvColumnSubject.Width = 200;
            // 
            // olvColumnAtt
            // 
            this.olvColumnAtt.AspectName = "Att";
            this.olvColumnAtt.Text = "Att";
            this.olvColumnAtt.Width = 50;
            // 
            // pnlLoading
            // 
            this.pnlLoading.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.pnlLoading.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlLoading.Controls.Add(this.loadingCircle1);
            this.pnlLoading.Controls.Add(this.lblLoading);
            this.pnlLoading.Location = new System.Drawing.Point(440, 280);
            this.pnlLoading.Name = "pnlLoading";
            this.pnlLoading.Size = new System.Drawing.Size(300, 31);
            this.pnlLoading.TabIndex = 5;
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
            this.loadingCircle1.TabIndex = 0;
            // 
            // lblLoading
            // 
            this.lblLoading.AutoSize = true;
            this.lblLoading.Location = new System.Drawing.Point(40, 8);
            this.lblLoading.Name = "lblLoading";
            this.lblLoading.TabIndex = 1;
            // 
            // pnlProgress
            // 
            this.pnlProgress.Controls.Add(this.progressBar1);
            this.pnlProgress.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlProgress.Name = "pnlProgress";
            this.pnlProgress.Padding = new System.Windows.Forms.Padding(4);
            this.pnlProgress.Size = new System.Drawing.Size(640, 26);
            this.pnlProgress.TabIndex = 6;
            this.pnlProgress.Visible = false;
            // 
            // progressBar1
            // 
            this.progressBar1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.TabIndex = 0;
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(900, 600);
            this.Controls.Add(this.pnlLoading);
            this.Controls.Add(this.objectListView1);
            this.Controls.Add(this.pnlProgress);
            this.Controls.Add(this.lblHeader);
            this.Controls.Add(this.pnlLeft);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.menuStrip1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "Form1";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "RaldaZo";
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.pnlLeft.ResumeLayout(false);
            this.pnlLoading.ResumeLayout(false);
            this.pnlLoading.PerformLayout();
            this.pnlProgress.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ToolStripdbx;
        private System.Windows.Forms.ToolStripMenuItem ToolStripExportItems;
        private System.Windows.Forms.ToolStripMenuItem ToolStripConvert;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel lblStatus;
        private System.Windows.Forms.Panel pnlLeft;
        private System.Windows.Forms.TreeView treeView1;
        private System.Windows.Forms.ImageList imageList1;
        private OutlookStyleControls.OutlookBar btnOutlookBar;
        private System.Windows.Forms.Label lblHeader;
        private Welbelix.FastObjectListView objectListView1;
        private Welbelix.OLVColumn olvColumnNo;
        private Welbelix.OLVColumn olvColumnDate;
        private Welbelix.OLVColumn olvColumnFrom;
        private Welbelix.OLVColumn olvColumnSubject;
        private Welbelix.OLVColumn olvColumnAtt;
        private System.Windows.Forms.Panel pnlLoading;
        private MRG.Controls.UI.LoadingCircle loadingCircle1;
        private System.Windows.Forms.Label lblLoading;
        private System.Windows.Forms.Panel pnlProgress;
        private System.Windows.Forms.ProgressBar progressBar1;
    }
}
