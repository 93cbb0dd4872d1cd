/*
 * Drives the Export Items dialog end to end against a small XML mailbox written to disk. Each test
 * opens the main window on that mailbox, selects a folder and opens the dialog through its menu
 * handler. It then presses the dialog's buttons from inside its modal loop and checks the files
 * left in a fresh destination folder. Export is the shared path for the format tests, and Files
 * lists what landed in the Inbox subfolder, sorted so the assertions do not depend on the order
 * the file system returns. Message boxes raised along the way are answered and recorded by
 * MessageBoxAnswerer, and their texts are asserted on.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Aspose.Email.Mapi;
using Aspose.Email.Storage.Pst;
using Welbelix;
using Xunit;

namespace RaldaZo.Tests
{
    public class ExportItemsTests
    {
        /// <summary>
        /// Text of the message box that ends a successful export; Export waits for it before
        /// closing the dialog, and the failing-export test requires that it never appears.
        /// </summary>
        const string Complete = "Complete. Please verify the exported item(s) in destination path.";

        /// <summary>
        /// Lists the Inbox of the mailbox in the main window, opens Export Items from its menu,
        /// picks the destination and the format, exports and closes the dialog.
        /// </summary>
        static string Export(string format, string xml = TestSupport.Mailbox, int rows = 2, Action<Form1> inMainWindow = null, Action<RightExportItems> choose = null, string folder = "Inbox")
        {
            // Each export gets its own new temporary folder, so files from another test cannot
            // show up in Files.
            string destination = TestSupport.NewFolder();
            // The answerer is created before the window so that every message box raised while
            // loading, selecting and exporting is answered and recorded; disposing it at the end
            // stops the answering.
            using (MessageBoxAnswerer answerer = new MessageBoxAnswerer())
            using (Form1 form = MainWindowTests.OpenMailbox(TestSupport.WriteMailbox(xml)))
            {
                // The node text is the folder name, its item count in brackets and a trailing
                // space, for example "\Inbox (2) " for the default mailbox; rows is also the
                // number of list rows waited for before going on.
                MainWindowTests.SelectFolder(form, "\\" + folder + " (" + rows + ") ", rows);
                // Runs before the dialog opens, so a caller can select or check list rows that the
                // export then works from.
                inMainWindow?.Invoke(form);
                // The menu handler is reached by reflection; it shows the dialog modally, so the
                // steps below run from timer ticks inside that modal loop and each returns true to
                // move on to the next.
                Dialog.Drive<RightExportItems>(() => TestSupport.Call(form, "ToolStripExportItems_Click", null, EventArgs.Empty),
                    dialog =>
                    {
                        // The destination field is filled in directly, so no folder picker is
                        // shown.
                        TestSupport.Set(dialog, "desti_text", destination);
                        // format is the name of the radio button for the output format, such as
                        // rbPST or rbEML.
                        TestSupport.Get<RadioButton>(dialog, format).Checked = true;
                        // Runs after the format is picked, so it can replace the destination or
                        // choose which items are exported.
                        choose?.Invoke(dialog);
                        TestSupport.Get<Button>(dialog, "btnExport").PerformClick();
                        return true;
                    },
                    dialog => answerer.Texts.Contains(Complete),
                    dialog => { TestSupport.Get<Button>(dialog, "btnClose").PerformClick(); return true; });
                // The item limit notice must have appeared during the run; the answerer dismissed
                // it with OK.
                Assert.Contains("You are trying to export a FULL version data into FREEWARE version. This FREEWARE version limits to export only to 30 items.", answerer.Texts);
            }
            return destination;
        }

        /// <summary>
        /// Only the Inbox subfolder of the destination is read, and names are sorted, so callers
        /// compare against arrays in name order.
        /// </summary>
        static string[] Files(string destination)
        {
            return Directory.GetFiles(Path.Combine(destination, "Inbox")).Select(Path.GetFileName).OrderBy(f => f).ToArray();
        }

        [Fact]
        public void PstHoldsTheFolderAndItsMessages()
        {
            // PST export writes a single mail.pst at the top of the destination instead of one
            // file per message.
            string destination = Export("rbPST");
            using (PersonalStorage pst = PersonalStorage.FromFile(Path.Combine(destination, "mail.pst")))
            {
                FolderInfo inbox = pst.GetSubFolder("Inbox");
                List<MessageInfo> messages = (List<MessageInfo>)inbox.GetContents();
                // Both Inbox messages must be present with their subjects, in the order they had
                // in the source folder.
                Assert.Equal(new[] { "Hello Bob", "Lunch" }, messages.Select(m => pst.ExtractMessage(m).Subject));
                // Only the first message of the default mailbox has an attachment, so its name is
                // checked on messages[0].
                Assert.Equal("note.txt", pst.ExtractMessage(messages[0]).Attachments[0].FileName);
            }
        }

        [Fact]
        public void PstGivesANewFolderTheContainerClassOfItsItems()
        {
            // The first folder has no class attribute and the second is marked IPF.Appointment;
            // each is exported on its own, with one row listed.
            const string xml = "<mailbox><folder name='Sent Messages'><message subject='S' from='A' address='a@example.com'><body>b</body></message></folder>"
                + "<folder name='Meetings' class='IPF.Appointment'><message class='IPM.Appointment' subject='M' from='A' address='a@example.com'/></folder></mailbox>";
            // A folder without a class in the source must get IPF.Note as its container class in
            // the PST.
            using (PersonalStorage pst = PersonalStorage.FromFile(Path.Combine(Export("rbPST", xml, 1, folder: "Sent Messages"), "mail.pst")))
                Assert.Equal("IPF.Note", pst.GetSubFolder("Sent Messages").ContainerClass);
            // A folder that has a class keeps it in the PST.
            using (PersonalStorage pst = PersonalStorage.FromFile(Path.Combine(Export("rbPST", xml, 1, folder: "Meetings"), "mail.pst")))
                Assert.Equal("IPF.Appointment", pst.GetSubFolder("Meetings").ContainerClass);
        }

        [Fact]
        public void AnExportThatFailsSaysWhyAndCanBeRunAgain()
        {
            // Set up like Export, but with no format chosen and a destination folder that does not
            // exist.
            using (MessageBoxAnswerer answerer = new MessageBoxAnswerer())
            using (Form1 form = MainWindowTests.OpenMailbox(TestSupport.WriteMailbox()))
            {
                MainWindowTests.SelectFolder(form, "\\Inbox (2) ", 2);
                Dialog.Drive<RightExportItems>(() => TestSupport.Call(form, "ToolStripExportItems_Click", null, EventArgs.Empty),
                    dialog =>
                    {
                        // The destination chosen with Browse has been removed since.
                        TestSupport.Set(dialog, "desti_text", Path.Combine(TestSupport.NewFolder(), "removed"));
                        // The wait step below needs exactly two message boxes and an enabled
                        // Export button again before it closes the dialog.
                        TestSupport.Get<Button>(dialog, "btnExport").PerformClick();
                        return true;
                    },
                    dialog => answerer.Texts.Count == 2 && TestSupport.Get<Button>(dialog, "btnExport").Enabled,
                    dialog => { TestSupport.Get<Button>(dialog, "btnClose").PerformClick(); return true; });
                // The failed run must not report completion, and its second message box must carry
                // a non-empty reason.
                Assert.DoesNotContain(Complete, answerer.Texts);
                Assert.False(string.IsNullOrEmpty(answerer.Texts[1]));
            }
        }

        [Fact]
        public void PdfWritesEachMessageUnderItsNumberedName()
        {
            string destination = Export("rbPDF");
            // Per-message formats name each file by its subject with spaces removed plus its
            // 1-based position, so "Hello Bob", first in the folder, becomes HelloBob1.pdf and
            // "Lunch", second, becomes Lunch2.pdf.
            Assert.Equal(new[] { "HelloBob1.pdf", "Lunch2.pdf" }, Files(destination));
            using (var message = new MsgReader.Outlook.Storage.Message(Path.Combine(destination, "Inbox", "HelloBob1.pdf")))
                Assert.Equal("Hello Bob", message.Subject);
        }

        [Fact]
        public void EmlIsARealMimeFile()
        {
            string destination = Export("rbEML");
            Assert.Equal(new[] { "HelloBob1.eml", "Lunch2.eml" }, Files(destination));
            // MimeKit parses the file, so headers, addresses and parts must form a valid MIME
            // message and not just readable text.
            MimeKit.MimeMessage eml = MimeKit.MimeMessage.Load(Path.Combine(destination, "Inbox", "HelloBob1.eml"));
            Assert.Equal("Hello Bob", eml.Subject);
            // The From mailbox must carry both the address and the display name from the source
            // message.
            Assert.Equal("ann@example.com", eml.From.Mailboxes.Single().Address);
            Assert.Equal("Ann Lee", eml.From.Mailboxes.Single().Name);
            Assert.Equal(new[] { "bob@example.com" }, eml.To.Mailboxes.Select(m => m.Address));
            Assert.Equal(new[] { "cy@example.com" }, eml.Cc.Mailboxes.Select(m => m.Address));
            Assert.Equal("Plain body text", eml.TextBody);
            // The default message has exactly one attachment part; it must be base64 encoded and
            // decode to the text checked below.
            MimeKit.MimePart attachment = eml.Attachments.OfType<MimeKit.MimePart>().Single();
            Assert.Equal("note.txt", attachment.FileName);
            Assert.Equal(MimeKit.ContentEncoding.Base64, attachment.ContentTransferEncoding);
            using (MemoryStream bytes = new MemoryStream())
            {
                attachment.Content.DecodeTo(bytes);
                Assert.Equal("hello world", Encoding.ASCII.GetString(bytes.ToArray()));
            }
            // The second message has only an HTML body, which must be written as an HTML part
            // using quoted-printable encoding.
            MimeKit.MimeMessage html = MimeKit.MimeMessage.Load(Path.Combine(destination, "Inbox", "Lunch2.eml"));
            Assert.Equal("<p>Lunch at noon</p>", html.HtmlBody);
            Assert.Equal(MimeKit.ContentEncoding.QuotedPrintable, ((MimeKit.MimePart)html.BodyParts.First()).ContentTransferEncoding);
        }

        [Fact]
        public void EmlKeepsMessagesOfOneSubjectApartAndWritesAnRtfBody()
        {
            // Two messages share the subject Same, so only the position suffix keeps their file
            // names apart; the third has only an RTF body.
            const string xml = "<mailbox><folder name='Inbox' class='IPF.Note'>"
                + "<message subject='Same' from='A' address='a@example.com'><body>one</body></message>"
                + "<message subject='Same' from='B' address='b@example.com'><body>two</body></message>"
                + "<message subject='Rich' from='C' address='c@example.com'><rtf>{\\rtf1 Rich text}</rtf></message></folder></mailbox>";
            string destination = Export("rbEML", xml, 3);
            // Numbers follow position in the folder, not a count per subject: Rich is third, so it
            // becomes Rich3, while the two Same messages become Same1 and Same2.
            Assert.Equal(new[] { "Rich3.eml", "Same1.eml", "Same2.eml" }, Files(destination));
            // Same2 must hold the second message's body, showing the two files were not merged or
            // overwritten.
            Assert.Equal("two", MimeKit.MimeMessage.Load(Path.Combine(destination, "Inbox", "Same2.eml")).TextBody);
            // The RTF body must become the single text part, marked as rich text and holding the
            // RTF source unchanged.
            MimeKit.TextPart rtf = MimeKit.MimeMessage.Load(Path.Combine(destination, "Inbox", "Rich3.eml")).BodyParts.OfType<MimeKit.TextPart>().Single();
            Assert.True(rtf.IsRichText);
            Assert.Equal("{\\rtf1 Rich text}", rtf.Text);
        }

        [Fact]
        public void EmlPutsBareCcAndBccAddressesInTheirOwnFields()
        {
            string eml = Path.Combine(TestSupport.NewFolder(), "bare.eml");
            // CreateEmlFile is called directly by reflection; the address lists are passed as
            // strings ending in a semicolon, and the checks below require that the Cc and Bcc
            // lists each give exactly one mailbox in their own header.
            using (RightExportItems dialog = new RightExportItems())
                TestSupport.Call(dialog, "CreateEmlFile", eml, "", "body", "text/plain", "", "", "bob@example.com;", "cy@example.com;", "dan@example.com;", "", "Bare");
            MimeKit.MimeMessage message = MimeKit.MimeMessage.Load(eml);
            Assert.Equal(new[] { "cy@example.com" }, message.Cc.Mailboxes.Select(m => m.Address));
            Assert.Equal(new[] { "dan@example.com" }, message.Bcc.Mailboxes.Select(m => m.Address));
        }

        [Fact]
        public void HtmlToTextReturnsTheText()
        {
            // Only checks that the paragraph text survives the conversion, not the exact output
            // around it.
            Assert.Contains("Lunch at noon", RightExportItems.ConvertHtmlToText("<p>Lunch at noon</p>"));
        }

        [Fact]
        public void HtmlWritesOneFileForTheFolder()
        {
            string destination = Export("rbHTML");
            // HTML export writes one file per folder, named after the folder, instead of one per
            // message.
            Assert.Equal(new[] { "Inbox.html" }, Files(destination));
            string html = File.ReadAllText(Path.Combine(destination, "Inbox", "Inbox.html"));
            Assert.Contains("Subject: Hello Bob", html);
            Assert.Contains("Subject: Lunch", html);
            // The message's HTML body appears escaped, so its markup is shown as text.
            Assert.Contains("&lt;p&gt;Lunch at noon&lt;/p&gt;", html);
            // No raw paragraph tag may appear anywhere in the page.
            Assert.DoesNotContain("<p>", html);
        }

        [Fact]
        public void HtmlLeavesTheEmlFilesExportedBeforeIt()
        {
            string destination = Export("rbEML");
            // choose runs after Export has set its own new destination, so this second export
            // writes into the first one's folder instead.
            Export("rbHTML", choose: dialog => TestSupport.Set(dialog, "desti_text", destination));
            // The EML files from the first export must remain beside the new Inbox.html.
            Assert.Equal(new[] { "HelloBob1.eml", "Inbox.html", "Lunch2.eml" }, Files(destination));
        }

        [Fact]
        public void EmlxStartsWithTheMessageLength()
        {
            string destination = Export("rbEMLX");
            Assert.Equal(new[] { "HelloBob1.emlx", "Lunch2.emlx" }, Files(destination));
            // An emlx file is an ASCII decimal byte count, a newline, that many bytes of MIME
            // message, and then an XML trailer.
            byte[] emlx = File.ReadAllBytes(Path.Combine(destination, "Inbox", "HelloBob1.emlx"));
            // The first newline ends the count; if the file began "812\n", newline would be 3 and
            // length 812.
            int newline = Array.IndexOf(emlx, (byte)'\n');
            int length = int.Parse(Encoding.ASCII.GetString(emlx, 0, newline));
            // The message is parsed from exactly the counted bytes, so a wrong count would cut the
            // message short or pull in the trailer.
            MimeKit.MimeMessage eml = MimeKit.MimeMessage.Load(new MemoryStream(emlx, newline + 1, length));
            Assert.Equal("Hello Bob", eml.Subject);
            // Whatever follows the counted bytes must start with an XML declaration.
            Assert.StartsWith("<?xml", Encoding.UTF8.GetString(emlx, newline + 1 + length, emlx.Length - newline - 1 - length));
        }

        [Fact]
        public void TextWritesEachMessage()
        {
            string destination = Export("rbText");
            Assert.Equal(new[] { "HelloBob1.txt", "Lunch2.txt" }, Files(destination));
            string text = File.ReadAllText(Path.Combine(destination, "Inbox", "HelloBob1.txt"));
            // The text file must contain both the body and the sender's display name.
            Assert.Contains("Plain body text", text);
            Assert.Contains("Ann Lee", text);
        }

        [Fact]
        public void TheTrialExportsAtMost29Items()
        {
            // Thirty messages go in, one more than the 29 files the test expects, so the cap shows
            // in the file count.
            StringBuilder xml = new StringBuilder("<mailbox><folder name='Inbox' class='IPF.Note'>");
            for (int i = 0; i < 30; i++)
                xml.Append("<message subject='M" + i + "' from='A' address='a@example.com'><body>b</body></message>");
            // rows is 30, so the export starts only once all thirty messages are listed.
            string destination = Export("rbEMLX", xml.Append("</folder></mailbox>").ToString(), 30);
            Assert.Equal(29, Files(destination).Length);
        }

        [Fact]
        public void SelectedAndCheckedItemsPickTheirRows()
        {
            // Only the second row is selected and the Selected items scope is chosen, so just that
            // message is exported.
            string selected = Export("rbEMLX", inMainWindow: form => TestSupport.Get<FastObjectListView>(form, "objectListView1").Items[1].Selected = true,
                choose: dialog => TestSupport.Get<RadioButton>(dialog, "rbSelectedItems").Checked = true);
            // The file is Lunch1, not Lunch2 as in a full export: the number counts position among
            // the exported items, not in the folder.
            Assert.Equal(new[] { "Lunch1.emlx" }, Files(selected));
            // Checking the first row and choosing the Checked items scope exports only that
            // message.
            string checkedRows = Export("rbEMLX", inMainWindow: form => TestSupport.Get<FastObjectListView>(form, "objectListView1").Items[0].Checked = true,
                choose: dialog => TestSupport.Get<RadioButton>(dialog, "rbCheckedItems").Checked = true);
            Assert.Equal(new[] { "HelloBob1.emlx" }, Files(checkedRows));
        }

        [Fact]
        public void ExportWithoutADestinationAsksForOne()
        {
            // No destination is set and no format is chosen before Export is pressed.
            using (MessageBoxAnswerer answerer = new MessageBoxAnswerer())
            using (Form1 form = MainWindowTests.OpenMailbox(TestSupport.WriteMailbox()))
            {
                MainWindowTests.SelectFolder(form, "\\Inbox (2) ", 2);
                Dialog.Drive<RightExportItems>(() => TestSupport.Call(form, "ToolStripExportItems_Click", null, EventArgs.Empty),
                    dialog => { TestSupport.Get<Button>(dialog, "btnExport").PerformClick(); return true; },
                    dialog => { TestSupport.Get<Button>(dialog, "btnClose").PerformClick(); return true; });
                // Exactly two message boxes: the prompt for a destination, then Close's
                // confirmation, which the answerer accepts with Yes; nothing else, including the
                // item limit notice, may appear.
                Assert.Equal(new[] { "Please select destination.", "Are you sure want to close this window ?" }, answerer.Texts);
            }
        }
    }
}
