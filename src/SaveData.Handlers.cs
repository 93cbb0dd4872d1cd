using System;
using Microsoft.Win32;
using System.Security.Principal;
using System.Windows.Forms;

namespace RaldaZo
{
    public partial class SaveData
    {
        /// <summary>
        /// Fills the tree under one root node named by SourceOSTPath. The first branch adds every
        /// folder with a path. The others add only folders whose lowercased container class
        /// contains the branch's string. Only the first and last branches check new nodes.
        /// </summary>
        private void PopulateFolderTree(string folderType)
        {
            int imageIndex = 10;
            // The rest of the method works against Nodes[0], so this root must be the first node
            // in the tree.
            FileOrFolderTreeView.Nodes.Add(SourceOSTPath, SourceOSTPath, imageIndex, imageIndex);
            char separator = '\\';
            string nodeKey, relativePath;
            TreeNode currentNode;
            TreeNode[] foundNodes;
            foreach (var folder in FolderList)
            {
                // This branch has no container-class test, so every folder with a path is added.
                if (folderType == ggR28nsJVAaC6qvGy2.s5FuYZGG2RKhYsesRd.Gard20JhnC(3292))
                {
                    // Reset for each folder so its key is built from the top of the tree.
                    nodeKey = ""; currentNode = null; relativePath = folder.FullPath;
                    if (relativePath != null)
                    {
                        // Replace removes every occurrence of the root text, not only a leading
                        // one. For example, root "C:\a.ost" and path "C:\a.ost\Inbox\Sub" give
                        // "\Inbox\Sub".
                        relativePath = relativePath.Replace(FileOrFolderTreeView.Nodes[0].Text, "");
                        foreach (var part in relativePath.Split(separator))
                        {
                            // Empty parts come from the leading separator or from doubled
                            // separators.
                            if (part != "")
                            {
                                // The key is the running path with a trailing separator, "Inbox\"
                                // then "Inbox\Sub\". Folders with the same name under different
                                // parents therefore get distinct keys.
                                nodeKey += part + separator;
                                // Every node created on the way to this folder gets an icon from
                                // this folder's class. A parent first reached through a child
                                // keeps that icon.
                                imageIndex = GetTypeIndex(part, folder.folderInfo.ContainerClass);
                                // The search covers the whole tree. Because keys are relative
                                // paths, a match is the same folder added earlier, and it is
                                // reused rather than duplicated.
                                foundNodes = FileOrFolderTreeView.Nodes.Find(nodeKey, true);
                                if (foundNodes.Length == 0)
                                {
                                    // The first part hangs under the root and later parts under
                                    // the previous node. Only created nodes go into arrTreeNodes,
                                    // and they start checked.
                                    if (currentNode == null) { currentNode = FileOrFolderTreeView.Nodes[0].Nodes.Add(nodeKey, part, imageIndex, imageIndex); arrTreeNodes.Add(currentNode); currentNode.Checked = true; }
                                    else { currentNode = currentNode.Nodes.Add(nodeKey, part, imageIndex, imageIndex); arrTreeNodes.Add(currentNode); currentNode.Checked = true; }
                                }
                                else { currentNode = foundNodes[0]; }
                                // Expanded at each level so every added path shows open.
                                currentNode.Expand();
                            }
                        }
                    }
                }
                else if (folderType == ggR28nsJVAaC6qvGy2.s5FuYZGG2RKhYsesRd.Gard20JhnC(742))
                {
                    nodeKey = ""; currentNode = null; relativePath = folder.FullPath;
                    // The class is lowercased so its case does not affect the match.
                    if (relativePath != null && folder.folderInfo.ContainerClass.ToLower().Contains(ggR28nsJVAaC6qvGy2.s5FuYZGG2RKhYsesRd.Gard20JhnC(742)))
                    {
                        relativePath = relativePath.Replace(FileOrFolderTreeView.Nodes[0].Text, "");
                        foreach (var part in relativePath.Split(separator))
                        {
                            if (part != "")
                            {
                                nodeKey += part + separator;
                                imageIndex = GetTypeIndex(part, folder.folderInfo.ContainerClass);
                                foundNodes = FileOrFolderTreeView.Nodes.Find(nodeKey, true);
                                if (foundNodes.Length == 0)
                                {
                                    // No Checked here, so nodes from this filter start unchecked.
                                    if (currentNode == null) { currentNode = FileOrFolderTreeView.Nodes[0].Nodes.Add(nodeKey, part, imageIndex, imageIndex); arrTreeNodes.Add(currentNode); }
                                    else { currentNode = currentNode.Nodes.Add(nodeKey, part, imageIndex, imageIndex); arrTreeNodes.Add(currentNode); }
                                }
                                else { currentNode = foundNodes[0]; }
                                currentNode.Expand();
                            }
                        }
                    }
                }
                else if (folderType == ggR28nsJVAaC6qvGy2.s5FuYZGG2RKhYsesRd.Gard20JhnC(1358))
                {
                    nodeKey = ""; currentNode = null; relativePath = folder.FullPath;
                    // This branch is chosen by one string but filters on a different one, unlike
                    // its neighbours.
                    if (relativePath != null && folder.folderInfo.ContainerClass.ToLower().Contains(ggR28nsJVAaC6qvGy2.s5FuYZGG2RKhYsesRd.Gard20JhnC(796)))
                    {
                        relativePath = relativePath.Replace(FileOrFolderTreeView.Nodes[0].Text, "");
                        foreach (var part in relativePath.Split(separator))
                        {
                            if (part != "")
                            {
                                nodeKey += part + separator;
                                imageIndex = GetTypeIndex(part, folder.folderInfo.ContainerClass);
                                foundNodes = FileOrFolderTreeView.Nodes.Find(nodeKey, true);
                                if (foundNodes.Length == 0)
                                {
                                    if (currentNode == null) { currentNode = FileOrFolderTreeView.Nodes[0].Nodes.Add(nodeKey, part, imageIndex, imageIndex); arrTreeNodes.Add(currentNode); }
                                    else { currentNode = currentNode.Nodes.Add(nodeKey, part, imageIndex, imageIndex); arrTreeNodes.Add(currentNode); }
                                }
                                else { currentNode = foundNodes[0]; }
                                currentNode.Expand();
                            }
                        }
                    }
                }
                else if (folderType == ggR28nsJVAaC6qvGy2.s5FuYZGG2RKhYsesRd.Gard20JhnC(3422))
                {
                    nodeKey = ""; currentNode = null; relativePath = folder.FullPath;
                    if (relativePath != null && folder.folderInfo.ContainerClass.ToLower().Contains(ggR28nsJVAaC6qvGy2.s5FuYZGG2RKhYsesRd.Gard20JhnC(772)))
                    {
                        relativePath = relativePath.Replace(FileOrFolderTreeView.Nodes[0].Text, "");
                        foreach (var part in relativePath.Split(separator))
                        {
                            if (part != "")
                            {
                                nodeKey += part + separator;
                                imageIndex = GetTypeIndex(part, folder.folderInfo.ContainerClass);
                                foundNodes = FileOrFolderTreeView.Nodes.Find(nodeKey, true);
                                if (foundNodes.Length == 0)
                                {
                                    if (currentNode == null) { currentNode = FileOrFolderTreeView.Nodes[0].Nodes.Add(nodeKey, part, imageIndex, imageIndex); arrTreeNodes.Add(currentNode); }
                                    else { currentNode = currentNode.Nodes.Add(nodeKey, part, imageIndex, imageIndex); arrTreeNodes.Add(currentNode); }
                                }
                                else { currentNode = foundNodes[0]; }
                                currentNode.Expand();
                            }
                        }
                    }
                }
                else if (folderType == ggR28nsJVAaC6qvGy2.s5FuYZGG2RKhYsesRd.Gard20JhnC(760))
                {
                    nodeKey = ""; currentNode = null; relativePath = folder.FullPath;
                    if (relativePath != null && folder.folderInfo.ContainerClass.ToLower().Contains(ggR28nsJVAaC6qvGy2.s5FuYZGG2RKhYsesRd.Gard20JhnC(760)))
                    {
                        relativePath = relativePath.Replace(FileOrFolderTreeView.Nodes[0].Text, "");
                        foreach (var part in relativePath.Split(separator))
                        {
                            if (part != "")
                            {
                                nodeKey += part + separator;
                                imageIndex = GetTypeIndex(part, folder.folderInfo.ContainerClass);
                                foundNodes = FileOrFolderTreeView.Nodes.Find(nodeKey, true);
                                if (foundNodes.Length == 0)
                                {
                                    if (currentNode == null) { currentNode = FileOrFolderTreeView.Nodes[0].Nodes.Add(nodeKey, part, imageIndex, imageIndex); arrTreeNodes.Add(currentNode); }
                                    else { currentNode = currentNode.Nodes.Add(nodeKey, part, imageIndex, imageIndex); arrTreeNodes.Add(currentNode); }
                                }
                                else { currentNode = foundNodes[0]; }
                                currentNode.Expand();
                            }
                        }
                    }
                }
                else if (folderType == ggR28nsJVAaC6qvGy2.s5FuYZGG2RKhYsesRd.Gard20JhnC(1432))
                {
                    nodeKey = ""; currentNode = null; relativePath = folder.FullPath;
                    if (relativePath != null && folder.folderInfo.ContainerClass.ToLower().Contains(ggR28nsJVAaC6qvGy2.s5FuYZGG2RKhYsesRd.Gard20JhnC(1432)))
                    {
                        relativePath = relativePath.Replace(FileOrFolderTreeView.Nodes[0].Text, "");
                        foreach (var part in relativePath.Split(separator))
                        {
                            if (part != "")
                            {
                                nodeKey += part + separator;
                                imageIndex = GetTypeIndex(part, folder.folderInfo.ContainerClass);
                                foundNodes = FileOrFolderTreeView.Nodes.Find(nodeKey, true);
                                if (foundNodes.Length == 0)
                                {
                                    // Nodes start checked, as in the first branch.
                                    if (currentNode == null) { currentNode = FileOrFolderTreeView.Nodes[0].Nodes.Add(nodeKey, part, imageIndex, imageIndex); currentNode.Checked = true; arrTreeNodes.Add(currentNode); }
                                    else { currentNode = currentNode.Nodes.Add(nodeKey, part, imageIndex, imageIndex); currentNode.Checked = true; arrTreeNodes.Add(currentNode); }
                                }
                                else { currentNode = foundNodes[0]; }
                                currentNode.Expand();
                            }
                        }
                    }
                }
            }
        }

