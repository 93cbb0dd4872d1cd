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
        string U9HouwO52I = "";
        string yn9f2rCZV8 = "";
        // One entry per folder of the open mailbox, parent before children.
        List<clsFolderList> Hltfo5rIvU = new List<clsFolderList>();
        // The folder whose messages are listed, and the messages and rows read from it.
        clsFolderList AxBf5Q3U4G;
        List<MapiMessage> qAPffXMgit = new List<MapiMessage>();
        List<clsMessageHeader> BUWf166yFK = new List<clsMessageHeader>();
        PersonalStorage mtkoyBDexT;
        bool elGfKcUBIa = false;
        BackgroundWorker backgroundWorker1;

        public Form1()
        {
            InitializeComponent();
            pd = new Product();
            pd.pd_title = ProductName;
            resetlic();
        }

        /// <summary>
        /// Reads the folder tree of the file named by U9HouwO52I on the worker: the root node holds
        /// the file's path, and every folder below it is added by GetAllFolderRecursive.
        /// </summary>
        void M3EO5not4x(object sender, DoWorkEventArgs e)
        {
            try
            {
                using (PersonalStorage pst = PersonalStorage.FromFile(U9HouwO52I))
                {
                    TreeNode root = null;
                    XHLoklWf5t.Invoke((MethodInvoker)delegate
                    {
                        root = XHLoklWf5t.Nodes.Add(U9HouwO52I, U9HouwO52I, 0, 0);
                    });
                    GetAllFolderRecursive(pst, pst.RootFolder, root);
                    XHLoklWf5t.Invoke((MethodInvoker)delegate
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
            clsFolderList folder = Hltfo5rIvU.Find(f => f.FullPath == node.FullPath);
            if (folder == null || (backgroundWorker1 != null && backgroundWorker1.IsBusy))
                return;
            AxBf5Q3U4G = folder;
            ClearObjectListView();
            backgroundWorker1 = new BackgroundWorker();
            backgroundWorker1.DoWork += new DoWorkEventHandler(backgroundWorker1_DoWork);
            backgroundWorker1.RunWorkerAsync();
        }

        void EnabledOff()
        {
            XHLoklWf5t.Enabled = false;
        }

        void EnabledOn()
        {
            XHLoklWf5t.Enabled = true;
        }

        void ClearMenuBar()
        {
            Y9QoARHE4d.Text = "";
        }

        void ClearTree()
        {
            XHLoklWf5t.Nodes.Clear();
            Hltfo5rIvU.Clear();
            AxBf5Q3U4G = null;
        }

        void ClearObjectListView()
        {
            YvNo3ty14p.ClearObjects();
            qAPffXMgit.Clear();
            BUWf166yFK.Clear();
        }

        private void ToolStripExportItems_Click(object sender, EventArgs e)
        {
            if (AxBf5Q3U4G == null)
                return;
            RightExportItems exportItems = new RightExportItems();
            exportItems.SourceOSTPath = U9HouwO52I;
            exportItems.DestinationStoreName = yn9f2rCZV8;
            exportItems.FolderList = Hltfo5rIvU;
            exportItems.tempMessageList = qAPffXMgit;
            exportItems.objectListView1 = YvNo3ty14p;
            exportItems.SelectedFolder = AxBf5Q3U4G.folderInfo.RetrieveFullPath();
            exportItems.folderClass = AxBf5Q3U4G.folderInfo.ContainerClass;
            exportItems.pd = pd;
            exportItems.tempPath = Path.GetTempPath();
            exportItems.ShowDialog(this);
        }

        private void ToolStripConvert_Click(object sender, EventArgs e)
        {
            if (Hltfo5rIvU.Count == 0)
                return;
            SaveData saveData = new SaveData();
            saveData.SourceOSTPath = U9HouwO52I;
            saveData.DestinationStoreName = yn9f2rCZV8;
            saveData.FolderList = Hltfo5rIvU;
            saveData.pd = pd;
            saveData.tempPath = Path.GetTempPath();
            saveData.treeView = XHLoklWf5t;
            saveData.ShowDialog(this);
        }
    }
}
