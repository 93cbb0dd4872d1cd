/*
 * A WinForms dialog that exports a chosen subset of the MapiMessage items in tempMessageList,
 * either into a PST store or as PDF, EML, EMLX or text files, or as one combined HTML file. Before
 * showing it, the caller fills the public properties: the message list, the list view, the folder
 * path and class, the store name, the source path and the product info. Load and the item radio
 * buttons turn the user's choice into ExportItemIndex, a list of positions in tempMessageList, and
 * the format radio buttons set exportFormat. Browse creates a timestamped folder and keeps it in
 * desti_text, which Export requires before it starts a BackgroundWorker running LoadData. For PST,
 * LoadData calls CreatePST, AddFolder and initFolder in that order and adds each message to
 * destFolder; for the file formats it writes under a cleaned subfolder of desti_text. Every
 * control change from the worker goes through Invoke, and ReleaseStore disposes the PST store when
 * the run ends.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Aspose.Email.Mapi;
using Aspose.Email.Storage.Pst;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Text.RegularExpressions;
using Aspose.Email;
using System.Linq;
using System.Runtime.CompilerServices;
using Microsoft.Win32;
using Welbelix;

namespace RaldaZo
{
    public class RightExportItems : Form
    {
        /// <summary>
        /// Starts as "Export as PST" to match rbPST, which the designer checks before attaching its
        /// CheckedChanged handler, so no event sets this first value. The other values come from
        /// the format radio handlers, and LoadData compares them as exact strings.
        /// </summary>
        string exportFormat = "Export as PST";
        /// <summary>
        /// The output root chosen in btnBrowse_Click, ending in a backslash. It stays empty until
        /// Browse succeeds, and btnExport_Click refuses to start while it is empty. Every output
        /// path and the final Process.Start are built from it.
        /// </summary>
        string desti_text = "";
        Mime message;
        Thread thread;
        ThreadStart starter;
        /// <summary>
        /// pstStore is the output PST that CreatePST opens and ReleaseStore disposes. It is only
        /// assigned in the PST branch; for every other format it keeps its default value.
        /// </summary>
        PersonalStorage inpStorage, pstStore;
        /// <summary>
        /// The PST folder that receives messages. initFolder sets it once the folder chain exists,
        /// and the PST loop calls AddMessage on it.
        /// </summary>
        Aspose.Email.Storage.Pst.FolderInfo destFolder;
        string destinationdir = "";
        int count;
        int cancelRequested;
        string destinationpath;
        /// <summary>
        /// Output writer for the HTML format; the HTML branch of LoadData opens it and closes it.
        /// </summary>
        StreamWriter writer;
        /// <summary>
        /// A path whose segments are split on the platform separator. In PST mode each segment
        /// becomes a nested folder. For the file formats, CleanFolderName flattens the whole path
        /// into one subfolder name, so "Inbox\Work Items" gives "InboxWorkItems".
        /// </summary>
        public string SelectedFolder { get; set; }
        /// <summary>
        /// Compared with "Freeware" in btnExport_Click and in every export loop. Any other value
        /// shows a warning before the run and caps how many items each loop handles.
        /// </summary>
        public string SoftwareAs { get; set; }
        /// <summary>
        /// Base name of the PST file built by getPSTPath. When it is not empty, it is also the
        /// display name CreatePST gives the store, and CreatePST then adds the predefined folders.
        /// </summary>
        public string DestinationStoreName { get; set; }
        /// <summary>
        /// LoadData does nothing at all unless a file exists at this path; the file's contents are
        /// not read in this class.
        /// </summary>
        public string SourceOSTPath { get; set; }


        public List<clsFolderList> FolderList { get; set; }
        /// <summary>
        /// The messages that can be exported. ExportItemIndex holds positions in this list, not
        /// message ids.
        /// </summary>
        public List<MapiMessage> tempMessageList { get; set; }
        /// <summary>
        /// Positions in tempMessageList, in the order items are exported. The Load handler and the
        /// item radio buttons build it. The lookup tempMessageList[IndexNo] sits outside the
        /// per-item try, so an out-of-range position ends that format's loop at that point instead
        /// of skipping one item.
        /// </summary>
        public List<int> ExportItemIndex { get; set; }
        /// <summary>
        /// The caller's list view. Its SelectedIndices and CheckedObjects feed the "Selected" and
        /// "Checked" item choices.
        /// </summary>
        public FastObjectListView objectListView1 { get; set; }
        /// <summary>
        /// Supplies pd_title, used as the caption of the message boxes in this form except the
        /// close prompt.
        /// </summary>
        public Product pd { get; set; }

        public string tempPath { get; set; }
        /// <summary>
        /// Passed to AddFolder as the container class for new PST folders. Short names such as
        /// "Note" are mapped to "IPF.Note", and an empty value lets AddFolder derive the class from
        /// the folder names.
        /// </summary>
        public string folderClass { get; set; }
        public RightExportItems()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The EML radio button sets "Export as MSG". The branch in LoadData matching that value
        /// builds .eml files through CreateEmlFile, not .msg files.
        /// </summary>
        private void rbEML_CheckedChanged(object sender, EventArgs e)
        {
            exportFormat = "Export as MSG";
        }

        /// <summary>
        /// Reports whether a COM ProgID for Outlook.Application can be resolved. It first tries the
        /// plain ProgID, then a versioned one built from the Office registry key under the current
        /// user. Any exception along the way makes it return false.
        /// </summary>
        private bool IsOutlookInstalled()
        {
            Type outlookType = null;
            try
            {
                // GetTypeFromProgID returns null rather than throwing when the ProgID is not
                // registered, which is what sends control into the registry fallback.
                outlookType = Type.GetTypeFromProgID("Outlook.Application");
                if (outlookType == null)
                {
                    RegistryKey office = null;
                    try
                    {
                        office = Registry.CurrentUser.OpenSubKey(@"Software\Microsoft\Office");
                        if (office != null)
                        {
                            double ver = 0, temp = 0;
                            foreach (string s in office.GetSubKeyNames())
                            {
                                if (temp > ver)
                                {
                                    ver = temp;
                                }
                            }
                            office.Close();
                            // A versioned ProgID is tried only when ver ends above zero; otherwise
                            // outlookType stays null and the method returns false.
                            if (ver != 0)
                            {
                                outlookType = Type.GetTypeFromProgID("Outlook.Application." + ver.ToString().Replace(".0", "0"));
                            }
                        }
                    }
                    catch
                    {
                        if (office != null)
                        {
                            office.Close();
                        }
                    }
                }
            }
            catch { }
            return (outlookType != null);
        }

        /// <summary>
        /// Checks the preconditions and starts the export on a BackgroundWorker, then returns at
        /// once. LoadData reports progress and restores the controls itself.
        /// </summary>
        private void btnExport_Click(object sender, EventArgs e)
        {
            try
            {
                cancelRequested = 0;
                if ((this.exportFormat != "") && btnExport.Text == "Export")
                {

                    // desti_text is only set by a successful Browse, so exporting without choosing
                    // a folder stops here with a prompt.
                    if (desti_text == "")
                    {
                        MessageBox.Show("Please select destination.", pd.pd_title);
                        return;
                    }
                    else
                    {
                        // The warning appears for any SoftwareAs other than "Freeware", and the
                        // export still starts once it is dismissed.
                        if (SoftwareAs != "Freeware")
                        {
                            MessageBox.Show("You are trying to export a FULL version data into FREEWARE version. This FREEWARE version limits to export only to 30 items.", pd.pd_title);
                        }
                        try
                        {
                            // The worker has no completion handler and is not stored in a field,
                            // so nothing in this form can cancel it. LoadData's own final block is
                            // what re-enables the Export button.
                            BackgroundWorker bwcreateboxes = new BackgroundWorker();
                            bwcreateboxes.DoWork += new DoWorkEventHandler(LoadData);
                            bwcreateboxes.RunWorkerAsync();
                        }
                        catch (Exception) { }

                    }
                }
                else
                {
                    this.Close();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, pd.pd_title);
            }
        }
        #region Data Conversion

        /// <summary>
        /// Runs on a BackgroundWorker thread, so every control change goes through Invoke when
        /// InvokeRequired is true. Nothing happens unless SourceOSTPath names an existing file.
        /// A failed item is skipped and the run goes on to the next index; any other failure ends
        /// the run with its message.
        /// </summary>
        public void LoadData(object sender, DoWorkEventArgs doWorkEventArgs)
        {
            if (File.Exists(SourceOSTPath))
            {
                try
                {
                    // From the BackgroundWorker, InvokeRequired is true and the block runs on the
                    // UI thread. The else branch repeats the same steps for the case where
                    // LoadData is called directly on the UI thread.
                    if (btnExport.InvokeRequired)
                    {
                        btnExport.Invoke((MethodInvoker)delegate ()
                        {
                            btnExport.Enabled = false;
                            pnlLoading.Visible = true;
                            loadingCircle.Active = true;
                            // Maximum is the number of chosen items, which is the same scale as
                            // the running count i written to progressBar.Value in each loop.
                            progressBar.Maximum = ExportItemIndex.Count;
                        });
                    }
                    else
                    {
                        btnExport.Enabled = false;
                        pnlLoading.Visible = true;
                        loadingCircle.Active = true;
                        progressBar.Maximum = ExportItemIndex.Count;
                    }

                    // With an empty tempMessageList no format branch runs. The completion block
                    // below still reports "Complete" and opens desti_text.
                    if (tempMessageList.Count > 0)
                    {
                        if (this.exportFormat == "Export as PST")
                        {
                            // The order matters: CreatePST opens pstStore, AddFolder creates any
                            // missing folders with a container class, and initFolder then walks
                            // the same path, finds those folders and sets destFolder. If
                            // initFolder ran alone, it would create missing folders without a
                            // class.
                            CreatePST(getPSTPath(this.destinationdir), DestinationStoreName);
                            AddFolder(this.SelectedFolder, this.folderClass);
                            initFolder(this.SelectedFolder);
                            try
                            {
                                int i = 0;
                                // counter is the size of the whole list, not of the selection.
                                // With 10 of 120 items selected, the label reads "Completed 3 of
                                // 120" on the third item.
                                int counter = tempMessageList.Count;
                                foreach (int IndexNo in ExportItemIndex)
                                {
                                    MapiMessage message = tempMessageList[IndexNo];
                                    i++;
                                    // i is incremented before this test. So when SoftwareAs is
                                    // anything other than "Freeware", items 1 through 29 are
                                    // exported and the loop breaks on the 30th. Every format
                                    // branch repeats this rule.
                                    if (this.SoftwareAs != "Freeware" && i > 29)
                                    {
                                        break;
                                    }
                                    try
                                    {
                                        // The message goes straight into the store. If AddMessage
                                        // throws, the empty catch skips the progress update for
                                        // that item, and the next item still raises i.
                                        destFolder.AddMessage(message);
                                        if (lblStatus.InvokeRequired)
                                        {
                                            lblStatus.Invoke((MethodInvoker)delegate ()
                                            {
                                                // progressBar.Value is set to the running count, up
                                                // to the number of items chosen.
                                                progressBar.Value = i;
                                                if (message.Subject != null)
                                                {
                                                    lblStatus.Text = "Completed " + i + " of " + counter + " Item(s). Processing: " + message.Subject + "...";
                                                }
                                            });
                                        }
                                        else
                                        {
                                            if (message.Subject != null)
                                            {
                                                lblStatus.Text = "Completed " + i + " of " + counter + " Item(s). Processing: " + message.Subject + "...";
                                            }
                                        }

                                    }
                                    catch { }
                                }
                            }
                            catch { }
                        }
                        else if (this.exportFormat == "Export as PDF")
                        {
                            // The file formats write into desti_text plus the flattened folder
                            // name. CreateDirectory returns quietly if the folder already exists.
                            string exportFolder = desti_text + @"\" + CleanFolderName(this.SelectedFolder);
                            Directory.CreateDirectory(exportFolder);
                            try
                            {
                                int i = 0;
                                int counter = tempMessageList.Count;
                                foreach (int IndexNo in ExportItemIndex)
                                {
                                    MapiMessage message = tempMessageList[IndexNo];
                                    i++;
                                    if (this.SoftwareAs != "Freeware" && i > 29)
                                    {
                                        break;
                                    }
                                    try
                                    {
                                        // Reserved file-name characters and spaces are removed
                                        // from the subject, and a null or empty subject becomes
                                        // "". In that case the file name is just the index, as in
                                        // "7.pdf".
                                        string subject = message.Subject;
                                        if (string.IsNullOrEmpty(subject))
                                        {
                                            subject = "";
                                        }
                                        subject = subject.Replace(@"\", "");
                                        subject = subject.Replace("/", "");
                                        subject = subject.Replace(":", "");
                                        subject = subject.Replace(@"\", "");
                                        subject = subject.Replace(@"*", "");
                                        subject = subject.Replace(@" ", "");
                                        subject = subject.Replace(@"""", "");
                                        subject = subject.Replace(@"<", "");
                                        subject = subject.Replace(@">", "");
                                        subject = subject.Replace(@"|", "");
                                        // Only the folder, subject and index are counted, not the
                                        // extension. When that exceeds 250 characters the subject
                                        // is cut to at most its first 25 characters.
                                        if (GetLength(exportFolder + "" + @"\" + subject + i.ToString()) > 250)
                                        {
                                            // Worked case: a 200-character folder, a 60-character
                                            // cleaned subject and index 12 give 200+1+60+2 = 263,
                                            // which is over 250, so the subject keeps its first 25
                                            // characters and the measured path becomes 228.
                                            subject = subject.Substring(0, Math.Min(25, subject.Length));
                                        }
                                        // Appending i means two messages with the same cleaned
                                        // subject still land in different files.
                                        message.Save(exportFolder + @"\" + subject + i.ToString() + ".pdf");
                                        if (lblStatus.InvokeRequired)
                                        {
                                            lblStatus.Invoke((MethodInvoker)delegate ()
                                            {
                                                progressBar.Value = i;
                                                if (message.Subject != null)
                                                {
                                                    lblStatus.Text = "Completed " + i + " of " + counter + " Item(s). Processing: " + message.Subject + "...";
                                                }
                                            });
                                        }
                                        else
                                        {
                                            if (message.Subject != null)
                                            {
                                                lblStatus.Text = "Completed " + i + " of " + counter + " Item(s). Processing: " + message.Subject + "...";
                                            }
                                        }
                                    }
                                    catch { }
                                }
                            }
                            catch { }
                        }

                        else if (this.exportFormat == "Export as MSG")
                        {
                            // Same folder layout as the PDF branch, but each item is rebuilt field
                            // by field into an .eml file by CreateEmlFile.
                            string exportFolder = desti_text + @"\" + CleanFolderName(this.SelectedFolder);
                            Directory.CreateDirectory(exportFolder);
                            try
                            {
                                int i = 0;
                                int counter = tempMessageList.Count;
                                foreach (int IndexNo in ExportItemIndex)
                                {
                                    MapiMessage message = tempMessageList[IndexNo];
                                    i++;
                                    if (this.SoftwareAs != "Freeware" && i > 29)
                                    {
                                        break;
                                    }
                                    try
                                    {
                                        // Contact, task, journal, appointment and sticky-note
                                        // items are skipped by a substring test on the lowercased
                                        // MessageClass. They still raise i and move the progress
                                        // bar. A null MessageClass throws here, and the per-item
                                        // catch then skips the item. The HTML, EMLX and text
                                        // branches use the same filter.
                                        if (!message.MessageClass.ToLower().Contains("contact")
                                        && !message.MessageClass.ToLower().Contains("task")
                                        && !message.MessageClass.ToLower().Contains("journal")
                                        && !message.MessageClass.ToLower().Contains("appointment")
                                        && !message.MessageClass.ToLower().Contains("stickynote"))
                                        {
                                            string subject = message.Subject;
                                            if (string.IsNullOrEmpty(subject))
                                            {
                                                subject = "";
                                            }
                                            subject = subject.Replace(@"\", "");
                                            subject = subject.Replace("/", "");
                                            subject = subject.Replace(":", "");
                                            subject = subject.Replace(@"\", "");
                                            subject = subject.Replace(@"*", "");
                                            subject = subject.Replace(@" ", "");
                                            subject = subject.Replace(@"""", "");
                                            subject = subject.Replace(@"<", "");
                                            subject = subject.Replace(@">", "");
                                            subject = subject.Replace(@"|", "");
                                            if (GetLength(exportFolder + "" + @"\" + subject + i.ToString()) > 250)
                                            {
                                                subject = subject.Substring(0, Math.Min(25, subject.Length));
                                            }
                                            {
                                                string mimetype = "";
                                                string emlattachments = "";
                                                string bodyText = "";
                                                // The body type picks the MIME type handed to
                                                // CreateEmlFile, which writes a text/plain,
                                                // text/html or text/rtf body part.
                                                if (message.BodyType == Aspose.Email.Mapi.BodyContentType.Html)
                                                {
                                                    mimetype = "text/html";
                                                    bodyText = message.BodyHtml;
                                                }
                                                else if (message.BodyType == Aspose.Email.Mapi.BodyContentType.Text)
                                                {
                                                    mimetype = "text/plain";
                                                    bodyText = message.Body;
                                                }
                                                else
                                                {
                                                    mimetype = "text/rtf";
                                                    bodyText = message.BodyRtf;
                                                }
                                                // Each attachment is first written to the temp
                                                // folder, because CreateEmlFile takes file paths and
                                                // reads the bytes back from disk.
                                                if (message.Attachments.Count > 0)
                                                {
                                                    foreach (MapiAttachment att in message.Attachments)
                                                    {
                                                        try
                                                        {
                                                            // GetFileName keeps only the last part of the
                                                            // attachment's name, so the file sits directly in
                                                            // the temp folder. The paths are joined with ';' and
                                                            // CreateEmlFile splits them again.
                                                            string attfilename = System.IO.Path.Combine(System.IO.Path.GetTempPath(), System.IO.Path.GetFileName(att.FileName));
                                                            ByteArrayToFile(attfilename, att.BinaryData);
                                                            emlattachments = emlattachments + attfilename + ";";
                                                        }
                                                        catch { }
                                                    }
                                                }
                                                // The sender is sent as one entry with no trailing
                                                // ';': "Name<addr>" when an address exists,
                                                // otherwise just the name.
                                                string mfrom = message.SenderName;
                                                if (message.SenderEmailAddress != "" && message.SenderEmailAddress != null)
                                                {
                                                    mfrom = mfrom + "<" + message.SenderEmailAddress + ">";
                                                }
                                                string mTo = "";
                                                string mCc = "";
                                                string mBcc = "";
                                                // Each recipient is added as
                                                // "DisplayName<EmailAddress>;" to the To, Cc or Bcc
                                                // string by type; recipients of any other type are
                                                // not passed on. CreateEmlFile later splits these
                                                // strings on ';' and '<'.
                                                foreach (MapiRecipient recipient in message.Recipients)
                                                {
                                                    if (recipient.RecipientType == Aspose.Email.Mapi.MapiRecipientType.MAPI_TO)
                                                    {
                                                        mTo = mTo + recipient.DisplayName + "<" + recipient.EmailAddress + ">;";
                                                    }
                                                    if (recipient.RecipientType == Aspose.Email.Mapi.MapiRecipientType.MAPI_CC)
                                                    {
                                                        mCc = mCc + recipient.DisplayName + "<" + recipient.EmailAddress + ">;";
                                                    }
                                                    if (recipient.RecipientType == Aspose.Email.Mapi.MapiRecipientType.MAPI_BCC)
                                                    {
                                                        mBcc = mBcc + recipient.DisplayName + "<" + recipient.EmailAddress + ">;";
                                                    }
                                                }
                                                // The index suffix keeps messages whose cleaned
                                                // subjects match in separate .eml files.
                                                CreateEmlFile(exportFolder + @"\" + subject + i.ToString() + ".eml", message.Headers.ToString(), bodyText, mimetype, emlattachments, mfrom, mTo, mCc, mBcc, message.DeliveryTime.ToString(), message.Subject);
                                            }
                                        }
                                        if (lblStatus.InvokeRequired)
                                        {
                                            lblStatus.Invoke((MethodInvoker)delegate ()
                                            {
                                                progressBar.Value = i;
                                                if (message.Subject != null)
                                                {
                                                    lblStatus.Text = "Completed " + i + " of " + counter + " Item(s). Processing: " + message.Subject + "...";
                                                }
                                            });
                                        }
                                        else
                                        {
                                            if (message.Subject != null)
                                            {
                                                lblStatus.Text = "Completed " + i + " of " + counter + " Item(s). Processing: " + message.Subject + "...";
                                            }
                                        }
                                    }
                                    catch { }
                                }
                            }
                            catch { }
                        }
                        else if (this.exportFormat == "Export as HTML")
                        {
                            // Unlike the other formats, HTML writes a single file for the whole
                            // run, named after its folder.
                            string exportFolder = desti_text + @"\" + CleanFolderName(this.SelectedFolder);
                            // The replace runs over the whole path, including desti_text. A space
                            // anywhere in the chosen destination therefore becomes an underscore
                            // in the directory that gets created.
                            exportFolder = exportFolder.Replace(@" ", "_");
                            DirectoryInfo di = Directory.CreateDirectory(exportFolder);
                            // di.Name is the last path segment. For a SelectedFolder of "Inbox",
                            // the output is "...\Inbox\Inbox.html".
                            string fileName = di.Name.Replace(@"\", "_").Replace(@"""", "_").Replace(@"*", "_").Replace(@" ", "_");
                            string htmlFilePath = exportFolder + @"\" + fileName + ".html";
                            // The writer is opened before the loop and closed after it; each item
                            // is first saved as EML to a temporary file of its own, read back,
                            // appended, and then deleted.
                            writer = new StreamWriter(htmlFilePath);
                            {

                                try
                                {
                                    int i = 0;
                                    int counter = tempMessageList.Count;
                                    foreach (int IndexNo in ExportItemIndex)
                                    {
                                        MapiMessage message = tempMessageList[IndexNo];
                                        i++;
                                        if (this.SoftwareAs != "Freeware" && i > 29)
                                        {
                                            break;
                                        }
                                        try
                                        {
                                            if (!message.MessageClass.ToLower().Contains("contact")
                                            && !message.MessageClass.ToLower().Contains("task")
                                            && !message.MessageClass.ToLower().Contains("journal")
                                            && !message.MessageClass.ToLower().Contains("appointment")
                                            && !message.MessageClass.ToLower().Contains("stickynote"))
                                            {
                                                // GetTempFileName creates an empty file with a
                                                // unique name, and Save overwrites it, so items
                                                // never share a temp file.
                                                string tempfilename = System.IO.Path.GetTempFileName();
                                                message.Save(tempfilename, SaveOptions.DefaultEml);
                                                try
                                                {
                                                    if (File.Exists(tempfilename))
                                                    {
                                                        // Each item is written as a header bar followed by
                                                        // an iframe whose src attribute is filled with the
                                                        // HTML-encoded EML text wrapped in single quotes.
                                                        string itemHeader = @"<div align=""left"" style=""background-color:#01A9DB;width:100%;""><font size=4px color=""white"">&nbsp;&nbsp;Read MIME Message</font></div><hr><iframe style=""width:100%;height:100%;"" width=""100%"" height=""100%"" src=""";
                                                        StreamReader reader = new StreamReader(tempfilename);
                                                        string eml = reader.ReadToEnd();
                                                        reader.Close();
                                                        writer.Write(itemHeader);
                                                        writer.Write("'");
                                                        writer.Write(System.Net.WebUtility.HtmlEncode(eml));
                                                        writer.Write("'");
                                                        // The delete runs only when the read and all writes
                                                        // before it succeed; if any of them throws, the
                                                        // catch leaves the temp file in place.
                                                        File.Delete(tempfilename);
                                                    }

                                                }
                                                catch { }
                                            }
                                            if (lblStatus.InvokeRequired)
                                            {
                                                lblStatus.Invoke((MethodInvoker)delegate ()
                                                {
                                                    progressBar.Value = i;
                                                    if (message.Subject != null)
                                                    {
                                                        lblStatus.Text = "Completed " + i + " of " + counter + " Item(s). Processing: " + message.Subject + "...";
                                                    }
                                                });
                                            }
                                            else
                                            {
                                                if (message.Subject != null)
                                                {
                                                    lblStatus.Text = "Completed " + i + " of " + counter + " Item(s). Processing: " + message.Subject + "...";
                                                }
                                            }
                                        }
                                        catch { }
                                    }
                                }
                                catch { }
                            }
                            // This sits outside the loop's try, so the HTML file is flushed and
                            // released even when the loop ended early in a catch.
                            writer.Close();

                        }

                        else if (this.exportFormat == "Export as EMLX")
                        {
                            string exportFolder = desti_text + @"\" + CleanFolderName(this.SelectedFolder);
                            Directory.CreateDirectory(exportFolder);
                            try
                            {
                                int i = 0;
                                int counter = tempMessageList.Count;
                                foreach (int IndexNo in ExportItemIndex)
                                {
                                    MapiMessage message = tempMessageList[IndexNo];
                                    i++;
                                    if (this.SoftwareAs != "Freeware" && i > 29)
                                    {
                                        break;
                                    }
                                    try
                                    {
                                        if (!message.MessageClass.ToLower().Contains("contact")
                                        && !message.MessageClass.ToLower().Contains("task")
                                        && !message.MessageClass.ToLower().Contains("journal")
                                        && !message.MessageClass.ToLower().Contains("appointment")
                                        && !message.MessageClass.ToLower().Contains("stickynote"))
                                        {
                                            string subject = message.Subject;
                                            if (string.IsNullOrEmpty(subject))
                                            {
                                                subject = "";
                                            }
                                            subject = subject.Replace(@"\", "");
                                            subject = subject.Replace("/", "");
                                            subject = subject.Replace(":", "");
                                            subject = subject.Replace(@"\", "");
                                            subject = subject.Replace(@"*", "");
                                            subject = subject.Replace(@" ", "");
                                            subject = subject.Replace(@"""", "");
                                            subject = subject.Replace(@"<", "");
                                            subject = subject.Replace(@">", "");
                                            subject = subject.Replace(@"|", "");
                                            if (GetLength(exportFolder + @"\" + subject + i.ToString()) > 250)
                                            {
                                                subject = subject.Substring(0, Math.Min(25, subject.Length));
                                            }
                                            string emlxfilename = exportFolder + @"\" + subject + i.ToString() + ".emlx";
                                            // The save type given in the options selects EMLX
                                            // output; the file name built above supplies the
                                            // extension.
                                            message.Save(emlxfilename, SaveOptions.CreateSaveOptions(MailMessageSaveType.EmlxFormat));
                                        }
                                        if (lblStatus.InvokeRequired)
                                        {
                                            lblStatus.Invoke((MethodInvoker)delegate ()
                                            {
                                                progressBar.Value = i;
                                                if (message.Subject != null)
                                                {
                                                    lblStatus.Text = "Completed " + i + " of " + counter + " Item(s). Processing: " + message.Subject + "...";
                                                }
                                            });
                                        }
                                        else
                                        {
                                            if (message.Subject != null)
                                            {
                                                lblStatus.Text = "Completed " + i + " of " + counter + " Item(s). Processing: " + message.Subject + "...";
                                            }
                                        }
                                    }
                                    catch { }
                                }
                            }
                            catch { }
                        }

                        else if (this.exportFormat == "Export as TextFile")
                        {
                            string exportFolder = desti_text + @"\" + CleanFolderName(this.SelectedFolder);
                            Directory.CreateDirectory(exportFolder);
                            try
                            {
                                int i = 0;
                                int counter = tempMessageList.Count;
                                foreach (int IndexNo in ExportItemIndex)
                                {
                                    MapiMessage message = tempMessageList[IndexNo];
                                    i++;
                                    if (this.SoftwareAs != "Freeware" && i > 29)
                                    {
                                        break;
                                    }
                                    try
                                    {
                                        if (!message.MessageClass.ToLower().Contains("contact")
                                        && !message.MessageClass.ToLower().Contains("task")
                                        && !message.MessageClass.ToLower().Contains("journal")
                                        && !message.MessageClass.ToLower().Contains("appointment")
                                        && !message.MessageClass.ToLower().Contains("stickynote"))
                                        {
                                            string subject = message.Subject;
                                            if (string.IsNullOrEmpty(subject))
                                            {
                                                subject = "";
                                            }
                                            subject = subject.Replace(@"\", "");
                                            subject = subject.Replace("/", "");
                                            subject = subject.Replace(":", "");
                                            subject = subject.Replace(@"\", "");
                                            subject = subject.Replace(@"*", "");
                                            subject = subject.Replace(@" ", "");
                                            subject = subject.Replace(@"""", "");
                                            subject = subject.Replace(@"<", "");
                                            subject = subject.Replace(@">", "");
                                            subject = subject.Replace(@"|", "");
                                            if (GetLength(exportFolder + "" + @"\" + subject + i.ToString()) > 250)
                                            {
                                                subject = subject.Substring(0, Math.Min(25, subject.Length));
                                            }
                                            string txtFilePath = exportFolder + @"\" + subject + i.ToString() + ".txt";
                                            // The .txt file receives whatever the DefaultHtml save
                                            // option writes for the message.
                                            message.Save(txtFilePath, SaveOptions.DefaultHtml);

                                        }
                                        if (lblStatus.InvokeRequired)
                                        {
                                            lblStatus.Invoke((MethodInvoker)delegate ()
                                            {
                                                progressBar.Value = i;
                                                if (message.Subject != null)
                                                {
                                                    lblStatus.Text = "Completed " + i + " of " + counter + " Item(s). Processing: " + message.Subject + "...";
                                                }
                                            });
                                        }
                                        else
                                        {
                                            if (message.Subject != null)
                                            {
                                                lblStatus.Text = "Completed " + i + " of " + counter + " Item(s). Processing: " + message.Subject + "...";
                                            }
                                        }
                                    }
                                    catch { }
                                }
                            }
                            catch { }

                        }
                    }

                    // The completion steps run on the UI thread. The MessageBox inside Invoke
                    // holds the worker until the user dismisses it. Process.Start on the folder
                    // path then opens it in the shell.
                    if (btnExport.InvokeRequired)
                    {
                        btnExport.Invoke((MethodInvoker)delegate ()
                        {
                            btnExport.Enabled = true;
                            progressBar.Value = 0;
                            lnkCurrentItem.Text = "";
                            pnlLoading.Visible = false;
                            loadingCircle.Active = false;
                            lblStatus.Text = "Complete. Please verify the exported item(s) in destination path.";
                            MessageBox.Show("Complete. Please verify the exported item(s) in destination path.", pd.pd_title);
                            System.Diagnostics.Process.Start(desti_text);
                        });
                    }
                    else
                    {
                        btnExport.Enabled = true;
                        progressBar.Value = 0;
                        lnkCurrentItem.Text = "";
                        pnlLoading.Visible = false;
                        loadingCircle.Active = false;
                        lblStatus.Text = "Complete. Please verify the exported item(s) in destination path.";
                        MessageBox.Show("Complete. Please verify the exported item(s) in destination path.",pd.pd_title);
                        System.Diagnostics.Process.Start(desti_text);
                    }
                    // Runs for every format. When pstStore was never assigned, the exception from
                    // Dispose is absorbed inside ReleaseStore.
                    ReleaseStore();

                }
                catch (Exception ex)
                {
                    // A failure outside the per-item handlers before the completion block ends the
                    // run: the controls come back and the error is shown. The store is released.
                    btnExport.Invoke((MethodInvoker)delegate ()
                    {
                        // The guard matters when the failure happens after the completion block
                        // has already re-enabled the button, for example if Process.Start throws.
                        // The error is then neither shown nor written to the label, though the
                        // store is still released.
                        if (!btnExport.Enabled)
                        {
                            btnExport.Enabled = true;
                            pnlLoading.Visible = false;
                            loadingCircle.Active = false;
                            lblStatus.Text = ex.Message;
                            MessageBox.Show(ex.Message, pd.pd_title);
                        }
                    });
                    ReleaseStore();
                }
            }
                
        }
        /// <summary>
        /// Strips the characters Windows forbids in file names, then all spaces. Backslashes go
        /// too, so a nested path becomes one name, as in "Inbox\Sub Folder" giving
        /// "InboxSubFolder". A null folderName throws.
        /// </summary>
        string CleanFolderName(string folderName)
        {
            folderName = folderName.Replace(@"\", "");
            folderName = folderName.Replace(@"/", "");
            folderName = folderName.Replace(@":", "");
            folderName = folderName.Replace(@"\", "");
            folderName = folderName.Replace(@"*", "");
            folderName = folderName.Replace(@"""", "");
            folderName = folderName.Replace(@"<", "");
            folderName = folderName.Replace(@">", "");
            folderName = folderName.Replace(@"|", "");
            return folderName.Replace(@" ", string.Empty);
        }

        #region Functions
        /// <summary>
        /// FileMode.Create makes a new file or truncates an existing one, so a later call with the
        /// same name replaces the earlier contents. On any failure, the exception text goes to the
        /// console and the method returns false instead of throwing.
        /// </summary>
        public bool ByteArrayToFile(string _FileName, byte[] _ByteArray)
        {
            try
            {
                System.IO.FileStream _FileStream =
                   new System.IO.FileStream(_FileName, System.IO.FileMode.Create,
                                            System.IO.FileAccess.Write);
                // Writes a block of bytes to this stream using data from
                // a byte array.
                _FileStream.Write(_ByteArray, 0, _ByteArray.Length);

                // close file stream
                _FileStream.Close();

                return true;
            }
            catch (Exception _Exception)
            {
                // Error
                Console.WriteLine("Exception caught in process: {0}",
                                  _Exception.ToString());
            }

            // error occured, return false
            return false;

        }
        /// <summary>
        /// Walks SelectedFolder one segment at a time from the PST root, reusing a child whose
        /// DisplayName matches exactly and otherwise adding a plain subfolder. It stores the
        /// deepest folder in destFolder and returns that folder's full path, which LoadData does
        /// not use.
        /// </summary>
        public string initFolder(string FolderPath)
        {
            try
            {
                string[] pathArr = FolderPath.Split(System.IO.Path.DirectorySeparatorChar);
                Aspose.Email.Storage.Pst.FolderInfo curfolder = pstStore.RootFolder;
                foreach (string path in pathArr)
                {
                    // The segment is skipped when pstStore is null. In that case the read of
                    // RootFolder above has already thrown and been caught, so the walk never gets
                    // this far.
                    if (pstStore != null)
                    {
                        try
                        {
                            var allFolder = curfolder.EnumerateFolders();
                            bool found = false;
                            // The loop keeps scanning after a match, so when two children share a
                            // display name, the last one enumerated wins.
                            foreach (var f in allFolder)
                            {
                                if (f.DisplayName == path)
                                {
                                    found = true;
                                    curfolder = f;
                                }
                            }
                            if (!found)
                            {
                                // Reached only if AddFolder did not already create this segment,
                                // so the new folder gets no container class.
                                curfolder = curfolder.AddSubFolder(path);
                            }
                        }
                        catch {}
                    }
                }
                // A failure on one segment is swallowed, and curfolder stays at the last level
                // reached. Later segments are then looked up under that level, so messages can
                // land higher in the tree than SelectedFolder names.
                destFolder = curfolder;
            }
            catch { }
            return destFolder.RetrieveFullPath();
        }
        /// <summary>
        /// Opens the output store: a new Unicode-format PST when Path does not exist, otherwise the
        /// existing file. getPSTPath normally supplies a name that does not exist yet, so the
        /// create branch is the usual one.
        /// </summary>
        public void CreatePST(string Path, string PSTStoreName)
        {
            if (!File.Exists(Path))
            {
                pstStore = PersonalStorage.Create(Path, FileFormatVersion.Unicode);
            }
            else
            {
                pstStore = Aspose.Email.Storage.Pst.PersonalStorage.FromFile(Path, true);
            }
            // The store is renamed and the standard folders are added only when PSTStoreName is
            // not empty.
            if (PSTStoreName != "")
            {
                pstStore.Store.ChangeDisplayName(PSTStoreName);
                try
                {
                    // One catch covers all seven calls, so the first call that throws, for example
                    // because the folder already exists, skips the remaining ones.
                    pstStore.CreatePredefinedFolder("Contacts", StandardIpmFolder.Contacts);
                    pstStore.CreatePredefinedFolder("Drafts", StandardIpmFolder.Drafts);
                    pstStore.CreatePredefinedFolder("Journal", StandardIpmFolder.Journal);
                    pstStore.CreatePredefinedFolder("Inbox", StandardIpmFolder.Inbox);
                    pstStore.CreatePredefinedFolder("Calendar", StandardIpmFolder.Appointments);
                    pstStore.CreatePredefinedFolder("Notes", StandardIpmFolder.Notes);
                    pstStore.CreatePredefinedFolder("Outbox", StandardIpmFolder.Outbox);
                }
                catch { }
            }
        }
        /// <summary>
        /// Disposes pstStore, which closes the PST file. Any exception, including the one raised
        /// when no store was ever opened, is swallowed.
        /// </summary>
        public void ReleaseStore()
        {
            try
            {
                pstStore.Dispose();
            }
            catch { }
        }
        /// <summary>
        /// Builds the folder chain like initFolder, but new folders get a container class. A
        /// recognised FolderType is first mapped to its container class, and an empty FolderType is
        /// derived from the first segment that has to be created and then kept for all later
        /// segments.
        /// </summary>
        public string AddFolder(string folderPath, string FolderType)
        {
            string[] pathArr = folderPath.Split(System.IO.Path.DirectorySeparatorChar);
            // Both the full class and the short form are accepted, so "Note" and "IPF.Note" both
            // yield "IPF.Note". Any other non-empty value, such as "IPF.StickyNote", is passed to
            // AddSubFolder exactly as given.
            if (FolderType == "IPF.Note" || FolderType == "Note")
            {
                FolderType = "IPF.Note";
            }
            else if (FolderType == "IPF.Appointment" || FolderType == "Appointment")
            {
                FolderType = "IPF.Appointment";
            }
            else if (FolderType == "IPF.Contact" || FolderType == "Contact")
            {
                FolderType = "IPF.Contact";
            }
            else if (FolderType == "IPF.Journal" || FolderType == "Journal")
            {
                FolderType = "IPF.Journal";
            }
            else if (FolderType == "IPF.Task" || FolderType == "Task")
            {
                FolderType = "IPF.Task";
            }
            Aspose.Email.Storage.Pst.FolderInfo curfolder = pstStore.RootFolder;
            foreach (string path in pathArr)
            {
                if (pstStore != null)
                {
                    try
                    {
                        var allFolder = curfolder.EnumerateFolders();
                        bool found = false;
                        foreach (var f in allFolder)
                        {
                            if (f.DisplayName == path)
                            {
                                found = true;
                                curfolder = f;
                            }
                        }
                        if (!found)
                        {
                            // Worked case: with an empty FolderType, neither folder existing yet,
                            // and the path "Calendar\Work", the Calendar segment sets
                            // "IPF.Appointment" and Work is created with that same class. The
                            // segment name "Notes" yields "IPF.StickyNote", while a FolderType of
                            // "Note" yields "IPF.Note".
                            if (FolderType == "")
                            {
                                if (path == "Notes")
                                {
                                    FolderType = "IPF.StickyNote";
                                }
                                else if (path == "Journal")
                                {
                                    FolderType = "IPF.Journal";
                                }
                                else if (path == "Contacts")
                                {
                                    FolderType = "IPF.Contact";
                                }
                                else if (path == "Calendar")
                                {
                                    FolderType = "IPF.Appointment";
                                }
                                else if (path == "Inbox")
                                {
                                    FolderType = "IPF.Note";
                                }
                                else if (path == "Sent Messages")
                                {
                                    FolderType = "IPF.Note";
                                }
                                else
                                {
                                    FolderType = "IPF.Note";
                                }
                            }
                            curfolder = curfolder.AddSubFolder(path, FolderType);
                        }
                    }
                    catch { }
                }
            }
            // Returns the full path of the deepest folder reached. LoadData ignores this value and
            // relies on initFolder to find the folder again.
            return curfolder.RetrieveFullPath();
        }
        /// <summary>
        /// Builds an EML with the Mime class: a multipart/mixed root holding one base64 part per
        /// attachment path, then a single body part. Returns emlFilename, or an empty string when
        /// the file could not be written.
        /// </summary>
        private string CreateEmlFile(string emlFilename, string headers, string body, string BodyMIMEtype, string attachments, string sender, string Tos, string Ccs, string Bccs, string deliverydate, string subject)
        {
            string attFileName = "";
            try
            {
                Mime message = new Mime();
                MimeEntity mainPart = message.MainEntity;

                // To always receives an address list, even an empty one. From, Cc and Bcc get one
                // only when their strings are non-empty.
                mainPart.To = new AddressList();
                // A null Tos throws at Trim. That exception reaches the outer catch, and the
                // method returns "" without writing anything.
                Tos = Tos.Trim();
                if (Tos != "")
                {
                    try
                    {
                        // Splitting on ";" with a trailing separator leaves a final empty entry,
                        // which the next test skips. For example, "Ann<a1>;Bob<b2>;" gives
                        // "Ann<a1>", "Bob<b2>" and "".
                        string[] entries = System.Text.RegularExpressions.Regex.Split(Tos, ";");
                        foreach (string entry in entries)
                        {
                            if (entry != "")
                            {
                                // "Ann<a1>" splits into "Ann" and "a1>". The '>' is then removed,
                                // giving the display name "Ann" and the address "a1". An entry
                                // without '<' becomes a bare address. When the name and the
                                // address are equal, only the address is kept.
                                string[] parts = System.Text.RegularExpressions.Regex.Split(entry, "<");
                                string displayName = "";
                                string address = "";
                                if (parts.Length == 1)
                                {
                                    mainPart.To.Add(new MailboxAddress(entry));
                                }
                                else
                                {
                                    if (parts.Length > 1)
                                    {
                                        displayName = parts[0];
                                        address = parts[1].Replace(">", "");
                                    }
                                    if (displayName == address)
                                    {
                                        mainPart.To.Add(new MailboxAddress(displayName));
                                    }
                                    else
                                    {
                                        mainPart.To.Add(new MailboxAddress(displayName, address));
                                    }
                                }
                            }
                        }
                    }
                    catch { }
                }
                // A null sender passes this test, throws at Trim, and is caught by the inner
                // catch, so the file is still written without a From field.
                if (sender != "")
                {
                    try
                    {
                        mainPart.From = new AddressList();
                        sender = sender.Trim();
                        string[] entries = System.Text.RegularExpressions.Regex.Split(sender, ";");
                        foreach (string entry in entries)
                        {

                            if (entry != "")
                            {
                                string[] parts = System.Text.RegularExpressions.Regex.Split(entry, "<");
                                if (parts.Length == 1)
                                {
                                    mainPart.From.Add(new MailboxAddress(entry));
                                }
                                else
                                {
                                    string displayName = "";
                                    string address = "";
                                    if (parts.Length > 1)
                                    {
                                        displayName = parts[0];
                                        address = parts[1].Replace(">", "");
                                    }
                                    if (displayName == address)
                                    {
                                        mainPart.From.Add(new MailboxAddress(displayName));
                                    }
                                    else
                                    {
                                        mainPart.From.Add(new MailboxAddress(displayName, address));
                                    }
                                }
                            }
                        }
                    }
                    catch { }
                }

                if (Ccs != "")
                {
                    try
                    {
                        mainPart.Cc = new AddressList();
                        Ccs = Ccs.Trim();
                        string[] entries = System.Text.RegularExpressions.Regex.Split(Ccs, ";");
                        foreach (string entry in entries)
                        {

                            if (entry != "")
                            {
                                string[] parts = System.Text.RegularExpressions.Regex.Split(entry, "<");
                                if (parts.Length == 1)
                                {
                                    mainPart.Cc.Add(new MailboxAddress(entry));
                                }
                                else
                                {
                                    string displayName = "";
                                    string address = "";
                                    if (parts.Length > 1)
                                    {
                                        displayName = parts[0];
                                        address = parts[1].Replace(">", "");
                                    }
                                    if (displayName == address)
                                    {
                                        mainPart.Cc.Add(new MailboxAddress(displayName));
                                    }
                                    else
                                    {
                                        mainPart.Cc.Add(new MailboxAddress(displayName, address));
                                    }
                                }
                            }
                        }
                    }
                    catch { }
                }
                if (Bccs != "")
                {
                    try
                    {
                        mainPart.Bcc = new AddressList();
                        Bccs = Bccs.Trim();
                        string[] entries = System.Text.RegularExpressions.Regex.Split(Bccs, ";");
                        foreach (string entry in entries)
                        {

                            if (entry != "")
                            {
                                string[] parts = System.Text.RegularExpressions.Regex.Split(entry, "<");
                                if (parts.Length == 1)
                                {
                                    mainPart.Bcc.Add(new MailboxAddress(entry));
                                }
                                else
                                {
                                    string displayName = "";
                                    string address = "";
                                    if (parts.Length > 1)
                                    {
                                        displayName = parts[0];
                                        address = parts[1].Replace(">", "");
                                    }
                                    if (displayName == address)
                                    {
                                        mainPart.Bcc.Add(new MailboxAddress(displayName));
                                    }
                                    else
                                    {
                                        mainPart.Bcc.Add(new MailboxAddress(displayName, address));
                                    }
                                }
                            }
                        }
                    }
                    catch { }
                }
                // DateTime.Parse uses the current culture, the same one that produced
                // DeliveryTime.ToString() in LoadData. If parsing fails, Date is simply left
                // unset.
                if (deliverydate != null && deliverydate != "")
                {
                    try
                    {
                        mainPart.Date = DateTime.Parse(deliverydate);
                    }
                    catch { }
                }

                //message subject
                if (subject != null)
                {
                    mainPart.Subject = subject;
                }

                //message body

                {
                    try
                    {
                        // The root is multipart/mixed. Its children are added in order, every
                        // attachment part first and the body part last.
                        mainPart.ContentType = MediaType_enum.Multipart_mixed;
                        if (attachments != "")
                        {
                            string[] atts = System.Text.RegularExpressions.Regex.Split(attachments, @";");
                            foreach (string att in atts)
                            {
                                if (att != "")
                                {
                                    attFileName = System.IO.Path.GetFileName(att);
                                    MimeEntity attachmentEntity = mainPart.ChildEntities.Add();
                                    attachmentEntity.ContentType = MediaType_enum.Application_octet_stream;
                                    attachmentEntity.ContentDisposition = ContentDisposition_enum.Attachment;
                                    attachmentEntity.ContentTransferEncoding = ContentTransferEncoding_enum.Base64;
                                    attachmentEntity.ContentDisposition_FileName = attFileName;
                                    // DataFromFile reads the file content at this point, so the
                                    // temp attachment file must still exist when CreateEmlFile
                                    // runs.
                                    attachmentEntity.DataFromFile(att);
                                }
                            }
                        }
                    }
                    catch { }
                    {
                        try
                        {
                            // A BodyMIMEtype other than the three handled here leaves this part
                            // without content. LoadData only ever passes one of those three.
                            MimeEntity bodyEntity = mainPart.ChildEntities.Add();
                            if (BodyMIMEtype == "text/plain")
                            {
                                bodyEntity.ContentType = MediaType_enum.Text_plain;
                                bodyEntity.ContentTransferEncoding = ContentTransferEncoding_enum.QuotedPrintable;
                                bodyEntity.ContentDisposition = ContentDisposition_enum.Inline;
                                bodyEntity.DataText = body;
                            }
                            else if (BodyMIMEtype == "text/html")
                            {
                                bodyEntity.ContentType = MediaType_enum.Text_html;
                                bodyEntity.ContentTransferEncoding = ContentTransferEncoding_enum.QuotedPrintable;
                                bodyEntity.ContentDisposition = ContentDisposition_enum.Inline;
                                bodyEntity.DataText = body;
                            }
                            else if (BodyMIMEtype == "text/rtf")
                            {
                                bodyEntity.ContentType = MediaType_enum.Text_rtf;
                                bodyEntity.ContentTransferEncoding = ContentTransferEncoding_enum.QuotedPrintable;
                                bodyEntity.ContentDisposition = ContentDisposition_enum.Inline;
                                bodyEntity.DataText = body;
                            }
                        }
                        catch { }
                        // The write sits inside the outer try, so a failed write makes the method
                        // return "" instead of the file name.
                        message.ToFile(emlFilename);

                    }
                }
            }
            catch { emlFilename = ""; }
            return emlFilename;
        }

        /// <summary>
        /// Reads the file one char at a time with UTF-8 detection and drops NUL characters; an
        /// empty file gives an empty string.
        /// </summary>
        private static string ReadFileText(string path)
        {
            StreamReader streamReader;
            string returnStr = "";
            char charRead;

            streamReader = new StreamReader(path, System.Text.Encoding.UTF8, true);
            while (!streamReader.EndOfStream)
            {
                charRead = (char)streamReader.Read();
                if (charRead != '\0')
                {
                    returnStr = returnStr + charRead;
                }
            }

            streamReader.Close();
            streamReader.Dispose();
            return returnStr;
        }

        /// <summary>
        /// Turns HTML into rough plain text using string and regex replaces only. Whitespace is
        /// flattened, head tags and script and style blocks are removed, and li, br, p and div tags
        /// become line-break markers before the final pass. A null source throws at the first
        /// Replace.
        /// </summary>
        public static string ConvertHtmlToText(string source)
        {
            // CR and LF become spaces first. Because of this, the '.' in the later script and
            // style patterns can match across what were separate lines.
            string result = source.Replace("\r", " ");            
                        
            result = result.Replace("\n", " ");            

            result = result.Replace("\t", string.Empty);

            // Runs of spaces collapse to one, so "a   b" becomes "a b" before any tag matching.
            result = Regex.Replace(
                            result,
                            @"( )+",
                            " ");
            
            // Only the head tags themselves are removed here; the text between them stays.
            result = Regex.Replace(result,
               @"<( )*head([^>])*>",
              "",
              RegexOptions.IgnoreCase);

            result = Regex.Replace(result,
             @"(<( )*(/)( )*head( )*>)",
             "",
             RegexOptions.IgnoreCase);

            // The non-greedy match removes each script element, content included, up to its first
            // closing tag. Tags left unmatched are normalised by the next two replaces.
            result = Regex.Replace(result,
                    @"(<script(.*?)>)(.*?)(</script>)",
                    String.Empty,
                    RegexOptions.IgnoreCase);


            result = Regex.Replace(result,
           @"(<( )*script([^>])*>)",
          "<script>",
          RegexOptions.IgnoreCase);

            result = Regex.Replace(result,
             @"(<( )*(/)( )*script( )*>)",
             "</script>",
             RegexOptions.IgnoreCase);
            

            result = Regex.Replace(result,
                    @"(<style(.*?)>)(.*?)(</style>)",
                    String.Empty,
                    RegexOptions.IgnoreCase);


            result = Regex.Replace(result,
           @"(<( )*style([^>])*>)",
          "<style>",
          RegexOptions.IgnoreCase);

            result = Regex.Replace(result,
             @"(<( )*(/)( )*style( )*>)",
             "</style>",
             RegexOptions.IgnoreCase);

            result = Regex.Replace(result,
           @"(<( )*(/)( )*li( )*>)",
            "</li>",
            RegexOptions.IgnoreCase);

            result = Regex.Replace(result,
                 @"(<( )*li( )*>)",
                "<li>",
                RegexOptions.IgnoreCase);

            result = Regex.Replace(result,
                @"(<( )*li( )*value([^>]*)>)",
                "<li>",
                RegexOptions.IgnoreCase);

            // Each br tag becomes "\r", which the final loop turns into a space.
            result = Regex.Replace(result,
             @"(<( )*br( )*>|\n)",
            "\r",
            RegexOptions.IgnoreCase);

            result = Regex.Replace(result,
             @"(<( )*|<)",
            "<",
            RegexOptions.IgnoreCase);

            result = Regex.Replace(result,
              @"(>)( ) *|</( )*",
              "></",
              RegexOptions.IgnoreCase);

            // A closing p tag becomes two "\r" markers and a closing div becomes one. The opening
            // tags of both are removed along with their attributes.
            result = Regex.Replace(result,
                 @"(<( )*(/)( )*p( )*>)",
                "\r\r",
                RegexOptions.IgnoreCase);

            result = Regex.Replace(result,
                 @"(<( )*p( )*([^>]*)>)",
                "",
                RegexOptions.IgnoreCase);

            result = Regex.Replace(result,
           @"(<( )*(/)( )*div( )*([^>]*)>)",
            "\r",
            RegexOptions.IgnoreCase);

            result = Regex.Replace(result,
                 @"(<( )*div( )*([^>]*)>)",
                "",
                RegexOptions.IgnoreCase);

            // Each pass grows strOpt by "\r" and strTerm by "\t"; the first pass looks for one of
            // each.
            string strOpt = "\r";
            string strTerm = "\t";
            // The bound re-reads result.Length on every pass. Because the first pass has already
            // replaced every single "\r", the later passes with longer runs find nothing to
            // replace.
            for (int i = 0; i < result.Length; i++)
            {
                result = result.Replace(strOpt, " ");
                result = result.Replace(strTerm, Environment.NewLine);

                strOpt = strOpt + "\r";
                strTerm = strTerm + "\t";
            }
            return result;
        }

        /// <summary>
        /// Keeps only ASCII letters, digits, dots and underscores, so "Re: Q4 report.pdf" becomes
        /// "ReQ4report.pdf". A null str throws.
        /// </summary>
        public string RemoveSpecialCharacters(string str)
        {
            return Regex.Replace(str, @"[^0-9a-zA-Z\._]", "", RegexOptions.Compiled);
        }

        /// <summary>
        /// Convert.FromBase64String throws FormatException for text that is not valid Base64.
        /// Decoded bytes that are not valid UTF-8 turn into replacement characters.
        /// </summary>
        private string DecodeBase64(string Base64E)
        {
            byte[] toDecodeByte = Convert.FromBase64String(Base64E);
            return System.Text.Encoding.UTF8.GetString(toDecodeByte);
        }
        /// <summary>
        /// Returns "" for null. Otherwise the input must be an object[] with a first element that
        /// is not null; anything else throws an invalid-cast, index or null-reference exception.
        /// </summary>
        private static string GetFirstValue(object input)
        {
            if (input == null)
            {
                return "";
            }
            return ((object[])input)[0].ToString();
        }
        /// <summary>
        /// A depth-first search that returns the first node whose FullPath equals path, checking
        /// each node before its children. FullPath is joined with the TreeView's PathSeparator, so
        /// path must use that same separator.
        /// </summary>
        public TreeNode GetNodeFromPath(TreeNodeCollection nodes, string path)
        {
            TreeNode result = null;
            foreach (TreeNode n in nodes)
            {
                if (n.FullPath == path) return n;
                if (n.Nodes.Count > 0)
                    result = GetNodeFromPath(n.Nodes, path);
                if (result != null) return result;
            }
            return null;
        }
        /// <summary>
        /// Returns 0 for a null string instead of throwing, which lets the path-length checks in
        /// LoadData proceed.
        /// </summary>
        private int GetLength(string str)
        {
            int length = 0;
            try
            {
                length = str.Length;
            }
            catch { }
            return length;
        }

        #endregion
        #endregion
        #region Events

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog folderdia = new FolderBrowserDialog();
            if (folderdia.ShowDialog() == DialogResult.OK)
            {
                desti_text = folderdia.SelectedPath;
                // DateTime.Now.ToString() depends on the culture. Slashes, colons and backslashes
                // are removed, spaces become underscores, and every '0' becomes '_'; a time of
                // 10:05:09 ends up as 1__5_9. This gives each Browse its own subfolder under the
                // chosen directory.
                string dt = DateTime.Now.ToString();
                dt = dt.Replace(@"/", "");
                dt = dt.Replace(@":", "");
                dt = dt.Replace(@"\", "");
                dt = dt.Replace(@" ", "_");
                dt = dt.Replace(@"0", "_");
                // The stored path ends in a backslash, so later paths built by adding another "\"
                // contain a doubled separator.
                desti_text = desti_text + @"\" + dt + @"\";
                Directory.CreateDirectory(desti_text);
                txtDestination.Text = desti_text;
            }
            // The dialog is disposed whether or not the user picked a folder.
            folderdia.Dispose();
        }
        /// <summary>
        /// Builds desti_text plus DestinationStoreName plus ".pst". If that file exists, it appends
        /// the current date-time text with colons, slashes, backslashes and spaces removed. The new
        /// name is not checked again.
        /// </summary>
        public string getPSTPath(string SelectedFolder)
        {
            string destNamepath = desti_text + @"\" + DestinationStoreName + @".pst";
            if (File.Exists(destNamepath))
            {
                {
                    string duplicatename = DateTime.Now.ToString();
                    duplicatename = duplicatename.Replace(@":", "");
                    duplicatename = duplicatename.Replace(@"\", "");
                    duplicatename = duplicatename.Replace(@"/", "");
                    duplicatename = duplicatename.Replace(@" ", "");
                    destNamepath = desti_text + @"\" + DestinationStoreName + duplicatename + ".pst";
                }
            }
            return destNamepath;
        }

        /// <summary>
        /// Each format handler only records a string, which LoadData reads when the worker runs.
        /// </summary>
        private void rbPST_CheckedChanged(object sender, EventArgs e)
        {
            exportFormat = "Export as PST";
        }

        private void rbEMLX_CheckedChanged(object sender, EventArgs e)
        {
            exportFormat = "Export as EMLX";
        }

        private void rbHTML_CheckedChanged(object sender, EventArgs e)
        {
            exportFormat = "Export as HTML";
        }

        private void rbPDF_CheckedChanged(object sender, EventArgs e)
        {
            exportFormat = "Export as PDF";
        }

        private void rbText_CheckedChanged(object sender, EventArgs e)
        {
            exportFormat = "Export as TextFile";
        }

        /// <summary>
        /// On Yes, sets cancelRequested and closes the form, which also raises
        /// RightExportItems_FormClosing. On No, nothing changes.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Are you sure want to close this window ?", "Contoso PST / OST Converter for 2016", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                cancelRequested = 1;
                try
                {
                    // thread is never assigned in this class, so this access throws and the catch
                    // swallows it; closing does not stop the BackgroundWorker.
                    if (thread.ThreadState == ThreadState.Running && thread != null)
                    {
                        thread.Abort();
                        starter = null;
                    }
                }
                catch { }
                this.Close();
            }
        }
        /// <summary>
        /// Repeats the guarded abort from btnClose_Click. Any exception is swallowed and e.Cancel
        /// is never set, so closing always goes ahead.
        /// </summary>
        private void RightExportItems_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                if (thread.ThreadState == ThreadState.Running && thread != null)
                {
                    thread.Abort();
                    starter = null;
                }
            }
            catch { }
        }

        /// <summary>
        /// Lists every position from 0 to Count-1. The handler runs on every CheckedChanged,
        /// whether the button became checked or unchecked.
        /// </summary>
        private void rbAllItems_CheckedChanged(object sender, EventArgs e)
        {
            List<int> indices = new List<int>();
            int index = 0;
            foreach (MapiMessage message in tempMessageList)
            {
                indices.Add(index);
                index++;
            }
            ExportItemIndex = indices;
        }

        /// <summary>
        /// SelectedIndices are positions in the list view, and they are used directly as positions
        /// in tempMessageList. They match only when the view lists tempMessageList in the same
        /// order.
        /// </summary>
        private void rbSelectedItems_CheckedChanged(object sender, EventArgs e)
        {
            List<int> indices = new List<int>();
            foreach (int index in this.objectListView1.SelectedIndices)
            {
                indices.Add(index);
            }
            ExportItemIndex = indices;
        }
        /// <summary>
        /// Needed because the designer checks rbAllItems before attaching its handler, so no
        /// CheckedChanged fires at startup to build the default "all items" list.
        /// </summary>
        private void RightExportItems_Load(object sender, EventArgs e)
        {
            List<int> indices = new List<int>();
            int index = 0;
            foreach (MapiMessage message in tempMessageList)
            {
                indices.Add(index);
                index++;
            }
            ExportItemIndex = indices;
        }

        /// <summary>
        /// The designer hides this button. Each checked object must be a clsMessageHeader, since
        /// the foreach cast throws for any other type, and its no value is used as the position in
        /// tempMessageList.
        /// </summary>
        private void rbCheckedItems_CheckedChanged(object sender, EventArgs e)
        {
            List<int> indices = new List<int>();
            foreach (clsMessageHeader item in this.objectListView1.CheckedObjects)
            {
                indices.Add(item.no);
            }
            ExportItemIndex = indices;
        }
        #endregion

        #region Designer

        /// <summary>
        /// Designer container for components, released in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.RadioButton rbPST;
        private System.Windows.Forms.RadioButton rbEML;
        private System.Windows.Forms.RadioButton rbPDF;
        private System.Windows.Forms.TextBox txtDestination;
        private System.Windows.Forms.GroupBox grpFormat;
        private System.Windows.Forms.GroupBox grpDestination;
        private System.Windows.Forms.LinkLabel lnkDestination;
        private System.Windows.Forms.Button btnBrowse;
        private System.Windows.Forms.Button btnExport;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.LinkLabel lnkStatus;
        private System.Windows.Forms.ProgressBar progressBar;
        private System.Windows.Forms.Label lblStatus;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog;
        private System.Windows.Forms.LinkLabel lnkCurrentItem;
        private System.Windows.Forms.LinkLabel lnkFormat;
        private System.Windows.Forms.RadioButton rbText;
        private System.Windows.Forms.RadioButton rbHTML;
        private System.Windows.Forms.RadioButton rbEMLX;
        private System.Windows.Forms.GroupBox grpItems;
        private System.Windows.Forms.RadioButton rbAllItems;
        private System.Windows.Forms.RadioButton rbSelectedItems;
        private System.Windows.Forms.RadioButton rbCheckedItems;
        private System.Windows.Forms.Panel pnlLoading;
        private MRG.Controls.UI.LoadingCircle loadingCircle;
        private System.Windows.Forms.Label lblLoading;

        /// <summary>
        /// Releases designer components only; the PST store is closed through ReleaseStore, not
        /// here.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and lays out the controls and wires the event handlers. rbPST and rbAllItems are
        /// checked before their handlers are attached. rbCheckedItems is hidden, and pnlLoading
        /// stays hidden until LoadData shows it.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RightExportItems));
            this.rbPST = new System.Windows.Forms.RadioButton();
            this.rbEML = new System.Windows.Forms.RadioButton();
            this.rbPDF = new System.Windows.Forms.RadioButton();
            this.txtDestination = new System.Windows.Forms.TextBox();
            this.grpFormat = new System.Windows.Forms.GroupBox();
            this.rbText = new System.Windows.Forms.RadioButton();
            this.rbHTML = new System.Windows.Forms.RadioButton();
            this.rbEMLX = new System.Windows.Forms.RadioButton();
            this.grpDestination = new System.Windows.Forms.GroupBox();
            this.btnBrowse = new System.Windows.Forms.Button();
            this.lnkDestination = new System.Windows.Forms.LinkLabel();
            this.lnkStatus = new System.Windows.Forms.LinkLabel();
            this.progressBar = new System.Windows.Forms.ProgressBar();
            this.lblStatus = new System.Windows.Forms.Label();
            this.folderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
            this.lnkCurrentItem = new System.Windows.Forms.LinkLabel();
            this.lnkFormat = new System.Windows.Forms.LinkLabel();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnExport = new System.Windows.Forms.Button();
            this.grpItems = new System.Windows.Forms.GroupBox();
            this.rbCheckedItems = new System.Windows.Forms.RadioButton();
            this.rbAllItems = new System.Windows.Forms.RadioButton();
            this.rbSelectedItems = new System.Windows.Forms.RadioButton();
            this.pnlLoading = new System.Windows.Forms.Panel();
            this.loadingCircle = new MRG.Controls.UI.LoadingCircle();
            this.lblLoading = new System.Windows.Forms.Label();
            this.grpFormat.SuspendLayout();
            this.grpDestination.SuspendLayout();
            this.grpItems.SuspendLayout();
            this.pnlLoading.SuspendLayout();
            this.SuspendLayout();
            // 
            // rbPST
            // 
            this.rbPST.AutoSize = true;
            this.rbPST.Checked = true;
            this.rbPST.Location = new System.Drawing.Point(16, 25);
            this.rbPST.Name = "rbPST";
            this.rbPST.Size = new System.Drawing.Size(86, 17);
            this.rbPST.TabIndex = 0;
            this.rbPST.TabStop = true;
            this.rbPST.Text = "PST";
            this.rbPST.UseVisualStyleBackColor = true;
            this.rbPST.CheckedChanged += new System.EventHandler(this.rbPST_CheckedChanged);
            // 
            // rbEML
            // 
            this.rbEML.AutoSize = true;
            this.rbEML.Location = new System.Drawing.Point(339, 25);
            this.rbEML.Name = "rbEML";
            this.rbEML.Size = new System.Drawing.Size(87, 17);
            this.rbEML.TabIndex = 2;
            this.rbEML.Text = "EML";
            this.rbEML.UseVisualStyleBackColor = true;
            this.rbEML.CheckedChanged += new System.EventHandler(this.rbEML_CheckedChanged);
            // 
            // rbPDF
            // 
            this.rbPDF.AutoSize = true;
            this.rbPDF.Location = new System.Drawing.Point(188, 25);
            this.rbPDF.Name = "rbPDF";
            this.rbPDF.Size = new System.Drawing.Size(89, 17);
            this.rbPDF.TabIndex = 3;
            this.rbPDF.Text = "PDF";
            this.rbPDF.UseVisualStyleBackColor = true;
            this.rbPDF.CheckedChanged += new System.EventHandler(this.rbPDF_CheckedChanged);
            // 
            // txtDestination
            // 
            this.txtDestination.Enabled = false;
            this.txtDestination.Location = new System.Drawing.Point(10, 14);
            this.txtDestination.Multiline = true;
            this.txtDestination.Name = "txtDestination";
            this.txtDestination.Size = new System.Drawing.Size(373, 27);
            this.txtDestination.TabIndex = 5;
            // 
            // grpFormat
            // 
            this.grpFormat.Controls.Add(this.rbText);
            this.grpFormat.Controls.Add(this.rbHTML);
            this.grpFormat.Controls.Add(this.rbEMLX);
            this.grpFormat.Controls.Add(this.rbPST);
            this.grpFormat.Controls.Add(this.rbEML);
            this.grpFormat.Controls.Add(this.rbPDF);
            this.grpFormat.Location = new System.Drawing.Point(3, 149);
            this.grpFormat.Name = "grpFormat";
            this.grpFormat.Size = new System.Drawing.Size(470, 84);
            this.grpFormat.TabIndex = 7;
            this.grpFormat.TabStop = false;
            // 
            // rbText
            // 
            this.rbText.AutoSize = true;
            this.rbText.Location = new System.Drawing.Point(339, 57);
            this.rbText.Name = "rbText";
            this.rbText.Size = new System.Drawing.Size(95, 17);
            this.rbText.TabIndex = 6;
            this.rbText.Text = "Text File";
            this.rbText.UseVisualStyleBackColor = true;
            this.rbText.CheckedChanged += new System.EventHandler(this.rbText_CheckedChanged);
            // 
            // rbHTML
            // 
            this.rbHTML.AutoSize = true;
            this.rbHTML.Location = new System.Drawing.Point(188, 57);
            this.rbHTML.Name = "rbHTML";
            this.rbHTML.Size = new System.Drawing.Size(96, 17);
            this.rbHTML.TabIndex = 5;
            this.rbHTML.Text = "HTML";
            this.rbHTML.UseVisualStyleBackColor = true;
            this.rbHTML.CheckedChanged += new System.EventHandler(this.rbHTML_CheckedChanged);
            // 
            // rbEMLX
            // 
            this.rbEMLX.AutoSize = true;
            this.rbEMLX.Location = new System.Drawing.Point(16, 57);
            this.rbEMLX.Name = "rbEMLX";
            this.rbEMLX.Size = new System.Drawing.Size(94, 17);
            this.rbEMLX.TabIndex = 4;
            this.rbEMLX.Text = "EMLX";
            this.rbEMLX.UseVisualStyleBackColor = true;
            this.rbEMLX.CheckedChanged += new System.EventHandler(this.rbEMLX_CheckedChanged);
            // 
            // grpDestination
            // 
            this.grpDestination.Controls.Add(this.btnBrowse);
            this.grpDestination.Controls.Add(this.txtDestination);
            this.grpDestination.Location = new System.Drawing.Point(3, 26);
            this.grpDestination.Name = "grpDestination";
            this.grpDestination.Size = new System.Drawing.Size(470, 48);
            this.grpDestination.TabIndex = 12;
            this.grpDestination.TabStop = false;
            // 
            // btnBrowse
            // 
            this.btnBrowse.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnBrowse.Location = new System.Drawing.Point(389, 14);
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.Size = new System.Drawing.Size(75, 27);
            this.btnBrowse.TabIndex = 6;
            this.btnBrowse.Text = "Browse";
            this.btnBrowse.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnBrowse.UseVisualStyleBackColor = true;
            this.btnBrowse.Click += new System.EventHandler(this.btnBrowse_Click);
            // 
            // lnkDestination
            // 
            this.lnkDestination.AutoSize = true;
            this.lnkDestination.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.lnkDestination.Location = new System.Drawing.Point(11, 12);
            this.lnkDestination.Name = "lnkDestination";
            this.lnkDestination.Size = new System.Drawing.Size(91, 13);
            this.lnkDestination.TabIndex = 13;
            this.lnkDestination.TabStop = true;
            this.lnkDestination.Text = "Destination Path";
            // 
            // lnkStatus
            // 
            this.lnkStatus.AutoSize = true;
            this.lnkStatus.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.lnkStatus.Location = new System.Drawing.Point(9, 263);
            this.lnkStatus.Name = "lnkStatus";
            this.lnkStatus.Size = new System.Drawing.Size(40, 13);
            this.lnkStatus.TabIndex = 16;
            this.lnkStatus.TabStop = true;
            this.lnkStatus.Text = "Status";
            // 
            // progressBar
            // 
            this.progressBar.Location = new System.Drawing.Point(3, 390);
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new System.Drawing.Size(470, 18);
            this.progressBar.TabIndex = 17;
            // 
            // lblStatus
            // 
            this.lblStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblStatus.Location = new System.Drawing.Point(9, 342);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(458, 35);
            this.lblStatus.TabIndex = 18;
            // 
            // lnkCurrentItem
            // 
            this.lnkCurrentItem.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.lnkCurrentItem.Location = new System.Drawing.Point(9, 303);
            this.lnkCurrentItem.Name = "lnkCurrentItem";
            this.lnkCurrentItem.Size = new System.Drawing.Size(457, 23);
            this.lnkCurrentItem.TabIndex = 19;
            this.lnkCurrentItem.TabStop = true;
            this.lnkCurrentItem.Text = "Ready";
            // 
            // lnkFormat
            // 
            this.lnkFormat.AutoSize = true;
            this.lnkFormat.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.lnkFormat.Location = new System.Drawing.Point(12, 137);
            this.lnkFormat.Name = "lnkFormat";
            this.lnkFormat.Size = new System.Drawing.Size(82, 13);
            this.lnkFormat.TabIndex = 20;
            this.lnkFormat.TabStop = true;
            this.lnkFormat.Text = "Export Format";
            // 
            // btnClose
            // 
            this.btnClose.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnClose.Location = new System.Drawing.Point(252, 424);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(85, 32);
            this.btnClose.TabIndex = 15;
            this.btnClose.Text = "Close";
            this.btnClose.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnExport
            // 
            this.btnExport.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnExport.Location = new System.Drawing.Point(138, 424);
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new System.Drawing.Size(106, 32);
            this.btnExport.TabIndex = 14;
            this.btnExport.Text = "Export";
            this.btnExport.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnExport.UseVisualStyleBackColor = true;
            this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
            // 
            // grpItems
            // 
            this.grpItems.Controls.Add(this.rbCheckedItems);
            this.grpItems.Controls.Add(this.rbAllItems);
            this.grpItems.Controls.Add(this.rbSelectedItems);
            this.grpItems.Location = new System.Drawing.Point(3, 80);
            this.grpItems.Name = "grpItems";
            this.grpItems.Size = new System.Drawing.Size(470, 54);
            this.grpItems.TabIndex = 21;
            this.grpItems.TabStop = false;
            this.grpItems.Text = "Items to Export";
            // 
            // rbCheckedItems
            // 
            this.rbCheckedItems.AutoSize = true;
            this.rbCheckedItems.Location = new System.Drawing.Point(334, 22);
            this.rbCheckedItems.Name = "rbCheckedItems";
            this.rbCheckedItems.Size = new System.Drawing.Size(129, 17);
            this.rbCheckedItems.TabIndex = 2;
            this.rbCheckedItems.TabStop = true;
            this.rbCheckedItems.Text = "Checked Item(s)";
            this.rbCheckedItems.UseVisualStyleBackColor = true;
            this.rbCheckedItems.Visible = false;
            this.rbCheckedItems.CheckedChanged += new System.EventHandler(this.rbCheckedItems_CheckedChanged);
            // 
            // rbAllItems
            // 
            this.rbAllItems.AutoSize = true;
            this.rbAllItems.Checked = true;
            this.rbAllItems.Location = new System.Drawing.Point(25, 22);
            this.rbAllItems.Name = "rbAllItems";
            this.rbAllItems.Size = new System.Drawing.Size(134, 17);
            this.rbAllItems.TabIndex = 1;
            this.rbAllItems.TabStop = true;
            this.rbAllItems.Text = "All Item(s)";
            this.rbAllItems.UseVisualStyleBackColor = true;
            this.rbAllItems.CheckedChanged += new System.EventHandler(this.rbAllItems_CheckedChanged);
            // 
            // rbSelectedItems
            // 
            this.rbSelectedItems.AutoSize = true;
            this.rbSelectedItems.Location = new System.Drawing.Point(170, 22);
            this.rbSelectedItems.Name = "rbSelectedItems";
            this.rbSelectedItems.Size = new System.Drawing.Size(146, 17);
            this.rbSelectedItems.TabIndex = 0;
            this.rbSelectedItems.Text = "Selected Item(s)";
            this.rbSelectedItems.UseVisualStyleBackColor = true;
            this.rbSelectedItems.CheckedChanged += new System.EventHandler(this.rbSelectedItems_CheckedChanged);
            // 
            // pnlLoading
            // 
            this.pnlLoading.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlLoading.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlLoading.Controls.Add(this.loadingCircle);
            this.pnlLoading.Controls.Add(this.lblLoading);
            this.pnlLoading.Location = new System.Drawing.Point(253, 263);
            this.pnlLoading.Name = "pnlLoading";
            this.pnlLoading.Size = new System.Drawing.Size(214, 31);
            this.pnlLoading.TabIndex = 22;
            this.pnlLoading.Visible = false;
            // 
            // loadingCircle
            // 
            this.loadingCircle.Active = false;
            this.loadingCircle.BackColor = System.Drawing.Color.Transparent;
            this.loadingCircle.Color = System.Drawing.Color.DarkGray;
            this.loadingCircle.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.loadingCircle.InnerCircleRadius = 5;
            this.loadingCircle.Location = new System.Drawing.Point(0, 3);
            this.loadingCircle.Name = "loadingCircle";
            this.loadingCircle.NumberSpoke = 12;
            this.loadingCircle.OuterCircleRadius = 11;
            this.loadingCircle.RotationSpeed = 80;
            this.loadingCircle.Size = new System.Drawing.Size(37, 24);
            this.loadingCircle.SpokeThickness = 2;
            this.loadingCircle.StylePreset = MRG.Controls.UI.LoadingCircle.StylePresets.MacOSX;
            this.loadingCircle.TabIndex = 15;
            this.loadingCircle.Text = "loadingCircle";
            // 
            // lblLoading
            // 
            this.lblLoading.AutoSize = true;
            this.lblLoading.Location = new System.Drawing.Point(38, 7);
            this.lblLoading.Name = "lblLoading";
            this.lblLoading.Size = new System.Drawing.Size(171, 13);
            this.lblLoading.TabIndex = 0;
            this.lblLoading.Text = "Please wait...";
            // 
            // RightExportItems
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(243, 243, 243);
            this.ClientSize = new System.Drawing.Size(479, 466);
            this.Controls.Add(this.pnlLoading);
            this.Controls.Add(this.grpItems);
            this.Controls.Add(this.lnkFormat);
            this.Controls.Add(this.lnkCurrentItem);
            this.Controls.Add(this.lblStatus);
            this.Controls.Add(this.progressBar);
            this.Controls.Add(this.lnkStatus);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnExport);
            this.Controls.Add(this.lnkDestination);
            this.Controls.Add(this.grpDestination);
            this.Controls.Add(this.grpFormat);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "RightExportItems";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Export Items";
            this.Load += new System.EventHandler(this.RightExportItems_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.RightExportItems_FormClosing);
            this.grpFormat.ResumeLayout(false);
            this.grpFormat.PerformLayout();
            this.grpDestination.ResumeLayout(false);
            this.grpDestination.PerformLayout();
            this.grpItems.ResumeLayout(false);
            this.grpItems.PerformLayout();
            this.pnlLoading.ResumeLayout(false);
            this.pnlLoading.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