        private void btnCancel_Click(object sender, System.EventArgs e) { Close(); }

        /// <summary>
        /// Starts with the default format and the unfiltered tree. If FindString finds no match it
        /// returns -1, which clears the selection.
        /// </summary>
        private void SaveData_Load(object sender, System.EventArgs e)
        {
            OutputFormat = ggR28nsJVAaC6qvGy2.s5FuYZGG2RKhYsesRd.Gard20JhnC(0);
            PopulateFolderTree(ggR28nsJVAaC6qvGy2.s5FuYZGG2RKhYsesRd.Gard20JhnC(3292));
            FileOrFolderTreeView.ExpandAll();
            language.SelectedIndex = language.FindString(ggR28nsJVAaC6qvGy2.s5FuYZGG2RKhYsesRd.Gard20JhnC(3436));
        }

        /// <summary>
        /// Only the default format shows the language group; every other format hides it.
        /// </summary>
        private void rbFormatDefault_CheckedChanged(object sender, System.EventArgs e) { OutputFormat = ggR28nsJVAaC6qvGy2.s5FuYZGG2RKhYsesRd.Gard20JhnC(0); lanGroup.Visible = true; }

        private void rbFormat1_CheckedChanged(object sender, System.EventArgs e) { OutputFormat = ggR28nsJVAaC6qvGy2.s5FuYZGG2RKhYsesRd.Gard20JhnC(732); lanGroup.Visible = false; }

