using System.Collections.Generic;
using System.Windows.Forms;
using Aspose.Email.Mapi;
using Aspose.Email.Storage.Pst;

namespace RaldaZo
{
    /// <summary>
    /// One folder of the open mailbox: its folder, its node in the tree, the node's full path and
    /// message count, and the messages and list rows read from it.
    /// </summary>
    public class clsFolderList
    {
        public FolderInfo folderInfo { get; set; }
        public TreeNode TreeNode { get; set; }
        public string FullPath { get; set; }
        public int messageCount { get; set; }
        public List<MapiMessage> MessageList { get; set; }
        public List<clsMessageHeader> MessageHeaderList { get; set; }
    }
}
