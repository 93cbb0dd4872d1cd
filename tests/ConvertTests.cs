using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Aspose.Email.Storage.Pst;
using Xunit;

namespace RaldaZo.Tests
{
    /// <summary>
    /// Drives the Convert Mailbox dialog (SaveData) against a mailbox written from XML, and checks
    /// each output format by what it leaves under the destination folder.
    /// </summary>
    public class ConvertTests
    {
        /// <summary>
        /// Opens Convert Mailbox from the main window on the mailbox, lets prepare set the dialog up,
        /// runs LoadData with the output format into a new destination, and closes the dialog.
        /// </summary>
        static string Convert(string format, string xml = TestSupport.Mailbox, Action<SaveData> prepare = null)
        {
            // The trailing slash is needed because the tests build paths below the destination by
            // plain string concatenation, not Path.Combine.
            string destination = TestSupport.NewFolder() + "/";
            // The answerer is created before the form so that every message box shown during the
            // conversion is recorded for the completion check below.
            using (MessageBoxAnswerer answerer = new MessageBoxAnswerer())
            using (Form1 form = MainWindowTests.OpenMailbox(TestSupport.WriteMailbox(xml)))
            {
                // The first step sets up the dialog and converts. The second closes it through
                // Cancel so that the dialog returns.
                Dialog.Drive<SaveData>(() => TestSupport.Call(form, "ToolStripConvert_Click", null, EventArgs.Empty),
                    dialog =>
                    {
                        // Format and destination are set before prepare runs, so prepare can read
                        // or override them. The HTMLX test reads the destination and appends to
                        // it.
                        TestSupport.Set(dialog, "OutputFormat", format);
                        TestSupport.Set(dialog, "Destination_Folder_Path", destination);
                        prepare?.Invoke(dialog);
                        // LoadData is called directly with a null sender and null args. The
                        // completion message must be recorded by the time Drive returns.
                        dialog.LoadData(null, null);
                        return true;
                    },
                    dialog => { TestSupport.Call(dialog, "CancelButton_Click", null, EventArgs.Empty); return true; });
                Assert.Contains("Task Completed.", answerer.Texts);
            }
            return destination;
        }

        static string[] Files(string folder)
        {
            // A folder that was never created counts as empty, so formats that skip an item type
            // can use Assert.Empty. Names are sorted so array equality does not depend on file
            // system order.
            return Directory.Exists(folder) ? Directory.GetFiles(folder).Select(Path.GetFileName).OrderBy(f => f).ToArray() : new string[0];
        }

        static TreeNode Node(SaveData dialog, string text)
        {
            // Matching uses the full node text, including the count and the trailing space, e.g.
            // "Contacts (1) ".
            return TestSupport.Get<List<TreeNode>>(dialog, "arrTreeNodes").First(n => n.Text == text);
        }

        [Fact]
        public void TheDialogOpensWithTheFoldersCheckedAndCancelAsksFirst()
        {
            using (MessageBoxAnswerer answerer = new MessageBoxAnswerer())
            using (Form1 form = MainWindowTests.OpenMailbox(TestSupport.WriteMailbox()))
            {
                Dialog.Drive<SaveData>(() => TestSupport.Call(form, "ToolStripConvert_Click", null, EventArgs.Empty),
                    dialog =>
                    {
                        TreeView tree = TestSupport.Get<TreeView>(dialog, "FileOrFolderTreeView");
                        TreeNode inbox = tree.Nodes[0].Nodes[0];
                        Assert.Equal(new[] { "Inbox (2) ", "Contacts (1) ", "Calendar (1) " }, tree.Nodes[0].Nodes.Cast<TreeNode>().Select(n => n.Text));
                        Assert.True(inbox.Checked && inbox.Nodes[0].Checked);
                        // Unchecking a folder must also uncheck its subfolders.
                        inbox.Checked = false;
                        Assert.False(inbox.Nodes[0].Checked);
                        TestSupport.Call(dialog, "CancelButton_Click", null, EventArgs.Empty);
                        return true;
                    });
                // Cancel asks for confirmation before closing, and that prompt is recognised by
                // this text.
                Assert.Contains("2958", answerer.Texts);
            }
        }

