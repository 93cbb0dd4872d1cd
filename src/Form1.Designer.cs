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
            this.RjIoYd9Og7 = new System.Windows.Forms.ToolStripStatusLabel();
            this.pnlLeft = new System.Windows.Forms.Panel();
            this.XHLoklWf5t = new System.Windows.Forms.TreeView();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.BhTO48pA8C = new OutlookStyleControls.OutlookBar();
            this.Y9QoARHE4d = new System.Windows.Forms.Label();
            this.YvNo3ty14p = new Welbelix.FastObjectListView();
            this.olvColumnNo = new Welbelix.OLVColumn();
            this.olvColumnDate = new Welbelix.OLVColumn();
            this.olvColumnFrom = new Welbelix.OLVColumn();
            this.olvColumnSubject = new Welbelix.OLVColumn();
            this.olvColumnAtt = new Welbelix.OLVColumn();
            this.mGaosCe42h = new System.Windows.Forms.Panel();
            this.qaWoFfsd9Z = new MRG.Controls.UI.LoadingCircle();
            this.SpFolk2Wk0 = new System.Windows.Forms.Label();
            this.GBFoDVYQON = new System.Windows.Forms.Panel();
            this.JakoR19cfA = new System.Windows.Forms.ProgressBar();
            this.menuStrip1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.pnlLeft.SuspendLayout();
            this.mGaosCe42h.SuspendLayout();
            this.GBFoDVYQON.SuspendLayout();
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
            this.RjIoYd9Og7});
            this.statusStrip1.Location = new System.Drawing.Point(0, 578);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(900, 22);
            this.statusStrip1.TabIndex = 1;
            // 
            // RjIoYd9Og7
            // 
            this.RjIoYd9Og7.Name = "RjIoYd9Og7";
            this.RjIoYd9Og7.Text = "Ready";
            // 
            // pnlLeft
            // 
            this.pnlLeft.Controls.Add(this.XHLoklWf5t);
            this.pnlLeft.Controls.Add(this.BhTO48pA8C);
            this.pnlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlLeft.Location = new System.Drawing.Point(0, 24);
            this.pnlLeft.Name = "pnlLeft";
            this.pnlLeft.Size = new System.Drawing.Size(260, 554);
            this.pnlLeft.TabIndex = 2;
            // 
            // XHLoklWf5t
            // 
            this.XHLoklWf5t.Dock = System.Windows.Forms.DockStyle.Fill;
            this.XHLoklWf5t.HideSelection = false;
            this.XHLoklWf5t.ImageIndex = 0;
            this.XHLoklWf5t.ImageList = this.imageList1;
            this.XHLoklWf5t.Name = "XHLoklWf5t";
            this.XHLoklWf5t.SelectedImageIndex = 0;
            this.XHLoklWf5t.TabIndex = 0;
            this.XHLoklWf5t.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeView1_AfterSelect);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // BhTO48pA8C
            // 
            this.BhTO48pA8C.Buttons.Add(new OutlookStyleControls.OutlookBarButton("Inbox"));
            this.BhTO48pA8C.Buttons.Add(new OutlookStyleControls.OutlookBarButton("«·—”«∆·"));
            this.BhTO48pA8C.Buttons.Add(new OutlookStyleControls.OutlookBarButton("«·„Â„…"));
            this.BhTO48pA8C.Buttons.Add(new OutlookStyleControls.OutlookBarButton("Å— þÌ»«  "));
            this.BhTO48pA8C.Buttons.Add(new OutlookStyleControls.OutlookBarButton("«·ÕðÌ«  ÷„‰ «·Ê«—œ"));
            this.BhTO48pA8C.Buttons.Add(new OutlookStyleControls.OutlookBarButton("«·Ê‘Ø"));
            this.BhTO48pA8C.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.BhTO48pA8C.Name = "BhTO48pA8C";
            this.BhTO48pA8C.Size = new System.Drawing.Size(260, 192);
            this.BhTO48pA8C.TabIndex = 1;
            this.BhTO48pA8C.ButtonClick += new OutlookStyleControls.OutlookBar.ButtonClickEventHandler(this.btnOutlookBar_ButtonClick);
            // 
            // Y9QoARHE4d
            // 
            this.Y9QoARHE4d.Dock = System.Windows.Forms.DockStyle.Top;
            this.Y9QoARHE4d.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
            this.Y9QoARHE4d.Name = "Y9QoARHE4d";
            this.Y9QoARHE4d.Size = new System.Drawing.Size(640, 28);
            this.Y9QoARHE4d.TabIndex = 3;
            this.Y9QoARHE4d.Text = "Inbox";
            this.Y9QoARHE4d.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // YvNo3ty14p
            // 
            this.YvNo3ty14p.CheckBoxes = true;
            this.YvNo3ty14p.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.olvColumnNo,
            this.olvColumnDate,
            this.olvColumnFrom,
            this.olvColumnSubject,
            this.olvColumnAtt});
            this.YvNo3ty14p.Dock = System.Windows.Forms.DockStyle.Fill;
            this.YvNo3ty14p.Name = "YvNo3ty14p";
            this.YvNo3ty14p.TabIndex = 4;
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
            // mGaosCe42h
            // 
            this.mGaosCe42h.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.mGaosCe42h.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.mGaosCe42h.Controls.Add(this.qaWoFfsd9Z);
            this.mGaosCe42h.Controls.Add(this.SpFolk2Wk0);
            this.mGaosCe42h.Location = new System.Drawing.Point(440, 280);
            this.mGaosCe42h.Name = "mGaosCe42h";
            this.mGaosCe42h.Size = new System.Drawing.Size(300, 31);
            this.mGaosCe42h.TabIndex = 5;
            this.mGaosCe42h.Visible = false;
            // 
            // qaWoFfsd9Z
            // 
            this.qaWoFfsd9Z.Active = false;
            this.qaWoFfsd9Z.BackColor = System.Drawing.Color.Transparent;
            this.qaWoFfsd9Z.Color = System.Drawing.Color.DarkGray;
            this.qaWoFfsd9Z.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.qaWoFfsd9Z.InnerCircleRadius = 5;
            this.qaWoFfsd9Z.Location = new System.Drawing.Point(0, 3);
            this.qaWoFfsd9Z.Name = "qaWoFfsd9Z";
            this.qaWoFfsd9Z.NumberSpoke = 12;
            this.qaWoFfsd9Z.OuterCircleRadius = 11;
            this.qaWoFfsd9Z.RotationSpeed = 80;
            this.qaWoFfsd9Z.Size = new System.Drawing.Size(37, 24);
            this.qaWoFfsd9Z.SpokeThickness = 2;
            this.qaWoFfsd9Z.StylePreset = MRG.Controls.UI.LoadingCircle.StylePresets.MacOSX;
            this.qaWoFfsd9Z.TabIndex = 0;
            // 
            // SpFolk2Wk0
            // 
            this.SpFolk2Wk0.AutoSize = true;
            this.SpFolk2Wk0.Location = new System.Drawing.Point(40, 8);
            this.SpFolk2Wk0.Name = "SpFolk2Wk0";
            this.SpFolk2Wk0.TabIndex = 1;
            // 
            // GBFoDVYQON
            // 
            this.GBFoDVYQON.Controls.Add(this.JakoR19cfA);
            this.GBFoDVYQON.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.GBFoDVYQON.Name = "GBFoDVYQON";
            this.GBFoDVYQON.Padding = new System.Windows.Forms.Padding(4);
            this.GBFoDVYQON.Size = new System.Drawing.Size(640, 26);
            this.GBFoDVYQON.TabIndex = 6;
            this.GBFoDVYQON.Visible = false;
            // 
            // JakoR19cfA
            // 
            this.JakoR19cfA.Dock = System.Windows.Forms.DockStyle.Fill;
            this.JakoR19cfA.Name = "JakoR19cfA";
            this.JakoR19cfA.TabIndex = 0;
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(900, 600);
            this.Controls.Add(this.mGaosCe42h);
            this.Controls.Add(this.YvNo3ty14p);
            this.Controls.Add(this.GBFoDVYQON);
            this.Controls.Add(this.Y9QoARHE4d);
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
            this.mGaosCe42h.ResumeLayout(false);
            this.mGaosCe42h.PerformLayout();
            this.GBFoDVYQON.ResumeLayout(false);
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
        private System.Windows.Forms.ToolStripStatusLabel RjIoYd9Og7;
        private System.Windows.Forms.Panel pnlLeft;
        private System.Windows.Forms.TreeView XHLoklWf5t;
        private System.Windows.Forms.ImageList imageList1;
        private OutlookStyleControls.OutlookBar BhTO48pA8C;
        private System.Windows.Forms.Label Y9QoARHE4d;
        private Welbelix.FastObjectListView YvNo3ty14p;
        private Welbelix.OLVColumn olvColumnNo;
        private Welbelix.OLVColumn olvColumnDate;
        private Welbelix.OLVColumn olvColumnFrom;
        private Welbelix.OLVColumn olvColumnSubject;
        private Welbelix.OLVColumn olvColumnAtt;
        private System.Windows.Forms.Panel mGaosCe42h;
        private MRG.Controls.UI.LoadingCircle qaWoFfsd9Z;
        private System.Windows.Forms.Label SpFolk2Wk0;
        private System.Windows.Forms.Panel GBFoDVYQON;
        private System.Windows.Forms.ProgressBar JakoR19cfA;
    }
}