        private void rbFormat2_CheckedChanged(object sender, System.EventArgs e) { OutputFormat = ggR28nsJVAaC6qvGy2.s5FuYZGG2RKhYsesRd.Gard20JhnC(912); lanGroup.Visible = false; }

        private void rbFormat3_CheckedChanged(object sender, System.EventArgs e) { OutputFormat = ggR28nsJVAaC6qvGy2.s5FuYZGG2RKhYsesRd.Gard20JhnC(618); lanGroup.Visible = false; }

        private void rbFormat4_CheckedChanged(object sender, System.EventArgs e) { OutputFormat = ggR28nsJVAaC6qvGy2.s5FuYZGG2RKhYsesRd.Gard20JhnC(946); lanGroup.Visible = false; }

        private void rbFormat5_CheckedChanged(object sender, System.EventArgs e) { OutputFormat = ggR28nsJVAaC6qvGy2.s5FuYZGG2RKhYsesRd.Gard20JhnC(854); lanGroup.Visible = false; }

        private void OnOptionChanged(object sender, System.EventArgs e) { }

        private void rbFormat6_CheckedChanged(object sender, System.EventArgs e) { OutputFormat = ggR28nsJVAaC6qvGy2.s5FuYZGG2RKhYsesRd.Gard20JhnC(628); lanGroup.Visible = false; }

