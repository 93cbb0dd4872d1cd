using System;
using Microsoft.Win32;
using System.Security.Principal;
using System.Windows.Forms;

namespace RaldaZo
{
    public partial class SaveData
    {
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void PopulateFolderTree(string folderType)
        {
            int imageIndex = 10;
            NkRZ33pbgJ.Nodes.Add(SourceOSTPath, SourceOSTPath, imageIndex, imageIndex);
            char separator = '\\';
            string nodeKey, relativePath;
            TreeNode currentNode;
            TreeNode[] foundNodes;
            foreach (var folder in FolderList)
            {
                if (folderType == ggR28nsJVAaC6qvGy2.s5FuYZGG2RKhYsesRd.Gard20JhnC(3292))
                {
                    nodeKey = ""; currentNode = null; relativePath = folder.FullPath;
                    if (relativePath != null)
                    {
                        relativePath = relativePath.Replace(NkRZ33pbgJ.Nodes[0].Text, "");
                        foreach (var part in relativePath.Split(separator))
                        {
                            if (part != "")
                            {
                                nodeKey += part + separator;
                                imageIndex = GetTypeIndex(part, folder.folderInfo.ContainerClass);
                                foundNodes = NkRZ33pbgJ.Nodes.Find(nodeKey, true);
                                if (foundNodes.Length == 0)
                                {
                                    if (currentNode == null) { currentNode = NkRZ33pbgJ.Nodes[0].Nodes.Add(nodeKey, part, imageIndex, imageIndex); POjZOIw3TZ.Add(currentNode); currentNode.Checked = true; }
                                    else { currentNode = currentNode.Nodes.Add(nodeKey, part, imageIndex, imageIndex); POjZOIw3TZ.Add(currentNode); currentNode.Checked = true; }
                                }
                                else { currentNode = foundNodes[0]; }
                                currentNode.Expand();
                            }
                        }
                    }
                }
                else if (folderType == ggR28nsJVAaC6qvGy2.s5FuYZGG2RKhYsesRd.Gard20JhnC(742))
                {
                    nodeKey = ""; currentNode = null; relativePath = folder.FullPath;
                    if (relativePath != null && folder.folderInfo.ContainerClass.ToLower().Contains(ggR28nsJVAaC6qvGy2.s5FuYZGG2RKhYsesRd.Gard20JhnC(742)))
                    {
                        relativePath = relativePath.Replace(NkRZ33pbgJ.Nodes[0].Text, "");
                        foreach (var part in relativePath.Split(separator))
                        {
                            if (part != "")
                            {
                                nodeKey += part + separator;
                                imageIndex = GetTypeIndex(part, folder.folderInfo.ContainerClass);
                                foundNodes = NkRZ33pbgJ.Nodes.Find(nodeKey, true);
                                if (foundNodes.Length == 0)
                                {
                                    if (currentNode == null) { currentNode = NkRZ33pbgJ.Nodes[0].Nodes.Add(nodeKey, part, imageIndex, imageIndex); POjZOIw3TZ.Add(currentNode); }
                                    else { currentNode = currentNode.Nodes.Add(nodeKey, part, imageIndex, imageIndex); POjZOIw3TZ.Add(currentNode); }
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
                    if (relativePath != null && folder.folderInfo.ContainerClass.ToLower().Contains(ggR28nsJVAaC6qvGy2.s5FuYZGG2RKhYsesRd.Gard20JhnC(796)))
                    {
                        relativePath = relativePath.Replace(NkRZ33pbgJ.Nodes[0].Text, "");
                        foreach (var part in relativePath.Split(separator))
                        {
                            if (part != "")
                            {
                                nodeKey += part + separator;
                                imageIndex = GetTypeIndex(part, folder.folderInfo.ContainerClass);
                                foundNodes = NkRZ33pbgJ.Nodes.Find(nodeKey, true);
                                if (foundNodes.Length == 0)
                                {
                                    if (currentNode == null) { currentNode = NkRZ33pbgJ.Nodes[0].Nodes.Add(nodeKey, part, imageIndex, imageIndex); POjZOIw3TZ.Add(currentNode); }
                                    else { currentNode = currentNode.Nodes.Add(nodeKey, part, imageIndex, imageIndex); POjZOIw3TZ.Add(currentNode); }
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
                        relativePath = relativePath.Replace(NkRZ33pbgJ.Nodes[0].Text, "");
                        foreach (var part in relativePath.Split(separator))
                        {
                            if (part != "")
                            {
                                nodeKey += part + separator;
                                imageIndex = GetTypeIndex(part, folder.folderInfo.ContainerClass);
                                foundNodes = NkRZ33pbgJ.Nodes.Find(nodeKey, true);
                                if (foundNodes.Length == 0)
                                {
                                    if (currentNode == null) { currentNode = NkRZ33pbgJ.Nodes[0].Nodes.Add(nodeKey, part, imageIndex, imageIndex); POjZOIw3TZ.Add(currentNode); }
                                    else { currentNode = currentNode.Nodes.Add(nodeKey, part, imageIndex, imageIndex); POjZOIw3TZ.Add(currentNode); }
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
                        relativePath = relativePath.Replace(NkRZ33pbgJ.Nodes[0].Text, "");
                        foreach (var part in relativePath.Split(separator))
                        {
                            if (part != "")
                            {
                                nodeKey += part + separator;
                                imageIndex = GetTypeIndex(part, folder.folderInfo.ContainerClass);
                                foundNodes = NkRZ33pbgJ.Nodes.Find(nodeKey, true);
                                if (foundNodes.Length == 0)
                                {
                                    if (currentNode == null) { currentNode = NkRZ33pbgJ.Nodes[0].Nodes.Add(nodeKey, part, imageIndex, imageIndex); POjZOIw3TZ.Add(currentNode); }
                                    else { currentNode = currentNode.Nodes.Add(nodeKey, part, imageIndex, imageIndex); POjZOIw3TZ.Add(currentNode); }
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
                        relativePath = relativePath.Replace(NkRZ33pbgJ.Nodes[0].Text, "");
                        foreach (var part in relativePath.Split(separator))
                        {
                            if (part != "")
                            {
                                nodeKey += part + separator;
                                imageIndex = GetTypeIndex(part, folder.folderInfo.ContainerClass);
                                foundNodes = NkRZ33pbgJ.Nodes.Find(nodeKey, true);
                                if (foundNodes.Length == 0)
                                {
                                    if (currentNode == null) { currentNode = NkRZ33pbgJ.Nodes[0].Nodes.Add(nodeKey, part, imageIndex, imageIndex); currentNode.Checked = true; POjZOIw3TZ.Add(currentNode); }
                                    else { currentNode = currentNode.Nodes.Add(nodeKey, part, imageIndex, imageIndex); currentNode.Checked = true; POjZOIw3TZ.Add(currentNode); }
                                }
                                else { currentNode = foundNodes[0]; }
                                currentNode.Expand();
                            }
                        }
                    }
                }
            }
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void btnCancel_Click(object sender, System.EventArgs e) { Close(); }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void SaveData_Load(object sender, System.EventArgs e)
        {
            gXit5q7mP = ggR28nsJVAaC6qvGy2.s5FuYZGG2RKhYsesRd.Gard20JhnC(0);
            PopulateFolderTree(ggR28nsJVAaC6qvGy2.s5FuYZGG2RKhYsesRd.Gard20JhnC(3292));
            NkRZ33pbgJ.ExpandAll();
            int index = FL6Zr7H4Gk.FindString(ggR28nsJVAaC6qvGy2.s5FuYZGG2RKhYsesRd.Gard20JhnC(3436));
            FL6Zr7H4Gk.SelectedIndex = index;
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void rbFormatDefault_CheckedChanged(object sender, System.EventArgs e) { gXit5q7mP = ggR28nsJVAaC6qvGy2.s5FuYZGG2RKhYsesRd.Gard20JhnC(0); jmFZYLK5cu.Visible = true; }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void rbFormat1_CheckedChanged(object sender, System.EventArgs e) { gXit5q7mP = ggR28nsJVAaC6qvGy2.s5FuYZGG2RKhYsesRd.Gard20JhnC(732); jmFZYLK5cu.Visible = false; }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void rbFormat2_CheckedChanged(object sender, System.EventArgs e) { gXit5q7mP = ggR28nsJVAaC6qvGy2.s5FuYZGG2RKhYsesRd.Gard20JhnC(912); jmFZYLK5cu.Visible = false; }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void rbFormat3_CheckedChanged(object sender, System.EventArgs e) { gXit5q7mP = ggR28nsJVAaC6qvGy2.s5FuYZGG2RKhYsesRd.Gard20JhnC(618); jmFZYLK5cu.Visible = false; }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void rbFormat4_CheckedChanged(object sender, System.EventArgs e) { gXit5q7mP = ggR28nsJVAaC6qvGy2.s5FuYZGG2RKhYsesRd.Gard20JhnC(946); jmFZYLK5cu.Visible = false; }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void rbFormat5_CheckedChanged(object sender, System.EventArgs e) { gXit5q7mP = ggR28nsJVAaC6qvGy2.s5FuYZGG2RKhYsesRd.Gard20JhnC(854); jmFZYLK5cu.Visible = false; }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnOptionChanged(object sender, System.EventArgs e) { }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void rbFormat6_CheckedChanged(object sender, System.EventArgs e) { gXit5q7mP = ggR28nsJVAaC6qvGy2.s5FuYZGG2RKhYsesRd.Gard20JhnC(628); jmFZYLK5cu.Visible = false; }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void rbFormat7_CheckedChanged(object sender, System.EventArgs e) { gXit5q7mP = ggR28nsJVAaC6qvGy2.s5FuYZGG2RKhYsesRd.Gard20JhnC(638); jmFZYLK5cu.Visible = false; }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void cmbSplitSize_TextChanged(object sender, System.EventArgs e)
        {
            try
            {
                if (FL6Zr7H4Gk.Text != "" && System.Convert.ToInt32(FL6Zr7H4Gk.Text) < 0)
                {
                    System.Windows.Forms.MessageBox.Show(ggR28nsJVAaC6qvGy2.s5FuYZGG2RKhYsesRd.Gard20JhnC(3442), ggR28nsJVAaC6qvGy2.s5FuYZGG2RKhYsesRd.Gard20JhnC(3502));
                    FL6Zr7H4Gk.Text = ggR28nsJVAaC6qvGy2.s5FuYZGG2RKhYsesRd.Gard20JhnC(3528); FL6Zr7H4Gk.Focus();
                }
            }
            catch
            {
                System.Windows.Forms.MessageBox.Show(ggR28nsJVAaC6qvGy2.s5FuYZGG2RKhYsesRd.Gard20JhnC(3534), ggR28nsJVAaC6qvGy2.s5FuYZGG2RKhYsesRd.Gard20JhnC(3502));
                FL6Zr7H4Gk.Text = ggR28nsJVAaC6qvGy2.s5FuYZGG2RKhYsesRd.Gard20JhnC(3528); FL6Zr7H4Gk.Focus();
            }
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnControlClick(object sender, System.EventArgs e) { }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnControlEnter(object sender, System.EventArgs e) { }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void rbFormat8_CheckedChanged(object sender, System.EventArgs e) { gXit5q7mP = ggR28nsJVAaC6qvGy2.s5FuYZGG2RKhYsesRd.Gard20JhnC(618); jmFZYLK5cu.Visible = false; }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void rbFormat9_CheckedChanged(object sender, System.EventArgs e) { gXit5q7mP = ggR28nsJVAaC6qvGy2.s5FuYZGG2RKhYsesRd.Gard20JhnC(618); jmFZYLK5cu.Visible = false; }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing) { if (disposing && (y1UZoAjqjX != null)) { y1UZoAjqjX.Dispose(); } base.Dispose(disposing); }
    }
}
