using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using Aspose.Email.Mapi;
using Aspose.Email.Storage.Pst;

namespace RaldaZo
{
    public partial class Form1
    {
        Product pd;
        // The open mailbox file and its store name (the file name without ".pst").
        string mailboxPath = "";
        string storeName = "";
        // One entry per folder of the open mailbox, parent before children.
        List<clsFolderList> folderList = new List<clsFolderList>();
        // The folder whose messages are listed, and the messages and rows read from it.
        clsFolderList selectedFolder;
        List<MapiMessage> messageList = new List<MapiMessage>();
        List<clsMessageHeader> messageHeaderList = new List<clsMessageHeader>();
        PersonalStorage personalStorage;
        bool stopLoading = false;
        BackgroundWorker backgroundWorker1;

        public Form1()
        {
            InitializeComponent();
            pd = new Product();
            pd.pd_title = ProductName;
            resetlic();
        }

        /// <summary>
        /// Reads the folder tree of the file named by mailboxPath on the worker: the root node holds
        /// the file's path, and every folder below it is added by GetAllFolderRecursive.
        /// </summary>
        void LoadFolderTree(object sender, DoWorkEventArgs e)
        {
            try
            {
                using (PersonalStorage pst = PersonalStorage.FromFile(mailboxPath))
                {
                    TreeNode root = null;
                    treeView1.Invoke((MethodInvoker)delegate
                    {
                        root = treeView1.Nodes.Add(mailboxPath, mailboxPath, 0, 0);
                    });
                    GetAllFolderRecursive(pst, pst.RootFolder, root);
                    treeView1.Invoke((MethodInvoker)delegate
                    {
                        root.Expand();
                    });
                }
            }
            catch (Exception ex)
            {
                Invoke((MethodInvoker)delegate
                {
                    MessageBox.Show(ex.Message, pd.pd_title);
                });
            }
        }

        /// <summary>
        /// Lists the messages of the folder whose node was selected. The node is matched by its full
        /// path, which also holds for the nodes that FillTree rebuilds; the root has no entry. The
        /// tree stays locked while a folder loads, so a selection made meanwhile (as rebuilding the
        /// tree makes) starts no second load.
        /// </summary>
        void selectedFolderWithNodes(TreeNode node, bool isChecked)
        {
            clsFolderList folder = folderList.Find(f => f.FullPath == node.FullPath);
            if (folder == null || (backgroundWorker1 != null && backgroundWorker1.IsBusy))
                return;
            selectedFolder = folder;
            ClearObjectListView();
            backgroundWorker1 = new BackgroundWorker();
            backgroundWorker1.DoWork += new DoWorkEventHandler(backgroundWorker1_DoWork);
            backgroundWorker1.RunWorkerAsync();
        }

        void EnabledOff()
        {
            treeView1.Enabled = false;
        }

        void EnabledOn()
        {
            treeView1.Enabled = true;
        }

        void ClearMenuBar()
        {
            lblHeader.Text = "";
        }

        void ClearTree()
        {
            treeView1.Nodes.Clear();
            folderList.Clear();
            selectedFolder = null;
        }

        void ClearObjectListView()
        {
            objectListView1.ClearObjects();
            messageList.Clear();
            messageHeaderList.Clear();
        }

        private void ToolStripExportItems_Click(object sender, EventArgs e)
        {
            if (selectedFolder == null)
                return;
            RightExportItems exportItems = new RightExportItems();
            exportItems.SourceOSTPath = mailboxPath;
            exportItems.DestinationStoreName = storeName;
            exportItems.FolderList = folderList;
            exportItems.tempMessageList = messageList;
            exportItems.objectListView1 = objectListView1;
            exportItems.SelectedFolder = selectedFolder.folderInfo.RetrieveFullPath();
            exportItems.folderClass = selectedFolder.folderInfo.ContainerClass;
            exportItems.pd = pd;
            exportItems.tempPath = Path.GetTempPath();
            exportItems.ShowDialog(this);
        }

        private void ToolStripConvert_Click(object sender, EventArgs e)
        {
            if (folderList.Count == 0)
                return;
            SaveData saveData = new SaveData();
            saveData.SourceOSTPath = mailboxPath;
            saveData.DestinationStoreName = storeName;
            saveData.FolderList = folderList;
            saveData.pd = pd;
            saveData.tempPath = Path.GetTempPath();
            saveData.treeView = treeView1;
            saveData.ShowDialog(this);
        }
    }
}
