/*
 * Opens a PST mailbox the user picks, mirrors its folder hierarchy into treeView1, and lists a
 * chosen folder's messages in objectListView1. The open-file handler stores the path and a store
 * name, clears the UI, then starts a BackgroundWorker on LoadFolderTree. GetAllFolderRecursive
 * walks subfolders depth-first, adding tree nodes and recording each folder in the shared
 * folderList. FillTree later replays that list to rebuild filtered views when an Outlook-bar
 * button is clicked. backgroundWorker1_DoWork wraps Addmsg, which reopens the file and loads the
 * messages of selectedFolder until stopLoading is set; UI changes made from a worker thread go
 * through Invoke whenever InvokeRequired.
 */
#pragma warning disable
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Management;

using Aspose.Email.Storage.Pst;
using Aspose.Email.Mapi;

namespace RaldaZo
{
    public partial class Form1 : Form
    {
        #region " Start"
        #region " design"
        #endregion
        #region " functions"
        /// <summary>
        /// For each subfolder of f, this adds a node under node, appends a clsFolderList entry to
        /// folderList, and then recurses with the new node as parent, so entries arrive parent
        /// first. The recursion depth follows the PST's nesting, and pst is only passed down.
        /// </summary>
        void GetAllFolderRecursive(PersonalStorage pst, FolderInfo f, TreeNode node)
        {
            // The starting value 10 is the fallback image index; it is overwritten for each
            // subfolder before it is used.
            int iimg = 10;
            TreeNode _node = null;
            try
            {
                // If GetSubFolders throws, nothing is added under this node and the exception is
                // swallowed by the outer catch.
                Aspose.Email.Storage.Pst.FolderInfoCollection subfolders = f.GetSubFolders();

                foreach (Aspose.Email.Storage.Pst.FolderInfo subFolder in subfolders)
                {
                    
                    // A failure on one subfolder skips it and moves on to its siblings; the
                    // recursive call has its own catches, so errors deeper down stay there.
                    try
                    {
                        // _node is captured by the Invoke delegate and assigned inside it, so it
                        // is reset each pass and only read after Invoke returns.
                        _node = null;
                        // The count is read once and used for both the node label and the recorded
                        // messageCount.
                        int count = subFolder.ContentCount;
                        // When called from a worker thread, the node has to be created on the UI
                        // thread; Invoke blocks until the delegate finishes, so _node is set
                        // before the clsFolderList entry below reads it.
                        if (treeView1.InvokeRequired)
                        {
                            treeView1.Invoke((MethodInvoker)delegate {
                                iimg = GetIndexFromPath(subFolder.DisplayName, subFolder.ContainerClass);
                                // The display name is used as both the node key and its text, and
                                // iimg serves as both the normal and the selected image.
                                _node = node.Nodes.Add(subFolder.DisplayName, subFolder.DisplayName, iimg, iimg);                            
                                _node.Expand();
                                if (count != 0)
                                {
                                    // A folder "Inbox" with 12 items is labelled "Inbox (12) ";
                                    // the trailing space matters because GetIndexFromPath strips
                                    // exactly " (n) " at the end of the name.
                                    _node.Text += " (" + count.ToString() + ") ";
                                }                            
                            });
                        }
                        else
                        {
                            // This is the same node creation done directly, because the caller is
                            // already on the UI thread.
                            iimg = GetIndexFromPath(subFolder.DisplayName, subFolder.ContainerClass);
                            _node = node.Nodes.Add(subFolder.DisplayName, subFolder.DisplayName, iimg, iimg);
                            _node.Expand();
                            if (count != 0)
                            {
                                _node.Text += " (" + count.ToString() + ") ";
                            }
                        }


                        // The entry links the PST folder to its node, and FillTree later rebuilds
                        // the tree from these entries alone.
                        clsFolderList _fList = new clsFolderList();
                        _fList.folderInfo = subFolder;
                        _fList.TreeNode = _node;
                        // FullPath is taken after the suffix is appended, so it carries the root
                        // text and every " (n) " label, joined by backslashes, for example
                        // "archive\Inbox (12) \Sub (3) ".
                        _fList.FullPath = _node.FullPath;
                        _fList.messageCount = count;
                        folderList.Add(_fList);
                        // The new node becomes the parent of this subfolder's children.
                        GetAllFolderRecursive(pst, subFolder, _node);
                    }
                    catch
                    { }
                }
            }
            catch
            { }
        }
        /// <summary>
        /// Maps a folder name and its ContainerClass to an index in the tree's image list. The
        /// tests run top to bottom and the first match wins, so a name test placed earlier beats a
        /// class test placed later. Anything unmatched gets 10. Example: "Sent Items (4) " loses
        /// its suffix, becomes "Sent Items", and returns 3.
        /// </summary>
        int GetIndexFromPath(string path, string Class)
        {
            int iimg = 0;
            // FillTree passes node texts, whose " (n) " count suffix is not part of the name.
            path = System.Text.RegularExpressions.Regex.Replace(path, @" \(\d+\) $", "");

            // The root node, whose text is ProductName, gets image 0.
            if (path == ProductName)
            {
                iimg = 0;
            }
            else if (path == "Sent Items" || path == "Sent Messages")
            {
                iimg = 3;
            }
            else if (path == "ﬁÙ«∆œ «·„—”·…" || path == "Outbox")
            {
                iimg = 10;
            }
            else if (path == "«·„Õð ")
            {
                iimg = 9;
            }
            else if (path == "«·–Ì” «·„„ÕÊ–…")
            {
                iimg = 7;
            }
            else if (path == "«·ÕðÌ«  ÷„‰ «·Ê«—œ")
            {
                iimg = 5;
            }
            else if (path == "Recover-Deleted")
            {
                iimg = 10;
            }
            else if (path == "«·”·«…»")
            {
                iimg = 4;
            }
            else if (path == "«·„Â„…      " || Class.Contains("Tasks") || Class.Contains("«·„Â«„"))
            {
                // From this branch on, tests also look for substrings in ContainerClass with a
                // case-sensitive Contains, so a class containing "Tasks" gets 2 whatever the
                // folder's name, unless an earlier name test has already matched.
                iimg = 2;
            }
            else if (path == "Å— þÌ»«  " || Class.Contains("maildld") || Class.Contains("ﬁÊ«∆„ »—Ìœ «·ﬂ —Ê‰Ì"))
            {
                iimg = 1;
            }
            else if (path == "«·“„Ì—«  " || Class.Contains("to-dodd") || Class.Contains("Notes"))
            {
                iimg = 8;
            }
            else if (path == "«·œ—«”«  " || Class.Contains("tempd") || Class.Contains("Javascript"))
            {
                iimg = 6;
            }
            else if (path == "Inbox")
            {
                // 10 is the same as the fallback, but because this test comes before the next one,
                // a folder named Inbox whose class contains "RSS" gets 10 rather than 9.
                iimg = 10;
            }
            else if (path == "„Â„·" || path == "œ«—ÌÂ" || path == "„—”·…" || Class.Contains("IPF.Outlook.Form.Contacts") || Class.Contains("RSS"))
            {
                iimg = 9;
            }
            else if (path == "Searchx")
            {
                iimg = 10;
            }
            else if (path == "Oodt")
            {
                iimg = 10;
            }
            else if (path == "Deleted Items")
            {
                iimg = 10;
            }
            else
            {
                iimg = 10;
            }
            return iimg;
        }
        /// <summary>
        /// Builds license text by passing a string constant through cXiOOwv5iI and then zw1ON1bYws,
        /// and hands the result to Aspose.Email.License.SetLicense as a UTF-8 memory stream. Any
        /// exception is swallowed, so a failure leaves the library's licensing state as it was.
        /// </summary>
        void resetlic()
        {
            try
            {
                string strlic = "YOUR_ASPOSE_EMAIL_LICENSE";
            Aspose.Email.License lm = new Aspose.Email.License();

            strlic = cXiOOwv5iI(strlic);
            string licenseText = zw1ON1bYws(strlic);
            // SetLicense reads from the stream's current position, so the stream is positioned at
            // its start before the call and closed afterwards.
            System.IO.Stream s = new System.IO.MemoryStream(Encoding.UTF8.GetBytes(licenseText));
            s.Seek(0, System.IO.SeekOrigin.Begin);
            lm.SetLicense(s);
            s.Close();
        }
        catch { }
        }

