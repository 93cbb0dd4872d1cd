/*
 * A Windows Forms dialog that collects a destination folder and output options, then starts
 * LoadData on a background worker to do the export. The Export button checks that a destination
 * path is set. It then compares its own caption with a looked-up string to choose between starting
 * the worker and closing the form. The tree view keeps each node's children in step with the
 * node's check state, and the v_line panel works as a drag handle that moves the form. Helpers
 * compare dates, look up a node's checked state in arrTreeNodes, and probe the registry for a COM
 * type.
 */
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
        private string Destination_Folder_Path = "";

        private Mime mMessage;
        private Thread m_searchandreplace;
        private ThreadStart ths;
        private PersonalStorage SourceStorage;
        private PersonalStorage pst;

        private FolderInfo DestinationFolder;
        private string subjectname;
        private int cntReadMails = 0;

        private string subfolder = String.Empty;
        private string destFolderNode = String.Empty;

        private int pstFileNumber = 1;
        private int totalCntMail;

        string fileName;

        StreamWriter Output_Handle;
        /// <summary>
        /// Drag state for the v_line handle. m_Draging is set on mouse down and cleared on mouse
        /// up, and m_StartPoint holds the pointer position inside the handle at the moment of the
        /// grab.
        /// </summary>
        private bool m_Draging = false;
        private Point m_LastPoint;
        private Point m_StartPoint = new System.Drawing.Point(0, 0);
        /// <summary>
        /// Searched by CheckNodeExists using FullPath; the constructor starts it empty.
        /// </summary>
        private List<TreeNode> arrTreeNodes;
        private string Destination_PST_File_Location = "";
        private string OutputFormat = "";
        private long MaxPstSize;
        private string TextFileExtention = ".txt";
        private int cancelRequested;

        private IContainer components = null;
        private TextBox textbox_selected_folder;
        private GroupBox groupBox1;
        private GroupBox GB_Saving_Types;
        private LinkLabel link_Saved_Data_Folder;
        private Button btn_Another_Folder;
        private Button btn_Convert;
        private Button btn_Cancel;
        private ProgressBar conversion_process_bar;
        private Label lblStatus;
        private FolderBrowserDialog folderBrowserDialog1;
        private LinkLabel Instruction_Url;
        private TreeView FileOrFolderTreeView;
        private StatusStrip statusBar;
        private Panel v_line;
        private ImageList MyImageList;
        private RadioButton radio_Single_PDF;
        private RadioButton radio_Combineted_Single_PDF;
        private RadioButton radio_CSV;
        private RadioButton radio_Text;
        private RadioButton radio_Splitting;
        private RadioButton radio_Emails;
        private LinkLabel url2;
        private RadioButton rdo_SolvarioOneDrives;
        private RadioButton rdo_intunewin;
        private CheckBox chkSplitFile;
        private Label label1;
        private GroupBox GB_Save_Path;
        private Label lblanguage;
        private ComboBox language;
        private GroupBox lanGroup;
        private DateTimePicker dtstart;
        private Label lblIncludeDate;
        private Label lblTo;
        private DateTimePicker dtend;
        private CheckBox chkdate;
        private GroupBox GB_Date_Filter;
        private RadioButton radio_Españollocal;
        private Panel pnlLoading;
        private LoadingCircle loadingCircle1;
        private Label lblImporting;
        private RadioButton MELVAZA;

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
            // Starts as the same looked-up string as strFileName. btnExport_Click only rejects an
            // empty or null path.
            Destination_Folder_Path = obf_String.Instance.LocaleCode(0);
            subjectname = "";

            m_StartPoint = new Point(0, 0);

            arrTreeNodes = new List<TreeNode>();

            InitializeControls();

        }

        /// <summary>
        /// Joins the handlers that the designer does not wire: the split size box and the drag head.
        /// </summary>
        private void InitializeControls()
        {
            language.TextChanged += new System.EventHandler(cmbSplitSize_TextChanged);
            v_line.MouseDown += new MouseEventHandler(pnlDragHead_MouseDown);
            v_line.MouseUp += new MouseEventHandler(pnlDragHead_MouseUp);
            v_line.MouseMove += new MouseEventHandler(pnlDragHead_MouseMove);
        }
        private void pnlDragHead_MouseDown(object sender, MouseEventArgs e)
        {
            m_Draging = true;
            // This is stored in the handle's own coordinates, so later moves subtract it to keep
            // the grabbed point under the pointer.
            m_StartPoint = new Point(e.X, e.Y);
        }

        private void pnlDragHead_MouseUp(object sender, MouseEventArgs e)
        {
            m_Draging = false;
        }

        private void pnlDragHead_MouseMove(object sender, MouseEventArgs e)
        {
            if (m_Draging)
            {
                Point p = PointToScreen(e.Location);
                // With the grab at (10,5) and the pointer mapped to (400,300), the form moves to
                // (390,295).
                Location = new Point(p.X - this.m_StartPoint.X, p.Y - this.m_StartPoint.Y);
            }

        }
        /// <summary>
        /// Reports whether a COM type can be resolved. It first tries the ProgID from string 10. If
        /// that fails, it finds the highest numeric subkey name under a current-user registry key
        /// and appends it to another ProgID prefix. Exceptions are swallowed and leave the type
        /// null, so the result is false.
        /// </summary>
        private bool isMsoutlook()
        {
            Type outlookType = null;
            try
            {
                outlookType = Type.GetTypeFromProgID(obf_String.Instance.LocaleCode(10));
                if (outlookType == null)
                {
                    RegistryKey stUnregOutlook = null;
                    try
                    {
                        stUnregOutlook = Registry.CurrentUser.OpenSubKey(obf_String.Instance.LocaleCode(52));
                        if (stUnregOutlook != null)
                        {
                            double dblLregOutlook = 0;
                            double dblTmpOutlook = 0;
                            string[] s = stUnregOutlook.GetSubKeyNames();
                            foreach (string strTmp in s)
                            {
                                // A failed parse sets dblTmpOutlook to 0, so non-numeric subkey
                                // names never win. For example, names "15.0", "16.0" and "Common"
                                // leave 16.
                                double.TryParse(strTmp, NumberStyles.Float, CultureInfo.InvariantCulture, out dblTmpOutlook);
                                if (dblTmpOutlook > dblLregOutlook)
                                {
                                    dblLregOutlook = dblTmpOutlook;
                                }
                            }
                            stUnregOutlook.Close();
                            // A value of 0 means no subkey name parsed to a positive number, so
                            // the second lookup is skipped.
                            if (dblLregOutlook != 0)
                            {
                                // The version is printed with the current culture, so 16.0 prints
                                // as "16". One looked-up substring is then replaced by another
                                // before the result is appended.
                                outlookType = Type.GetTypeFromProgID(obf_String.Instance.LocaleCode(106) + dblLregOutlook.ToString().Replace(obf_String.Instance.LocaleCode(150), obf_String.Instance.LocaleCode(156)));
                            }

                        }
                    }
                    catch (Exception) { if (stUnregOutlook != null) { stUnregOutlook.Close(); } }
                }
            }
            catch (Exception) { }
            return (outlookType != null);
        }
        /// <summary>
        /// Resets the read counter and then requires a destination path. The button's caption picks
        /// the action, so the same button starts the export for one caption and closes the form for
        /// any other.
        /// </summary>
        private void btnExport_Click(object sender, EventArgs e)
        {
            try
            {

                cntReadMails = 0;
                if (Destination_Folder_Path == "" || Destination_Folder_Path == null)
                {
                    MessageBox.Show(obf_String.Instance.LocaleCode(162), pd.pd_title);
                }
                else
                {
                    if (btn_Convert.Text == obf_String.Instance.LocaleCode(236))
                    {
                        // MessageBox.Show is modal. The export still starts once the message is
                        // dismissed.
                        if (SoftwareAs != obf_String.Instance.LocaleCode(262))
                        {
                            System.Windows.Forms.MessageBox.Show(obf_String.Instance.LocaleCode(274), pd.pd_title);
                        }
                        try
                        {
                            // LoadData runs on a thread-pool thread, so the click returns at once.
                            // No completion or progress handler is attached, and the worker is not
                            // kept in a field.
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
        /// Both bounds are exclusive, so a value exactly equal to pFromDate or pToDate returns
        /// false.
        /// </summary>
        private bool IsDateBeween(DateTime pNow, DateTime pFromDate, DateTime pToDate)
        {
            return (pFromDate < pNow && pNow < pToDate);
        }
        /// <summary>
        /// Returns the checked state of the first node whose FullPath matches pFolder exactly.
        /// Later nodes with the same path are ignored, and a path with no match gives false.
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
        /// Sets every descendant to nodeChecked, depth first. A leaf returns false, and the loop
        /// only returns true when a recursive call does, so the result is always false. Each
        /// assignment to Checked raises AfterCheck again for that child, which calls this method on
        /// the child's subtree a second time.
        /// </summary>
        private bool CheckAllChildNodes(TreeNode nodetoChecked, bool nodeChecked)
        {

            if (nodetoChecked.Nodes.Count == 0)
            {
                return false;
            }

            foreach (TreeNode node in nodetoChecked.Nodes)
            {
                node.Checked = nodeChecked;
                if (CheckAllChildNodes(node, nodeChecked)) return true;
            }
            return false;
        }
        private void treeView1_AfterCheck(object sender, TreeViewEventArgs e)
        {
            // Invoke from the UI thread runs the delegate synchronously, so drawing is held before
            // the children are updated. Hiding the check boxes instead clears every check under Mono.
            FileOrFolderTreeView.Invoke((MethodInvoker)delegate
            {
                FileOrFolderTreeView.BeginUpdate();
            });
            // Both branches pass the node's current state, so checking or unchecking a folder does
            // the same to everything under it.
            if (e.Node.Checked)
            {
                CheckAllChildNodes(e.Node, true);
            }
            else
            {
                CheckAllChildNodes(e.Node, false);
            }
            // Pairs with the BeginUpdate above so the tree redraws once after all the children
            // have changed.
            FileOrFolderTreeView.Invoke((MethodInvoker)delegate
            {
                FileOrFolderTreeView.EndUpdate();
            });

        }
    }
}