        private void rbFormat7_CheckedChanged(object sender, System.EventArgs e) { OutputFormat = ggR28nsJVAaC6qvGy2.s5FuYZGG2RKhYsesRd.Gard20JhnC(638); lanGroup.Visible = false; }

        /// <summary>
        /// Empty text is accepted. A negative number, or text that ToInt32 cannot parse or that
        /// overflows, shows a message and resets the text. The reset raises this handler again with
        /// the new value.
        /// </summary>
        private void cmbSplitSize_TextChanged(object sender, System.EventArgs e)
        {
            try
            {
                if (language.Text != "" && System.Convert.ToInt32(language.Text) < 0)
                {
                    System.Windows.Forms.MessageBox.Show(ggR28nsJVAaC6qvGy2.s5FuYZGG2RKhYsesRd.Gard20JhnC(3442), ggR28nsJVAaC6qvGy2.s5FuYZGG2RKhYsesRd.Gard20JhnC(3502));
                    language.Text = ggR28nsJVAaC6qvGy2.s5FuYZGG2RKhYsesRd.Gard20JhnC(3528); language.Focus();
                }
            }
            catch
            {
                System.Windows.Forms.MessageBox.Show(ggR28nsJVAaC6qvGy2.s5FuYZGG2RKhYsesRd.Gard20JhnC(3534), ggR28nsJVAaC6qvGy2.s5FuYZGG2RKhYsesRd.Gard20JhnC(3502));
                language.Text = ggR28nsJVAaC6qvGy2.s5FuYZGG2RKhYsesRd.Gard20JhnC(3528); language.Focus();
            }
        }

        private void OnControlClick(object sender, System.EventArgs e) { }

        private void OnControlEnter(object sender, System.EventArgs e) { }

        /// <summary>
        /// Sets the same format value as rbFormat3 and rbFormat9.
        /// </summary>
        private void rbFormat8_CheckedChanged(object sender, System.EventArgs e) { OutputFormat = ggR28nsJVAaC6qvGy2.s5FuYZGG2RKhYsesRd.Gard20JhnC(618); lanGroup.Visible = false; }

        private void rbFormat9_CheckedChanged(object sender, System.EventArgs e) { OutputFormat = ggR28nsJVAaC6qvGy2.s5FuYZGG2RKhYsesRd.Gard20JhnC(618); lanGroup.Visible = false; }

        protected override void Dispose(bool disposing) { if (disposing && (components != null)) { components.Dispose(); } base.Dispose(disposing); }
    }
}