        [Fact]
        public void PstHoldsTheCheckedFoldersInOneStore()
        {
            string destination = Convert("PST");
            // The PST store is expected under this exact name, with no extension.
            using (PersonalStorage pst = PersonalStorage.FromFile(destination + "648mail2946"))
            {
                Assert.Equal(2, pst.GetSubFolder("Inbox").ContentCount);
                Assert.Equal(1, pst.GetSubFolder("Calendar").ContentCount);
                Assert.Equal("IPF.Contact", pst.GetSubFolder("Contacts").ContainerClass);
            }
        }

        [Fact]
        public void SplittingNamesTheStoreWithItsCounterAndKeepsGoingWithoutASize()
        {
            string destination = Convert("PST", prepare: dialog => TestSupport.Get<CheckBox>(dialog, "chkSplitFile").Checked = true);
            // With splitting on, the expected name has the counter inserted before the usual
            // ending. Conversion must still complete even though no split size is set.
            using (PersonalStorage pst = PersonalStorage.FromFile(destination + "648mail293412940" + "2946"))
                Assert.Equal(2, pst.GetSubFolder("Inbox").ContentCount);
        }

        [Fact]
        public void MsgWritesTheCheckedFoldersOnly()
        {
            // With Contacts unchecked, only Inbox and its subfolder produce files. The suffix
            // counts from 0 within each folder: "Hello Bob0", "Lunch1" and "Plan0".
            string destination = Convert("MSG", prepare: dialog => Node(dialog, "Contacts (1) ").Checked = false);
            Assert.Equal(new[] { "Hello Bob0.msg", "Lunch1.msg" }, Files(destination + "Inbox"));
            Assert.Equal(new[] { "Plan0.msg" }, Files(destination + "Inbox/Projects"));
            Assert.Empty(Files(destination + "Contacts"));
            using (var message = new MsgReader.Outlook.Storage.Message(destination + "Inbox/Hello Bob0.msg"))
                Assert.Equal("note.txt", message.Attachments.OfType<MsgReader.Outlook.Storage.Attachment>().Single().FileName);
        }

        [Fact]
        public void EmlWritesContactsAsVCardsAndHtmlWritesAppointmentsAsICalendar()
        {
            string eml = Convert("EML");
            // EML writes only contacts, as vCards, so Inbox stays empty. HTML writes only
            // appointments, as iCalendar.
            Assert.Empty(Files(eml + "Inbox"));
            Assert.Contains("FN:Dora Field", File.ReadAllText(eml + "Contacts/Dora Field0.eml"));
            string html = Convert("HTML");
            Assert.Empty(Files(html + "Contacts"));
            Assert.Contains("SUMMARY:Review", File.ReadAllText(html + "Calendar/Review0.html"));
        }

        [Fact]
        public void XmlWritesEachMailAsMime()
        {
            string destination = Convert("XML");
            // XML writes MIME content under .html names, numbered from 1 rather than from 0 as MSG
            // is.
            Assert.Equal(new[] { "Hello Bob1.html", "Lunch2.html" }, Files(destination + "Inbox"));
            Assert.Empty(Files(destination + "Contacts"));
            Assert.Equal("Lunch", MimeKit.MimeMessage.Load(destination + "Inbox/Lunch2.html").Subject);
        }

        [Fact]
        public void HtmlxWritesOneMasterFileAFolder()
        {
            // A dot in the destination's own name stays.
            string destination = null;
            // The closure captures the extended path so the assertions below use the folder whose
            // name contains a dot.
            Convert("HTMLX", prepare: dialog => TestSupport.Set(dialog, "Destination_Folder_Path", destination = TestSupport.Get<string>(dialog, "Destination_Folder_Path") + "my.mail/"));
            Assert.Equal(new[] { "Inbox_HTML_Master.txt" }, Files(destination + "Inbox"));
            string master = File.ReadAllText(destination + "Inbox/Inbox_HTML_Master.txt");
            // Splitting on the marker gives one more piece than there are occurrences, so Length -
            // 1 counts the messages: 3 pieces means 2 messages.
            Assert.Equal(2, master.Split(new[] { "EMAIL MESSAGE" }, StringSplitOptions.None).Length - 1);
            Assert.Contains("Subject: Lunch", master);
            Assert.Empty(Files(destination + "Contacts"));
        }