        #endregion
        #region " events"

        #region " menustrip"
        /// <summary>
        /// Runs only when the dialog returns OK. storeName is the lower-cased file name with every
        /// ".pst" removed, so "Archive.PST" becomes "archive" and "my.pst.backup.pst" becomes
        /// "my.backup".
        /// </summary>
        private void ToolStripdbx_Click(object sender, EventArgs e)
        {
            OpenFileDialog o = new OpenFileDialog();
            o.Filter = "pst files (*.pst)|*.pst";
            o.RestoreDirectory = false;
            o.ShowHelp = true;
            if (o.ShowDialog() == DialogResult.OK)
            {
                mailboxPath = o.FileName;
                string s;
                s = o.SafeFileName;
                s = s.ToLower();
                s = s.Replace(".pst", "");
                storeName = s;
                // Called from the UI thread, these Invokes run synchronously and in order, so all
                // three complete before the worker is started.
                this.treeView1.Invoke(new MethodInvoker(ClearMenuBar));
                this.treeView1.Invoke(new MethodInvoker(ClearTree));
                this.objectListView1.Invoke(new MethodInvoker(ClearObjectListView));

                try
                {
                    try
                    {
                        // A new local worker is created on each open. No completion handler is
                        // attached here, so the code below runs as soon as the job starts, not
                        // when it finishes.
                        BackgroundWorker backgroundWorker1 = new BackgroundWorker();
                        backgroundWorker1.DoWork += new DoWorkEventHandler(LoadFolderTree);
                        backgroundWorker1.RunWorkerAsync();
                    }
                    catch
                    {
                    }
                    lblStatus.Text = "‰—ÃÏ «·‰ŸÎ «·„ÿ·Ê»…";
                    lblStatus.Visible = true;
                }
                catch (Exception ex)
                {
                    // Failures in starting the worker are swallowed by the inner catch, so this
                    // message box only reports exceptions from the status-label updates.
                    MessageBox.Show(ex.Message, pd.pd_title);
                }
            }
        }
        #endregion

