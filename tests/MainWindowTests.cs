/*
 * Tests the main window: its layout at startup, loading a mailbox into the folder tree and folder
 * list, listing a folder's messages, the Outlook bar buttons that rebuild the tree, and the choice
 * of folder icon. OpenMailbox, Node and SelectFolder are also used by the export tests.
 * OpenMailbox skips the open dialog by setting the path fields through reflection and calling
 * LoadFolderTree. SelectFolder then pumps the message loop until the list shows the expected rows
 * and loading has finished.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Aspose.Email.Mapi;
using OutlookStyleControls;
using Welbelix;
using Xunit;

namespace RaldaZo.Tests
{
    public class MainWindowTests
    {
        /// <summary>Opens a mailbox as File > Open Mailbox does once its dialog has been answered.</summary>
        internal static Form1 OpenMailbox(string path)
        {
            Form1 form = new Form1();
            // Showing the window and processing pending messages first means the tree is loaded
            // into a window that is already shown.
            form.Show();
            Application.DoEvents();
            TestSupport.Set(form, "mailboxPath", path);
            // The store name is the file name without extension in lower case, so Mail.pst gives
            // mail.
            TestSupport.Set(form, "storeName", Path.GetFileNameWithoutExtension(path).ToLower());
            TestSupport.Call(form, "LoadFolderTree", null, null);
            return form;
        }

        internal static TreeNode Node(Form1 form, string fullPathEnd)
        {
            // Searches every node below the root, parents before children, and takes the first
            // whose full path ends with the given text, so a short suffix such as "\Projects (1) "
            // finds a nested folder; First throws when nothing matches.
            return Tree(form).Nodes[0].Nodes.Cast<TreeNode>().SelectMany(All).First(n => n.FullPath.EndsWith(fullPathEnd));
        }

        internal static void SelectFolder(Form1 form, string fullPathEnd, int rows)
        {
            // Selecting the node starts the listing; the wait also covers listing that finishes
            // after this call returns, by requiring the row count, an enabled tree and a hidden
            // progress panel.
            Tree(form).SelectedNode = Node(form, fullPathEnd);
            FastObjectListView list = TestSupport.Get<FastObjectListView>(form, "objectListView1");
            TestSupport.Pump(() => list.Items.Count == rows && Tree(form).Enabled && !TestSupport.Get<Panel>(form, "pnlProgress").Visible);
        }

        static IEnumerable<TreeNode> All(TreeNode node)
        {
            // Yields the node itself, then each child's subtree in turn, which gives the search in
            // Node its parent-first order.
            return new[] { node }.Concat(node.Nodes.Cast<TreeNode>().SelectMany(All));
        }

        static TreeView Tree(Form1 form)
        {
            return TestSupport.Get<TreeView>(form, "treeView1");
        }

        [Fact]
        public void MainWindowStartsWithItsMenuTreeListAndBar()
        {
            using (Form1 form = new Form1())
            {
                form.Show();
                Application.DoEvents();
                // ToolStripdbx must be in the drop-down of one of the top-level menu items.
                Assert.Contains(form.MainMenuStrip.Items.OfType<ToolStripMenuItem>().SelectMany(i => i.DropDownItems.OfType<ToolStripItem>()), i => i.Name == "ToolStripdbx");
                Assert.True(Tree(form).Visible);
                Assert.Equal(5, TestSupport.Get<FastObjectListView>(form, "objectListView1").Columns.Count);
                Assert.Equal(6, TestSupport.Get<OutlookBar>(form, "btnOutlookBar").Buttons.Count);
                Assert.Equal(11, TestSupport.Get<ImageList>(form, "imageList1").Images.Count);
            }
        }

        [Fact]
        public void OpeningAMailboxShowsEveryFolderWithItsCount()
        {
            string path = TestSupport.WriteMailbox();
            using (Form1 form = OpenMailbox(path))
            {
                // There must be exactly one root node, labelled with the full mailbox path.
                TreeNode root = Tree(form).Nodes.Cast<TreeNode>().Single();
                Assert.Equal(path, root.Text);
                // Top-level folders keep their source order, and each label ends with its count
                // and a trailing space.
                Assert.Equal(new[] { "Inbox (2) ", "Contacts (1) ", "Calendar (1) " }, root.Nodes.Cast<TreeNode>().Select(n => n.Text));
                Assert.Equal("Projects (1) ", root.Nodes[0].Nodes[0].Text);
                List<clsFolderList> folders = TestSupport.Get<List<clsFolderList>>(form, "folderList");
                // folderList holds folders with parents before children, so the nested Projects
                // comes right after Inbox and before Contacts.
                Assert.Equal(new[] { "Inbox", "Projects", "Contacts", "Calendar" }, folders.Select(f => f.folderInfo.DisplayName));
                // A folder's FullPath is the root path followed by each node label, joined by
                // backslashes.
                Assert.Equal(path + "\\Inbox (2) \\Projects (1) ", folders[1].FullPath);
            }
        }

        [Fact]
        public void AFileThatCannotBeReadIsReportedAndLeavesTheWindowUsable()
        {
            string path = Path.Combine(TestSupport.NewFolder(), "broken.pst");
            // The file exists but holds plain text, so loading must fail.
            File.WriteAllText(path, "not a mailbox");
            using (MessageBoxAnswerer answerer = new MessageBoxAnswerer())
            using (Form1 form = OpenMailbox(path))
            {
                // Exactly one message box reports the failure; the tree is then empty and still
                // enabled.
                TestSupport.Pump(() => answerer.Texts.Count == 1);
                Assert.Empty(Tree(form).Nodes);
                Assert.True(Tree(form).Enabled);
            }
        }

        [Fact]
        public void SelectingAFolderListsItsMessagesAndASecondReplacesThem()
        {
            using (Form1 form = OpenMailbox(TestSupport.WriteMailbox()))
            {
                SelectFolder(form, "\\Inbox (2) ", 2);
                FastObjectListView list = TestSupport.Get<FastObjectListView>(form, "objectListView1");
                ListViewItem first = list.Items[0];
                // The first column shows the row index as text, starting at "0".
                Assert.Equal("0", first.Text);
                // The sender is shown as display name followed by the address in angle brackets.
                Assert.Equal("Ann Lee<ann@example.com>", first.SubItems[2].Text);
                Assert.Equal("Hello Bob", first.SubItems[3].Text);
                // Column 4 shows a Boolean as "True" or "False", and it differs between the two
                // Inbox messages.
                Assert.Equal("True", first.SubItems[4].Text);
                Assert.Equal("False", list.Items[1].SubItems[4].Text);

                // Selecting a second folder must replace both the list rows and messageList, not
                // add to them.
                SelectFolder(form, "\\Projects (1) ", 1);
                Assert.Equal("Plan", list.Items[0].SubItems[3].Text);
                List<MapiMessage> messages = TestSupport.Get<List<MapiMessage>>(form, "messageList");
                Assert.Equal(new[] { "Plan" }, messages.Select(m => m.Subject));
            }
        }

        [Fact]
        public void EachBarButtonRebuildsTheTreeAndSetsTheHeader()
        {
            using (Form1 form = OpenMailbox(TestSupport.WriteMailbox()))
            {
                SelectFolder(form, "\\Inbox (2) ", 2);
                OutlookBar bar = TestSupport.Get<OutlookBar>(form, "btnOutlookBar");
                Label header = TestSupport.Get<Label>(form, "lblHeader");
                // With the default mailbox, every bar button after the first leaves the root with
                // no child folders, and each click sets the header to that button's text.
                foreach (OutlookBarButton button in bar.Buttons.Skip(1))
                {
                    button.PerformClick();
                    Assert.Equal(button.Text, header.Text);
                    Assert.Empty(Tree(form).Nodes[0].Nodes);
                }
                // The first button restores the full tree with the header "Inbox".
                bar.Buttons[0].PerformClick();
                Assert.Equal("Inbox", header.Text);
                // Rebuilding the tree moves the selection, which lists one folder once.
                FastObjectListView list = TestSupport.Get<FastObjectListView>(form, "objectListView1");
                TestSupport.Pump(() => Tree(form).Enabled && !TestSupport.Get<Panel>(form, "pnlProgress").Visible, 5000);
                // The extra fixed pumping gives a late second listing time to arrive before
                // duplicates are counted.
                for (int i = 0; i < 50; i++) { Application.DoEvents(); System.Threading.Thread.Sleep(10); }
                // Every row's index text must be unique; a folder listed twice would repeat
                // indexes.
                Assert.Equal(list.Items.Count, list.Items.Cast<ListViewItem>().Select(item => item.Text).Distinct().Count());
                // The rebuilt nodes are keyed by their path, and a folder found again by its path
                // still lists its messages.
                TreeNode projects = Tree(form).Nodes[0].Nodes[0].Nodes[0];
                // A rebuilt node's name is its path below the root, with each label followed by a
                // backslash.
                Assert.Equal("Inbox (2) \\Projects (1) \\", projects.Name);
                SelectFolder(form, "\\Projects (1) ", 1);
            }
        }

        [Fact]
        public void AFilterKeepsOnlyFoldersWhoseClassHoldsIt()
        {
            // Jobs has an unusual class string, used here exactly as written, and its child Old
            // has IPF.Note; under the second bar button only Jobs remains, without its child.
            string xml = "<mailbox><folder name='Jobs' class='«·—”«∆·'><folder name='Old' class='IPF.Note'/></folder><folder name='Mail' class='IPF.Note'/></mailbox>";
            using (Form1 form = OpenMailbox(TestSupport.WriteMailbox(xml)))
            {
                TestSupport.Get<OutlookBar>(form, "btnOutlookBar").Buttons[1].PerformClick();
                TreeNode jobs = Tree(form).Nodes[0].Nodes.Cast<TreeNode>().Single();
                Assert.Equal("Jobs", jobs.Text);
                Assert.Empty(jobs.Nodes);
            }
        }

        [Theory]
        [InlineData("Sent Items", "IPF.Note", 3)]
        [InlineData("Outbox", "IPF.Note", 10)]
        [InlineData("Work", "IPF.Tasks", 2)]
        [InlineData("Feeds", "IPF.Note.OutlookHomepage.RSS", 9)]
        [InlineData("Deleted Items", "IPF.Note", 10)]
        [InlineData("Anything", "", 10)]
        public void FolderImagesFollowTheNameThenTheClass(string name, string containerClass, int image)
        {
            // Sent Items gets 3 by its name, while IPF.Note under Outbox or Deleted Items gives
            // 10, the same index as an unknown name with an empty class; IPF.Tasks and the RSS
            // class each get their own index.
            using (Form1 form = new Form1())
                Assert.Equal(image, (int)TestSupport.Call(form, "GetIndexFromPath", name, containerClass));
        }
    }
}
