using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Aspose.Email.Storage.Pst;
using MRG.Controls.UI;

namespace RaldaZo
{
    /// <summary>
    /// SaveData's parts name one control or value under several names. The controls and values
    /// are held in the fields that SaveData.cs declares; each other name reads and sets that field.
    /// </summary>
    public partial class SaveData
    {
        // The names SaveData.Designer.cs creates the controls under.
        private TextBox textbox_selected_folder { get => txtDestination; set => txtDestination = value; }
        private GroupBox GB_Saving_Types { get => groupBox2; set => groupBox2 = value; }
        private GroupBox GB_Save_Path { get => groupBox3; set => groupBox3 = value; }
        private GroupBox lanGroup { get => groupBox4; set => groupBox4 = value; }
        private GroupBox lblDateFilter { get => groupBox5; set => groupBox5 = value; }
        private RadioButton radio_Single_PDF { get => radioButton1; set => radioButton1 = value; }
        private RadioButton radio_Combineted_Single_PDF { get => radioButton2; set => radioButton2 = value; }
        private RadioButton radio_CSV { get => radioButton3; set => radioButton3 = value; }
        private RadioButton radio_Text { get => radioButton4; set => radioButton4 = value; }
        private RadioButton radio_Splitting { get => radioButton5; set => radioButton5 = value; }
        private RadioButton radio_Emails { get => radioButton6; set => radioButton6 = value; }
        private RadioButton rdo_SolvarioOneDrives { get => radioButton7; set => radioButton7 = value; }
        private RadioButton rdo_intunewin { get => radioButton8; set => radioButton8 = value; }
        private RadioButton radio_Españollocal { get => radioButton9; set => radioButton9 = value; }
        private RadioButton MELVAZA { get => radioButton10; set => radioButton10 = value; }
        private Button btn_Another_Folder { get => btnBrowse; set => btnBrowse = value; }
        private LinkLabel link_Saved_Data_Folder { get => linkLabel1; set => linkLabel1 = value; }
        private Button btn_Convert { get => btnExport; set => btnExport = value; }
        private Button btn_Cancel { get => btnCancel; set => btnCancel = value; }
        private ProgressBar conversion_process_bar { get => progressBar1; set => progressBar1 = value; }
        private Label url_Link { get => lblStatus; set => lblStatus = value; }
        private FolderBrowserDialog FolderBrowserDialog { get => folderBrowserDialog1; set => folderBrowserDialog1 = value; }
        private LinkLabel Instruction_Url { get => linkLabel2; set => linkLabel2 = value; }
        private TreeView FileOrFolderTreeView { get => treeView1; set => treeView1 = value; }
        private ImageList MyImageList { get => imageList1; set => imageList1 = value; }
        private StatusStrip statusBar { get => statusStrip1; set => statusStrip1 = value; }
        private Panel v_line { get => pnlDragHead; set => pnlDragHead = value; }
        private LinkLabel url2 { get => linkLabel3; set => linkLabel3 = value; }
        private CheckBox DuplicateCheckBox { get => chkSaveAsSubFolder; set => chkSaveAsSubFolder = value; }
        private Label lblanguage { get => label2; set => label2 = value; }
        private ComboBox language { get => comboBox1; set => comboBox1 = value; }
        private CheckBox chkdate { get => chkDateFilter; set => chkDateFilter = value; }
        private Label lblIncludeDate { get => label3; set => label3 = value; }
        private Label lblTo { get => label4; set => label4 = value; }
        private DateTimePicker dtend { get => dtpTo; set => dtpTo = value; }
        private DateTimePicker dtstart { get => dtpFrom; set => dtpFrom = value; }
        private Panel panel1 { get => pnlLoading; set => pnlLoading = value; }
        private Label lblImporting { get => label5; set => label5 = value; }

        // The names LoadData (SaveData.2.cs) uses.
        private Button btnConvert => btnExport;
        private Button ExitBtn => btnCancel;
        private Control btnStop => groupBox4;
        private Control btnSearch => treeView1;
        private ComboBox textFileSize => comboBox1;
        private Control LinkLabel4 => linkLabel2;
        private Control LinkLabel5 => pnlLoading;
        private ProgressBar ProgressBar1 => progressBar1;
        private CheckBox chkSplitFile => chkSaveAsSubFolder;
        private DateTimePicker DateTimePicker1 => dtpFrom;
        private DateTimePicker DateTimePicker2 => dtpTo;
        private PersonalStorage SourceStorage { get => sourcePst; set => sourcePst = value; }
        private FolderInfo DestinationFolder => destFi;
        private string Destination_Folder_Path => destPathSql;
        private string DestinationPath => destPathSql;
        private StreamWriter Output_Handle { get => writer; set => writer = value; }
        private string CurrentPstFile { get => Destination_PST_File_Location; set => Destination_PST_File_Location = value; }
        private string Destination_PST_File_Location = "";
        private string OutputFormat = "";
        private long MaxPstSize;
        private string TextFileExtention = ".txt";

        // The names SaveData.3.cs, SaveDataForm.Designer.cs and RaldaZo.SaveData.cs use.
        private string gXit5q7mP { get => OutputFormat; set => OutputFormat = value; }
        private TreeView NkRZ33pbgJ => treeView1;
        private List<TreeNode> POjZOIw3TZ => arrTreeNodes;
        private Control jmFZYLK5cu => groupBox4;
        private ComboBox FL6Zr7H4Gk => comboBox1;
        private IContainer y1UZoAjqjX => components;
        private PersonalStorage IZKEwa5nZ { get => pst; set => pst = value; }
        private FolderInfo MQjW9IqFn { get => destFi; set => destFi = value; }
        private CheckBox yrHZkjovdY => chkSaveAsSubFolder;
        private string kJF4tmBkp { get => fileName; set => fileName = value; }
        private int niYPg1AsO { get => jj; set => jj = value; }
        private string V32sbXAgk { get => destPathSql; set => destPathSql = value; }
        private string JGSbu3gpx { get => Destination_PST_File_Location; set => Destination_PST_File_Location = value; }
        private TextBox GEFZf0dXqj => txtDestination;
        private Thread du7FZbgwO => m_searchandreplace;
        private ThreadStart ERIlbCmTo { get => ths; set => ths = value; }
        private int KI8yAA7tk;

        // The names SaveData.4.cs uses.
        private Button fMsZ8i8JQ9 => btnExport;
        private Button wKiZ1bCXN2 => btnCancel;
        private Button dnYZcgwj6N => btnBrowse;
        private Panel iMTZxv92Ye => pnlLoading;
        private LoadingCircle xYLZjLGaYm => loadingCircle1;
        private ProgressBar oILZGnjBlH => progressBar1;
        private Control dKIZBvrR4Q => linkLabel2;
        private Control vxhZA7dZYp => lblStatus;
        private PersonalStorage personalInbox => sourcePst;
        private PersonalStorage personalInbox2 => sourcePst;
        private PersonalStorage personalInbox3 => sourcePst;

        /// <summary>
        /// Joins the handlers that the designer does not wire: the split size box and the drag head.
        /// </summary>
        private void InitializeControls()
        {
            comboBox1.TextChanged += new System.EventHandler(cmbSplitSize_TextChanged);
            pnlDragHead.MouseDown += new MouseEventHandler(pnlDragHead_MouseDown);
            pnlDragHead.MouseUp += new MouseEventHandler(pnlDragHead_MouseUp);
            pnlDragHead.MouseMove += new MouseEventHandler(pnlDragHead_MouseMove);
        }
    }
}
