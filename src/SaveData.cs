using Aspose.Email;
using Aspose.Email.Mapi;
using Aspose.Email.Storage.Pst;
using Microsoft.Win32;
using MRG.Controls.UI;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Security.Cryptography;
using System.Threading;
using System.Windows.Forms;

namespace RaldaZo
{
    public partial class SaveData : Form
    {
        private string strFileName = obf_String.Instance.LocaleCode(0);
        private string destPathSql = "";

        private Mime mMessage;
        private Thread m_searchandreplace;
        private ThreadStart ths;
        private PersonalStorage sourcePst;
        private PersonalStorage pst;

        private FolderInfo destFi;
        private string subjectname;
        private int cntReadMails = 0;

        private string subfolder = String.Empty;
        private string destFolderNode = String.Empty;

        private int jj = 1;
        private int totalCntMail;

        string fileName;

        StreamWriter writer;
        private bool m_Draging = false;
        private Point m_LastPoint;
        private Point m_StartPoint = new System.Drawing.Point(0, 0);
        private List<TreeNode> arrTreeNodes;

        private IContainer components = null;
        private TextBox txtDestination;
        private GroupBox groupBox1;
        private GroupBox groupBox2;
        private LinkLabel linkLabel1;
        private Button btnBrowse;
        private Button btnExport;
        private Button btnCancel;
        private ProgressBar progressBar1;
        private Label lblStatus;
        private FolderBrowserDialog folderBrowserDialog1;
        private LinkLabel linkLabel2;
        private TreeView treeView1;
        private StatusStrip statusStrip1;
        private Panel pnlDragHead;
        private ImageList imageList1;
        private RadioButton radioButton1;
        private RadioButton radioButton2;
        private RadioButton radioButton3;
        private RadioButton radioButton4;
        private RadioButton radioButton5;
        private RadioButton radioButton6;
        private LinkLabel linkLabel3;
        private RadioButton radioButton7;
        private RadioButton radioButton8;
        private CheckBox chkSaveAsSubFolder;
        private Label label1;
        private GroupBox groupBox3;
        private Label label2;
        private ComboBox comboBox1;
        private GroupBox groupBox4;
        private DateTimePicker dtpFrom;
        private Label label3;
        private Label label4;
        private DateTimePicker dtpTo;
        private CheckBox chkDateFilter;
        private GroupBox groupBox5;
        private RadioButton radioButton9;
        private Panel pnlLoading;
        private LoadingCircle loadingCircle1;
        private Label label5;
        private RadioButton radioButton10;

        public TreeView treeView { get; set; }
        public string SoftwareAs { get; set; }
        public string DestinationStoreName { get; set; }
        public string SourceOSTPath { get; set; }
        public List<clsFolderList> FolderList { get; set; }
        public Product pd { get; set; }
        public string tempPath { get; set; }
        public SaveData()
        {
            InitializeComponent();
            destPathSql = obf_String.Instance.LocaleCode(0);
            subjectname = "";

            m_StartPoint = new Point(0, 0);

            arrTreeNodes = new List<TreeNode>();

            InitializeControls();

        }
        /// <summary>
        /// Stores the press point so MouseMove can subtract it while the header is dragged.
        /// </summary>
        private void pnlDragHead_MouseDown(object sender, MouseEventArgs e)
        {
            m_Draging = true;
            m_StartPoint = new Point(e.X, e.Y);
        }

        private void pnlDragHead_MouseUp(object sender, MouseEventArgs e)
        {
            // Releasing the button ends the drag; later moves leave the form in place.
            m_Draging = false;
        }