        /// <summary>
        /// Disables controls through EnabledOff, processes the selected node, then re-enables them
        /// through EnabledOn. Invoke runs inline because this handler is already on the UI thread.
        /// </summary>
        private void treeView1_AfterSelect(object sender, TreeViewEventArgs e)
        {
            treeView1.Invoke(new MethodInvoker(EnabledOff));

            // The two calls differ only in the node's Checked state, which is passed as the second
            // argument.
            if (e.Node.Checked == true)
            {
                selectedFolderWithNodes(e.Node, true);
            }
            else
            {
                selectedFolderWithNodes(e.Node, false);
            }

            treeView1.Invoke(new MethodInvoker(EnabledOn));
        }
        /// <summary>
        /// Rebuilds the root's children from folderList, filtered by Path. "Inbox" keeps every
        /// folder; each other known value keeps only folders whose lower-cased ContainerClass
        /// contains that same string. An unknown Path leaves the root with no children, and nothing
        /// happens if the tree has no root.
        /// </summary>
        void FillTree(String Path)
        {
            if (treeView1.Nodes.Count == 0)
                return;
            // Only the root's children are cleared; the root and its text stay, because that text
            // is stripped from each stored FullPath below.
            treeView1.Nodes[0].Nodes.Clear();
            Char delimiter = '\\';
            string path = "";
            TreeNode tempNode = null;
            foreach (clsFolderList f in folderList)
            {
                if (Path == "Inbox")
                {
                    path = "";
                    tempNode = null;
                    string fullpath = f.FullPath;
                    if (fullpath != null)
                    {
                        // Removing the root text turns "archive\Inbox (12) \Sub (3) " into "\Inbox
                        // (12) \Sub (3) ".
                        fullpath = fullpath.Replace(treeView1.Nodes[0].Text, "");
                        // The leading backslash yields an empty first part, which is skipped,
                        // leaving the parts "Inbox (12) " and "Sub (3) ".
                        foreach (String subPath in fullpath.Split(delimiter))
                        {
                            if (subPath != "")
                            {
                                // The key accumulates with a trailing backslash, for example
                                // "Inbox (12) \" and then "Inbox (12) \Sub (3) \", so each key is
                                // unique per path and can be reused by later entries that share
                                // the same prefix.
                                path = path + subPath + delimiter;
                                // subPath still carries its count suffix, which GetIndexFromPath
                                // removes before matching.
                                int iimg = GetIndexFromPath(subPath, f.folderInfo.ContainerClass);
                                // Find with searchAllChildren true searches the whole tree by node
                                // key, not by text.
                                TreeNode[] nodes = treeView1.Nodes.Find(path, true);
                                // A missing first segment is attached to the root, and each later
                                // missing segment goes under the node of the previous segment.
                                if (nodes.Length == 0)
                                {
                                    if (tempNode == null)
                                        tempNode = treeView1.Nodes[0].Nodes.Add(path, subPath, iimg, iimg);
                                    else
                                        tempNode = tempNode.Nodes.Add(path, subPath, iimg, iimg);
                                }
                                else
                                    tempNode = nodes[0];
                                // Every node along the path, whether new or found, is expanded.
                                tempNode.Expand();
                            }
                        }
                    }
                }
                else if (Path == "«·—”«∆·")
                {
                    // Same path walk as the Inbox branch, but it only takes folders whose
                    // lower-cased ContainerClass contains this branch's fixed string.
                    path = "";
                    tempNode = null;
                    string fullpath = f.FullPath;
                    if (fullpath != null)
                        if (f.folderInfo.ContainerClass.ToLower().Contains("«·—”«∆·"))
                        {
                            fullpath = fullpath.Replace(treeView1.Nodes[0].Text, "");
                            foreach (String subPath in fullpath.Split(delimiter))
                            {
                                if (subPath != "")
                                {
                                    path = path + subPath + delimiter;
                                    int iimg = GetIndexFromPath(subPath, f.folderInfo.ContainerClass);
                                    TreeNode[] nodes = treeView1.Nodes.Find(path, true);
                                    if (nodes.Length == 0)
                                    {
                                        if (tempNode == null)
                                            tempNode = treeView1.Nodes[0].Nodes.Add(path, subPath, iimg, iimg);
                                        else
                                            tempNode = tempNode.Nodes.Add(path, subPath, iimg, iimg);
                                    }
                                    else
                                        tempNode = nodes[0];
                                    tempNode.Expand();
                                }
                            }
                        }
                }
                else if (Path == "«·„Â„…")
                {
                    // Same walk, filtered on this branch's own fixed string.
                    path = "";
                    tempNode = null;
                    string fullpath = f.FullPath;
                    if (fullpath != null)
                        if (f.folderInfo.ContainerClass.ToLower().Contains("«·„Â«„"))
                        {
                            fullpath = fullpath.Replace(treeView1.Nodes[0].Text, "");
                            foreach (String subPath in fullpath.Split(delimiter))
                            {
                                if (subPath != "")
                                {
                                    path = path + subPath + delimiter;
                                    int iimg = GetIndexFromPath(subPath, f.folderInfo.ContainerClass);
                                    TreeNode[] nodes = treeView1.Nodes.Find(path, true);
                                    if (nodes.Length == 0)
                                    {
                                        if (tempNode == null)
                                            tempNode = treeView1.Nodes[0].Nodes.Add(path, subPath, iimg, iimg);
                                        else
                                            tempNode = tempNode.Nodes.Add(path, subPath, iimg, iimg);
                                    }
                                    else
                                        tempNode = nodes[0];
                                    tempNode.Expand();
                                }
                            }
                        }
                }
                else if (Path == "Å— þÌ»«  ")
                {
                    // Same walk, filtered on this branch's own fixed string; the split character
                    // is the same backslash as delimiter.
                    path = "";
                    tempNode = null;
                    string fullpath = f.FullPath;
                    if (fullpath != null)
                        if (f.folderInfo.ContainerClass.ToLower().Contains("Å— þÌ»«  "))
                        {
                            fullpath = fullpath.Replace(treeView1.Nodes[0].Text, "");
                            foreach (String subPath in fullpath.Split('\\'))
                            {
                                if (subPath != "")
                                {
                                    path = path + subPath + delimiter;
                                    int iimg = GetIndexFromPath(subPath, f.folderInfo.ContainerClass);
                                    TreeNode[] nodes = treeView1.Nodes.Find(path, true);
                                    if (nodes.Length == 0)
                                    {
                                        if (tempNode == null)
                                            tempNode = treeView1.Nodes[0].Nodes.Add(path, subPath, iimg, iimg);
                                        else
                                            tempNode = tempNode.Nodes.Add(path, subPath, iimg, iimg);
                                    }
                                    else
                                        tempNode = nodes[0];
                                    tempNode.Expand();
                                }
                            }
                        }
                }
                else if (Path == "«·ÕðÌ«  ÷„‰ «·Ê«—œ")
                {
                    // Same walk, filtered on this branch's own fixed string.
                    path = "";
                    tempNode = null;
                    string fullpath = f.FullPath;
                    if (fullpath != null)
                        if (f.folderInfo.ContainerClass.ToLower().Contains("«·ÕðÌ«  ÷„‰ «·Ê«—œ"))
                        {
                            fullpath = fullpath.Replace(treeView1.Nodes[0].Text, "");
                            foreach (String subPath in fullpath.Split('\\'))
                            {
                                if (subPath != "")
                                {
                                    path = path + subPath + delimiter;
                                    int iimg = GetIndexFromPath(subPath, f.folderInfo.ContainerClass);
                                    TreeNode[] nodes = treeView1.Nodes.Find(path, true);
                                    if (nodes.Length == 0)
                                    {
                                        if (tempNode == null)
                                            tempNode = treeView1.Nodes[0].Nodes.Add(path, subPath, iimg, iimg);
                                        else
                                            tempNode = tempNode.Nodes.Add(path, subPath, iimg, iimg);
                                    }
                                    else
                                        tempNode = nodes[0];
                                    tempNode.Expand();
                                }
                            }
                        }
                }
                else if (Path == "«·Ê‘Ø")
                {
                    // Same walk, filtered on this branch's own fixed string.
                    path = "";
                    tempNode = null;
                    string fullpath = f.FullPath;
                    if (fullpath != null)
                        if (f.folderInfo.ContainerClass.ToLower().Contains("«·Ê‘Ø"))
                        {
                            fullpath = fullpath.Replace(treeView1.Nodes[0].Text, "");
                            foreach (String subPath in fullpath.Split('\\'))
                            {
                                if (subPath != "")
                                {
                                    path = path + subPath + delimiter;
                                    int iimg = GetIndexFromPath(subPath, f.folderInfo.ContainerClass);
                                    TreeNode[] nodes = treeView1.Nodes.Find(path, true);
                                    if (nodes.Length == 0)
                                    {
                                        if (tempNode == null)
                                            tempNode = treeView1.Nodes[0].Nodes.Add(path, subPath, iimg, iimg);
                                        else
                                            tempNode = tempNode.Nodes.Add(path, subPath, iimg, iimg);
                                    }
                                    else
                                        tempNode = nodes[0];
                                    tempNode.Expand();
                                }
                            }
                        }
                }
            }
        }
        #endregion
        #region " buttons"
        /// <summary>
        /// The button's position picks the filter. Indexes 0 to 5 each pass a fixed string to
        /// FillTree and show the same string in the header. Any other index, including -1 when the
        /// button isn't in the collection, falls back to Inbox.
        /// </summary>
        private void btnOutlookBar_ButtonClick(object sender, OutlookStyleControls.OutlookBar.ButtonClickEventArgs e)
        {
            int i = this.btnOutlookBar.Buttons.IndexOf(e.SelectedButton);
            switch (i)
            {
                case 0:
                    FillTree("Inbox");
                    lblHeader.Text = "Inbox";
                    break;
                case 1:
                    FillTree("«·—”«∆·");
                    lblHeader.Text = "«·—”«∆·";
                    break;
                case 2:
                    FillTree("«·„Â„…");
                    lblHeader.Text = "«·„Â„…";
                    break;
                case 3:
                    FillTree("Å— þÌ»«  ");
                    lblHeader.Text = "Å— þÌ»«  ";
                    break;
                case 4:
                    FillTree("«·ÕðÌ«  ÷„‰ «·Ê«—œ");
                    lblHeader.Text = "«·ÕðÌ«  ÷„‰ «·Ê«—œ";
                    break;
                case 5:
                    FillTree("«·Ê‘Ø");
                    lblHeader.Text = "«·Ê‘Ø";
                    break;
                default:
                    FillTree("Inbox");
                    lblHeader.Text = "Inbox";
                    break;
            }
        }
        #endregion
        #region " background"
        /// <summary>
        /// Shows the loading panel and disables the tree, runs Addmsg on selectedFolder on this
        /// worker thread, and then restores the controls. selectedFolder is read only when the job
        /// runs, so it has to be set before the worker starts.
        /// </summary>
        void backgroundWorker1_DoWork(object sender, DoWorkEventArgs e)
        {
            if (this.treeView1.InvokeRequired)
            {
                this.treeView1.Invoke(new MethodInvoker(delegate
                {
                    treeView1.Enabled = false;
                    pnlLoading.Visible = true;
                    loadingCircle1.Active = true;
                    lblLoading.Text = " Ã„Ì⁄ «·—”«∆· „‰ «·Ê«—œ";
                }));
            }
            else
            {
                treeView1.Enabled = false;
                pnlLoading.Visible = true;
                loadingCircle1.Active = true;
                lblLoading.Text = " Ã„Ì⁄ «·—”«∆· „‰ «·Ê«—œ";
            }
            // Addmsg catches its own exceptions, so the restore step after it runs even when
            // loading fails.
            Addmsg(selectedFolder);
            if (this.treeView1.InvokeRequired)
            {
                this.treeView1.Invoke(new MethodInvoker(delegate
                {
                    treeView1.Enabled = true;
                    pnlLoading.Visible = false;
                    loadingCircle1.Active = false;
                    pnlProgress.Visible = false;
                    lblLoading.Text = " Ã„Ì⁄ «·—”«∆· „‰ «·Ê«—œ";
                }));
            }
            else
            {
                treeView1.Enabled = true;
                pnlLoading.Visible = false;
                loadingCircle1.Active = false;
                pnlProgress.Visible = false;
                lblLoading.Text = " Ã„Ì⁄ «·—”«∆· „‰ «·Ê«—œ";
            }
        }
        /// <summary>
        /// Reopens the PST from mailboxPath into the personalStorage field and disposes it when the
        /// using block ends. It finds e's folder by EntryId and appends each extracted message to
        /// messageList and its header to messageHeaderList and the list view, without clearing
        /// either list first. At the end, e receives references to both lists.
        /// </summary>
        void Addmsg(clsFolderList e)
        {
            try
            {
                using (personalStorage = PersonalStorage.FromFile(mailboxPath))
                {
                // If the folder isn't found, the loading step is skipped, but e still receives the
                // lists.
                Aspose.Email.Storage.Pst.FolderInfo my_folder = personalStorage.GetFolderById(e.folderInfo.EntryId);
                if (my_folder != null)
                {
                    Aspose.Email.Storage.Pst.MessageInfoCollection mess = my_folder.GetContents();

                    if (this.treeView1.InvokeRequired)
                    {
                        this.treeView1.Invoke(new MethodInvoker(delegate
                        {
                            pnlProgress.Visible = true;
                            // Maximum is Count+1, and Value is set before i is incremented, so 5
                            // messages give Maximum 6 and values 0 to 4, always in range.
                            progressBar1.Maximum = mess.Count + 1;
                            lblStatus.Text = "ÃÌ—« - Õ«·… «·„Ã·œ : " + my_folder.RetrieveFullPath() + ")";
                        }));
                    }
                    else
                    {
                        pnlProgress.Visible = true;
                        progressBar1.Maximum = mess.Count + 1;
                        lblStatus.Text = "ÃÌ—« - Õ«·… «·„Ã·œ : " + my_folder.RetrieveFullPath() + ")";
                    }




                    if (mess.Count > 0)
                    {
                        int i = 0;
                        int counter = mess.Count;
                        foreach (Aspose.Email.Storage.Pst.MessageInfo message in mess)
                        {
                            // stopLoading is checked before each message. Breaking out keeps the
                            // items already added, and e still receives the lists.
                            if (stopLoading == true)
                            {
                                break;
                            }
                            // A message that fails to extract or convert is skipped silently, and
                            // i does not advance for it.
                            try
                            {
                                MapiMessage mm = personalStorage.ExtractMessage(message);
                                messageList.Add(mm);
                                clsMessageHeader tempheader = new clsMessageHeader();
                                // Att records whether the message has at least one attachment.
                                if (mm.Attachments.Count > 0)
                                {
                                    tempheader.Att = true;
                                }
                                else
                                {
                                    tempheader.Att = false;
                                }
                                // no counts the messages processed in this call, starting at 0, so
                                // a skipped message leaves no gap in the numbering.
                                tempheader.no = i;
                                tempheader.Date = mm.DeliveryTime.ToString();
                                tempheader.From = mm.SenderName;
                                // When an address is present, From becomes "Name<address>";
                                // otherwise only the sender name is shown.
                                if ((mm.SenderEmailAddress != "") && mm.SenderEmailAddress != null)
                                {
                                    tempheader.From = tempheader.From + "<" + mm.SenderEmailAddress + ">";
                                }

                                tempheader.Subject = mm.Subject;

                                // Invoke blocks until the delegate has run, so the delegate reads
                                // i before it is incremented below.
                                if (this.objectListView1.InvokeRequired)
                                {
                                    this.objectListView1.Invoke(new MethodInvoker(delegate
                                    {
                                        progressBar1.Value = i;
                                        objectListView1.AddObject(tempheader);
                                    }));
                                }
                                else
                                {
                                    progressBar1.Value = i;
                                    objectListView1.AddObject(tempheader);
                                }

                                messageHeaderList.Add(tempheader);
                                i++;

                                // This runs after the increment, so the labels show 1-based
                                // numbers: after the first message they read 1. The labels are
                                // only updated when the message has a subject.
                                if (this.treeView1.InvokeRequired)
                                {
                                    this.treeView1.Invoke(new MethodInvoker(delegate
                                    {
                                        if (mm.Subject != null)
                                        {
                                            lblLoading.Text = "Ã«—Ì ﬁ—«¡… «·“» — —ﬁ„ : " + i + "";
                                            lblStatus.Text = "Ã«—Ì ﬁ—«¡… «·“» — —ﬁ„ : " + i + "  „‰  Õ ” «ﬂ Ê«·⁄œœ «·ﬂ·Ì : ( " + counter + " )  ⁄«‰Ìò «·ﬂ» «» : (" + mm.Subject + ")";
                                            lblLoading.Refresh();
                                            loadingCircle1.Refresh();
                                        }
                                    }));
                                }
                                else
                                {
                                    if (mm.Subject != null)
                                    {
                                        lblLoading.Text = "Ã«—Ì ﬁ—«¡… «·“» — —ﬁ„ : " + i + "";
                                        lblStatus.Text = "Ã«—Ì ﬁ—«¡… «·“» — —ﬁ„ : " + i + "  „‰  Õ ” «ﬂ Ê«·⁄œœ «·ﬂ·Ì : ( " + counter + " )  ⁄«‰Ìò «·ﬂ» «» : (" + mm.Subject + ")";
                                        lblLoading.Refresh();
                                        loadingCircle1.Refresh();
                                    }
                                }
                            }
                            catch
                            { }
                        }
                    }


                }
                // e receives the same list objects as the form fields, so later changes to either
                // show in both.
                e.MessageList = messageList;
                e.MessageHeaderList = messageHeaderList;
                }
            }
            catch (Exception ex)
            {
                // Failures from opening the file or looking up the folder end up here, and the
                // message box is shown from whichever thread called Addmsg.
                MessageBox.Show(ex.Message, pd.pd_title);
            }
        }
        #endregion
        #endregion
    }
}