        [Fact]
        public void IcsWritesEachItemThroughTheMimeWriter()
        {
            string destination = Convert("ICS");
            // ICS writes each mail as MIME under a .txt name, numbered from 1.
            Assert.Equal(new[] { "Hello Bob1.txt", "Lunch2.txt" }, Files(destination + "Inbox"));
            MimeKit.MimeMessage message = MimeKit.MimeMessage.Load(destination + "Inbox/Hello Bob1.txt");
            Assert.Equal("Hello Bob", message.Subject);
            Assert.Equal("note.txt", message.Attachments.OfType<MimeKit.MimePart>().Single().FileName);
            Assert.Equal("Plain body text", message.TextBody);
            Assert.Equal("<p>Lunch at noon</p>", MimeKit.MimeMessage.Load(destination + "Inbox/Lunch2.txt").HtmlBody);
        }

        [Fact]
        public void AnEmptyFormatWritesHtmlPages()
        {
            // An empty format writes extensionless files that hold the HTML body.
            string destination = Convert("");
            Assert.Equal(new[] { "Hello Bob1", "Lunch2" }, Files(destination + "Inbox"));
            Assert.Contains("<p>Lunch at noon</p>", File.ReadAllText(destination + "Inbox/Lunch2"));
        }

        [Fact]
        public void TheDateFilterSkipsMessagesOutsideItsRange()
        {
            int[] lefts = null;
            string destination = Convert("MSG", prepare: dialog =>
            {
                Label from = TestSupport.Get<Label>(dialog, "lblIncludeDate"), to = TestSupport.Get<Label>(dialog, "lblTo");
                Assert.Equal(new[] { "From", "To" }, new[] { from.Text, to.Text });
                lefts = new[] { from.Left, TestSupport.Get<DateTimePicker>(dialog, "dtstart").Left, to.Left, TestSupport.Get<DateTimePicker>(dialog, "dtend").Left };
                TestSupport.Get<CheckBox>(dialog, "chkdate").Checked = true;
                TestSupport.Get<DateTimePicker>(dialog, "dtstart").Value = new DateTime(2024, 5, 1, 9, 30, 0);
                TestSupport.Get<DateTimePicker>(dialog, "dtend").Value = new DateTime(2024, 12, 31);
            });
            // The start picker stands between the "From" and "To" labels, the end picker after "To".
            Assert.Equal(lefts.OrderBy(x => x), lefts);
            // The range leaves its bounds out: the message sent at its start is skipped.
            Assert.Equal(new[] { "Lunch1.msg" }, Files(destination + "Inbox"));
            Assert.Empty(Files(destination + "Inbox/Projects"));
            Assert.Equal(new[] { "Review0.msg" }, Files(destination + "Calendar"));
        }

        [Fact]
        public void AMailboxThatCannotBeReadIsReportedAndSaveCanBeUsedAgain()
        {
            bool saveEnabled = false;
            using (MessageBoxAnswerer answerer = new MessageBoxAnswerer())
            using (Form1 form = MainWindowTests.OpenMailbox(TestSupport.WriteMailbox()))
            {
                Dialog.Drive<SaveData>(() => TestSupport.Call(form, "ToolStripConvert_Click", null, EventArgs.Empty),
                    dialog =>
                    {
                        // The source is pointed at a file that is not a mailbox after the dialog
                        // has opened, so LoadData fails while reading it.
                        dialog.SourceOSTPath = TestSupport.WriteMailbox("not a mailbox");
                        TestSupport.Set(dialog, "OutputFormat", "MSG");
                        TestSupport.Set(dialog, "Destination_Folder_Path", TestSupport.NewFolder() + "/");
                        dialog.LoadData(null, null);
                        saveEnabled = TestSupport.Get<Button>(dialog, "btn_Convert").Enabled;
                        TestSupport.Call(dialog, "CancelButton_Click", null, EventArgs.Empty);
                        return true;
                    });
                // After the failure the Convert button must be usable again.
                Assert.True(saveEnabled);
                // Two messages are expected: the failure report and the Cancel confirmation.
                Assert.Equal(2, answerer.Texts.Count);
                Assert.DoesNotContain("Task Completed.", answerer.Texts);
            }
        }

        [Fact]
        public void TheTrialConvertsAtMost30ItemsAFolder()
        {
            StringBuilder xml = new StringBuilder("<mailbox><folder name='Inbox' class='IPF.Note'>");
            // 31 messages is one over the limit, so exactly 30 files shows that the cap applies.
            for (int i = 0; i < 31; i++)
                xml.Append("<message subject='M" + i + "' from='A' address='a@example.com'><body>b</body></message>");
            string destination = Convert("MSG", xml.Append("</folder></mailbox>").ToString());
            Assert.Equal(30, Files(destination + "Inbox").Length);
        }
    }
}