        private void pnlDragHead_MouseMove(object sender, MouseEventArgs e)
        {
            if (m_Draging)
            {
                Point p = PointToScreen(e.Location);
                Location = new Point(p.X - this.m_StartPoint.X, p.Y - this.m_StartPoint.Y);
            }

        }
        /// <summary>
        /// Returns true when an Outlook COM type can be resolved. The registry fallback runs only
        /// when the plain ProgID lookup gives nothing. Any exception yields false.
        /// </summary>
        private bool isMsoutlook()
        {
            Type loutook = null;
            try
            {
                loutook = Type.GetTypeFromProgID(obf_String.Instance.LocaleCode(10));
                if (loutook == null)
                {
                    RegistryKey stUnregOutlook = null;
                    try
                    {
                        stUnregOutlook = Registry.CurrentUser.OpenSubKey(obf_String.Instance.LocaleCode(52));
                        if (stUnregOutlook != null)
                        {
                            double dblLregOutlook = 0;
                            double dblTmpOutlook = 0;
                            // Each subkey name is parsed as an invariant-culture number and the
                            // highest wins. Names that fail to parse leave 0, so they never win.
                            // Example: subkeys 14.0, 15.0 and a non-numeric one give 15.
                            string[] s = stUnregOutlook.GetSubKeyNames();
                            foreach (string strTmp in s)
                            {
                                double.TryParse(strTmp, NumberStyles.Float, CultureInfo.InvariantCulture, out dblTmpOutlook);
                                if (dblTmpOutlook > dblLregOutlook)
                                {
                                    dblLregOutlook = dblTmpOutlook;
                                }
                            }
                            stUnregOutlook.Close();
                            // 0 means no numeric subkey was found, so no versioned ProgID is
                            // tried.
                            if (dblLregOutlook != 0)
                            {
                                loutook = Type.GetTypeFromProgID(obf_String.Instance.LocaleCode(106) + dblLregOutlook.ToString().Replace(obf_String.Instance.LocaleCode(150), obf_String.Instance.LocaleCode(156)));
                            }

                        }
                    }
                    catch (Exception) { if (stUnregOutlook != null) { stUnregOutlook.Close(); } }
                }
            }
            catch (Exception) { }
            return (loutook != null);
        }
        /// <summary>
        /// The button caption decides the action: export when it matches the export text, otherwise
        /// close the form.
        /// </summary>
        private void btnExport_Click(object sender, EventArgs e)
        {
            try
            {

                // The read counter is reset before each run so a second export starts from zero.
                cntReadMails = 0;
                if (destPathSql == "" || destPathSql == null)
                {
                    MessageBox.Show(obf_String.Instance.LocaleCode(162), pd.pd_title);
                }
                else
                {
                    if (btnExport.Text == obf_String.Instance.LocaleCode(236))
                    {
                        // This message does not stop the export; the worker is still started
                        // below.
                        if (SoftwareAs != obf_String.Instance.LocaleCode(262))
                        {
                            System.Windows.Forms.MessageBox.Show(obf_String.Instance.LocaleCode(274), pd.pd_title);
                        }
                        try
                        {
                            // LoadData runs on a thread-pool thread, so this handler returns at
                            // once and the form stays responsive. Exceptions from starting the
                            // worker are swallowed here.
                            BackgroundWorker bgWorker = new BackgroundWorker();
                            bgWorker.DoWork += new DoWorkEventHandler(LoadData);
                            bgWorker.RunWorkerAsync();
                        }
                        catch (Exception) { }

                    }

                    else
                    {
                        this.Close();
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, pd.pd_title);
            }

        }
        /// <summary>
        /// Both bounds are exclusive. A message dated exactly at pFromDate or pToDate is outside
        /// the range.
        /// </summary>
        private bool IsDateBeween(DateTime pNow, DateTime pFromDate, DateTime pToDate)
        {
            return (pFromDate < pNow && pNow < pToDate);
        }
        /// <summary>
        /// Only the first node whose FullPath matches decides the result. An empty list or no match
        /// returns false.
        /// </summary>
        private bool CheckNodeExists(string pFolder)
        {
            bool flag = false;

            foreach (var item in arrTreeNodes)
            {
                if (item.FullPath == pFolder)
                {
                    if (item.Checked)
                        flag = true;
                    else
                        flag = false;
                    break;
                }
            }

            return flag;
        }

        /// <summary>
        /// Sets Checked on every descendant, depth first. A leaf node returns false at once.
        /// </summary>
        private bool CheckAllChildNodes(TreeNode nodetoChecked, bool nodeChecked)
        {

            if (nodetoChecked.Nodes.Count == 0)
            {
                return false;
            }

            foreach (TreeNode node in nodetoChecked.Nodes)
            {
                // Setting Checked in code raises AfterCheck again for this child.
                node.Checked = nodeChecked;
                if (CheckAllChildNodes(node, nodeChecked)) return true;
            }
            return false;
        }
        private void treeView1_AfterCheck(object sender, TreeViewEventArgs e)
        {
            // Invoke from the UI thread runs the delegate synchronously, so drawing is held before
            // the children are updated. Hiding the check boxes instead clears every check under Mono.
            treeView1.Invoke((MethodInvoker)delegate
            {
                treeView1.BeginUpdate();
            });
            // Children take the new state of the node the user changed.
            if (e.Node.Checked)
            {
                CheckAllChildNodes(e.Node, true);
            }
            else
            {
                CheckAllChildNodes(e.Node, false);
            }
            treeView1.Invoke((MethodInvoker)delegate
            {
                treeView1.EndUpdate();
            });

        }
    }
}
