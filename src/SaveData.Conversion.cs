/*
 * Converts the mailbox store at SourceOSTPath into the output chosen by OutputFormat: one or more
 * PST files, a directory of separate files per folder, or one combined master file per folder.
 * LoadData has the DoWork signature and reaches each control through Invoke when InvokeRequired is
 * true, so it can run on a worker thread while the form stays responsive. Every branch walks
 * FolderList, fetches each selected folder again by entry ID from the newly opened store, extracts
 * its messages one at a time, applies the date filter and a per-folder count limit, and writes
 * them out while updating the status controls. The store is disposed in a finally block; then the
 * controls are unlocked either by the completion block or by the outer catch, and ReleaseStore
 * runs in both cases.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using Aspose.Email;
using Aspose.Email.Calendar;
using Aspose.Email.Mapi;
using Aspose.Email.Storage.Pst;

namespace RaldaZo
{
    public partial class SaveData : System.Windows.Forms.Form
    {

        /// <summary>
        /// Does nothing when SourceOSTPath names no existing file: no control is disabled and no
        /// message is shown. Otherwise it locks the input controls, opens the store, and runs at
        /// most one output branch, chosen by case-sensitive string equality on OutputFormat. A
        /// value that matches none of them converts nothing but still reaches the completion block
        /// and its "Task Completed." message.
        /// </summary>
        public void LoadData(object sender, System.ComponentModel.DoWorkEventArgs doWorkEventArgs)
        {
            if (File.Exists(SourceOSTPath))
            {
                // Any failure that escapes the inner handlers ends the run: the completion block
                // below is skipped, and the catch at the end shows the error and unlocks the
                // buttons.
                try
                {
                    // The starting value of 1 never survives: int.TryParse assigns its out
                    // parameter in both paths below, writing 0 when parsing fails.
                    int pstSize = 1;
                    // InvokeRequired is true when LoadData runs on the worker thread that raised
                    // DoWork. Control.Invoke blocks until the delegate has finished on the UI
                    // thread, so pstSize, which the delegate captures, already holds the parsed
                    // value when the code below reads it.
                    if (btn_Convert.InvokeRequired)
                    {
                        btn_Convert.Invoke((MethodInvoker)delegate
                        {
                            // These controls stay disabled until either the completion block or
                            // the outer catch enables them again, so the tree, the language group
                            // and the buttons cannot be used while the conversion runs.
                            btn_Convert.Enabled = false;
                            btn_Cancel.Enabled = false;
                            lanGroup.Enabled = false;
                            FileOrFolderTreeView.Enabled = false;
                            btn_Another_Folder.Enabled = false;
                            // Empty or non-numeric text gives 0, which turns splitting off.
                            int.TryParse(language.Text, out pstSize);
                            // The loading panel and spinner are switched on here and switched off
                            // again in both exit paths.
                            pnlLoading.Visible = true;
                            loadingCircle1.Active = true;
                        });
                    }
                    else
                    {
                        // On the UI thread the same steps run inline, and pstSize is parsed
                        // directly from language.Text.
                        btn_Convert.Enabled = false;
                        btn_Cancel.Enabled = false;
                        lanGroup.Enabled = false;
                        FileOrFolderTreeView.Enabled = false;
                        btn_Another_Folder.Enabled = false;
                        int.TryParse(language.Text, out pstSize);
                        pnlLoading.Visible = true;
                        loadingCircle1.Active = true;
                    }
                    // The local personalStorage and the field SourceStorage refer to the same
                    // store. Every branch reads through SourceStorage, and the finally block below
                    // disposes the store through the local. If FromFile throws, control goes
                    // straight to the outer catch, and that finally never runs.
                    PersonalStorage personalStorage;
                    SourceStorage = personalStorage = PersonalStorage.FromFile(SourceOSTPath);
                    try
                    {
                        // With splitting enabled, a new target file is started before a folder
                        // whenever the current file has already reached MaxPstSize. The size is
                        // checked once per folder, not per message, so a large folder is written
                        // whole into whichever file it starts in.
                        if (OutputFormat == "PST")
                        {
                            // Clearing Destination_PST_File_Location before the first CreatePST gives each run a
                            // fresh first target file.
                            Destination_PST_File_Location = "";
                            CreatePST(getPSTPath(Destination_Folder_Path), DestinationStoreName);
                            // A FolderList entry supplies only a tree path and an entry ID; the
                            // folder itself is looked up again in the open store below.
                            foreach (var folderList in FolderList)
                            {
                                // Entries for which CheckNodeExists returns false are passed over
                                // without touching the destination.
                                if (CheckNodeExists(folderList.FullPath))
                                {
                                    // A failure anywhere in this folder, including the lookup
                                    // below, lands in the empty catch at the end, which drops the
                                    // rest of the folder and moves on to the next entry.
                                    try
                                    {
                                        FolderInfo folderInfo = SourceStorage.GetFolderById(folderList.folderInfo.EntryId);

                                        // Splitting applies only when chkSplitFile is checked and
                                        // the size text parsed to something other than 0.
                                        if (chkSplitFile.Checked && pstSize != 0)
                                        {
                                            // pstSize counts gigabytes. The 1024L literal makes
                                            // the whole product a long, so an entry of 2 gives 2 ×
                                            // 1024³ = 2,147,483,648 bytes without int overflow. A
                                            // negative entry such as -1 gives a negative
                                            // MaxPstSize, which the next test turns into no split.
                                            MaxPstSize = pstSize * 1024L * 1024 * 1024;
                                            if (MaxPstSize > 0)
                                            {
                                                // The file measured is the one named by
                                                // Destination_PST_File_Location when this folder
                                                // starts. FileInfo.Length throws if that file does
                                                // not exist, and the folder-level catch then skips
                                                // this folder.
                                                var pstFileInfo = new FileInfo(Destination_PST_File_Location);
                                                var pstFileLength = pstFileInfo.Length;
                                                // Example with a 2 GB limit: a target at
                                                // 2,150,000,000 bytes triggers CreatePST before this
                                                // folder is added, while a target at 2,100,000,000
                                                // bytes takes this folder as well, however large the
                                                // folder is.
                                                if (pstFileLength >= MaxPstSize)
                                                    CreatePST(getPSTPath(Destination_Folder_Path), DestinationStoreName);
                                            }
                                        }

                                        // AddFolder gets the folder's full source path and its
                                        // ContainerClass, and then initFolder gets the same path.
                                        // Both run once per folder, after the split check and
                                        // before any of the folder's messages reach
                                        // DestinationFolder.
                                        AddFolder(folderInfo.RetrieveFullPath(), folderInfo.ContainerClass);
                                        initFolder(folderInfo.RetrieveFullPath());
                                        try
                                        {
                                            // The label changes twice: once before GetContents,
                                            // and again after it, once the folder's entry count is
                                            // known.
                                            if (Instruction_Url.InvokeRequired)
                                            {
                                                Instruction_Url.Invoke((MethodInvoker)delegate {
                                                    Instruction_Url.Text = "Reading database...";
                                                });
                                            }
                                            else
                                            {
                                                Instruction_Url.Text = "Reading database...";
                                            }
                                            // GetContents returns the entries of the whole folder.
                                            // Its Count sets the progress range and the total
                                            // shown in the status line.
                                            MessageInfoCollection messageInfoCollection = folderInfo.GetContents();
                                            if (Instruction_Url.InvokeRequired)
                                            {
                                                Instruction_Url.Invoke((MethodInvoker)delegate {
                                                    // Maximum follows this folder's entry count: a
                                                    // folder of 40 entries gives 41.
                                                    conversion_process_bar.Maximum = messageInfoCollection.Count + 1;
                                                    Instruction_Url.Text = "Found (" + folderInfo.RetrieveFullPath() + " ) Having Email";
                                                });
                                            }
                                            else
                                            {
                                                conversion_process_bar.Maximum = messageInfoCollection.Count + 1;
                                                Instruction_Url.Text = "Found (" + folderInfo.RetrieveFullPath() + " ) Having Email";
                                            }
                                            // A folder with no entries skips the loop, but
                                            // AddFolder and initFolder have already run for it, so
                                            // it still appears in the PST.
                                            if (messageInfoCollection.Count > 0)
                                            {
                                                // i restarts at 0 for every folder, so the status
                                                // counter and the count limit both apply per folder.
                                                int i = 0;
                                                // counter is the folder's full entry count, shown as
                                                // the total in the status line. With the count limit
                                                // it can stay well above the last i shown, for
                                                // example "30 Of 120".
                                                int counter = messageInfoCollection.Count;
                                                foreach (MessageInfo messageinfo in messageInfoCollection)
                                                {
                                                    // Unless SoftwareAs is exactly "Enterprise", the
                                                    // loop stops once i passes 29. Here i advances only
                                                    // after a message was extracted without an
                                                    // exception, whether or not the date filter skipped
                                                    // it. So at most 30 messages per folder are
                                                    // considered: date-skipped ones count toward the 30,
                                                    // and failed ones do not.
                                                    if (SoftwareAs != "Enterprise" & i > 29)
                                                    {
                                                        break;
                                                    }
                                                    try
                                                    {
                                                        // An exception from ExtractMessage or AddMessage
                                                        // goes to the empty catch below. That message is
                                                        // dropped, i is not advanced, and the loop continues
                                                        // with the next entry.
                                                        MapiMessage message = SourceStorage.ExtractMessage(messageinfo);
                                                        var skipMessage = false;
                                                        // The date filter is inclusive or exclusive
                                                        // according to IsDateBeween. The picker values are read
                                                        // from the worker thread without Invoke.
                                                        if (chkdate.Checked)
                                                        {
                                                            // Messages outside the range still advance i below,
                                                            // so with the date filter on, a run that is not
                                                            // Enterprise may add fewer than 30 messages from a
                                                            // folder.
                                                            if (IsDateBeween(message.DeliveryTime, dtstart.Value, dtend.Value))
                                                            {
                                                                skipMessage = false;
                                                            }
                                                            else
                                                            {
                                                                skipMessage = true;
                                                            }
                                                        }
                                                        // Only messages that pass the date filter reach
                                                        // DestinationFolder.AddMessage.
                                                        if (!skipMessage)
                                                            DestinationFolder.AddMessage(message);
                                                        i++;
                                                        // Because Invoke waits for the delegate, the
                                                        // delegate sees the current i and message, not later
                                                        // ones. A null Subject leaves the previous status
                                                        // text in place. This branch sets the progress range
                                                        // but not its Value.
                                                        if (lblStatus.InvokeRequired)
                                                        {
                                                            lblStatus.Invoke((MethodInvoker)delegate {
                                                                if (message.Subject != null)
                                                                {
                                                                    lblStatus.Text = "Reading E-mail for Iteration = " + i + " Of " + counter + Environment.NewLine + "Email Sent : " + message.Subject + " ) Having Email";
                                                                }
                                                            });
                                                        }
                                                        else if (message.Subject != null)
                                                        {
                                                            lblStatus.Text = "Reading E-mail for Iteration = " + i + " Of " + counter + Environment.NewLine + "Email Sent : " + message.Subject + " ) Having Email";
                                                        }
                                                    }
                                                    catch
                                                    {
                                                    }
                                                }
                                            }
                                        }
                                        catch (Exception)
                                        {
                                        }
                                    }
                                    catch (Exception)
                                    {
                                    }
                                }
                            }
                        }
                        else if (OutputFormat == "MSG" | OutputFormat == "EML" | OutputFormat == "HTML")
                        {
                            // MSG, EML and HTML share one loop that writes one file per message
                            // into a directory for each folder. The OutputFormat test inside the
                            // loop picks how each message is saved.
                            foreach (var folderList in FolderList)
                            {
                                if (CheckNodeExists(folderList.FullPath))
                                {
                                    try
                                    {
                                        FolderInfo folderInfo = SourceStorage.GetFolderById(folderList.folderInfo.EntryId);
                                        // Each checked folder becomes a directory under the
                                        // destination. The full source path is flattened by
                                        // CleanText into a single name.
                                        var folderPath = Destination_Folder_Path + "\\" + CleanText(folderInfo.RetrieveFullPath());
                                        // CreateDirectory also creates any missing parent
                                        // directories and does not fail when the directory already
                                        // exists, so a second run into the same destination reuses
                                        // it.
                                        System.IO.Directory.CreateDirectory(folderPath);
                                        if (Instruction_Url.InvokeRequired)
                                        {
                                            Instruction_Url.Invoke((MethodInvoker)delegate {
                                                Instruction_Url.Text = "Reading database...";
                                            });
                                        }
                                        else
                                        {
                                            Instruction_Url.Text = "Reading database...";
                                        }
                                        MessageInfoCollection messageInfoCollection = folderInfo.GetContents();

                                        if (Instruction_Url.InvokeRequired)
                                        {
                                            Instruction_Url.Invoke((MethodInvoker)delegate {
                                                conversion_process_bar.Maximum = messageInfoCollection.Count + 1;
                                                Instruction_Url.Text = "Found (" + folderInfo.RetrieveFullPath() + " ) Having Email";
                                            });
                                        }
                                        else
                                        {
                                            conversion_process_bar.Maximum = messageInfoCollection.Count + 1;
                                            Instruction_Url.Text = "Found (" + folderInfo.RetrieveFullPath() + " ) Having Email";
                                        }
                                        // An empty folder still gets its directory, because
                                        // CreateDirectory ran before the count test.
                                        if (messageInfoCollection.Count > 0)
                                        {
                                            int i = 0;
                                            int counter = messageInfoCollection.Count;
                                            foreach (MessageInfo messageinfo in messageInfoCollection)
                                            {
                                                // Each save below has its own catch, so a failed
                                                // save still advances i. Only a failure in
                                                // extraction or in building the file name leaves i
                                                // unchanged and keeps that message from counting
                                                // toward the 30.
                                                if (SoftwareAs != "Enterprise" & i > 29)
                                                {
                                                    break;
                                                }
                                                try
                                                {
                                                    MapiMessage message = SourceStorage.ExtractMessage(messageinfo);
                                                    var skipMessage = false;
                                                    if (chkdate.Checked)
                                                    {
                                                        if (IsDateBeween(message.DeliveryTime, dtstart.Value, dtend.Value))
                                                        {
                                                            skipMessage = false;
                                                        }
                                                        else
                                                        {
                                                            skipMessage = true;
                                                        }
                                                    }
                                                    if (!skipMessage)
                                                    {
                                                        // The file name is the subject with a set of
                                                        // characters removed, followed by the counter. In
                                                        // this branch i is appended before it is
                                                        // incremented, so the first message of a folder is
                                                        // numbered 0. Example: subject "Re: Plan?" with i =
                                                        // 4 becomes "Re Plan4" before the extension. The
                                                        // counter keeps messages with the same subject in
                                                        // one folder from sharing a name.
                                                        var fileName = message.Subject;
                                                        // Null becomes an empty string here, so the Replace
                                                        // chain below cannot throw on a missing subject. A
                                                        // message without a subject is then named by its
                                                        // counter alone.
                                                        if (string.IsNullOrEmpty(fileName))
                                                            fileName = "";
                                                        fileName = fileName.Replace(":", "").Replace(@"\xA0", "").Replace("(", "").Replace(":", "").Replace("\0", "").Replace("\\", "").Replace("/", "").Replace("?", "").Replace("*", "").Replace("<", "");
                                                        // When GetLength of the full path without extension
                                                        // is over 250, only the subject part is shortened,
                                                        // to its first 25 characters. The folder path and
                                                        // the counter stay whole, so a 300-character subject
                                                        // under a short folder path ends up as 25 characters
                                                        // plus the counter.
                                                        if (GetLength(folderPath + "\\" + fileName + i.ToString()) > 250)
                                                            fileName = fileName.Substring(0, Math.Min(25, fileName.Length));
                                                        if (OutputFormat == "EML")
                                                        {
                                                            try
                                                            {
                                                                MapiContact contact = (MapiContact)message.ToMapiMessageItem();
                                                                contact.Save(folderPath + "\\" + fileName + i.ToString() + ".eml", ContactSaveFormat.VCard);
                                                            }
                                                            catch
                                                            {
                                                            }
                                                        }
                                                        else if (OutputFormat == "HTML")
                                                        {
                                                            try
                                                            {
                                                                MapiCalendar calendar = (MapiCalendar)message.ToMapiMessageItem();
                                                                calendar.Save(folderPath + "\\" + fileName + i.ToString() + ".html", AppointmentSaveFormat.Ics);
                                                            }
                                                            catch
                                                            {
                                                            }
                                                        }
                                                        else
                                                        {
                                                            // In this branch any OutputFormat other than EML and
                                                            // HTML means MSG. MapiMessage.Save with a path alone
                                                            // writes the message as an .msg file, and a failed
                                                            // save leaves no file while the loop goes on.
                                                            try
                                                            {
                                                                message.Save(folderPath + "\\" + fileName + i.ToString() + ".msg");
                                                            }
                                                            catch
                                                            {
                                                            }
                                                        }
                                                    }
                                                    i++;
                                                    // Unlike the PST branch, this one also advances the
                                                    // progress bar for each message.
                                                    if (lblStatus.InvokeRequired)
                                                    {
                                                        lblStatus.Invoke((MethodInvoker)delegate {
                                                            // conversion_process_bar.Value is set inside the delegate, so
                                                            // it is set on the UI thread. It never exceeds
                                                            // Maximum, because i ≤ Count.
                                                            conversion_process_bar.Value = i;
                                                            if (message.Subject != null)
                                                            {
                                                                lblStatus.Text = "Reading E-mail for Iteration = " + i + " Of " + counter + Environment.NewLine + "Email Sent : " + message.Subject + " ) Having Email";
                                                            }
                                                        });
                                                    }
                                                    else
                                                    {
                                                        conversion_process_bar.Value = i;
                                                        if (message.Subject != null)
                                                        {
                                                            lblStatus.Text = "Reading E-mail for Iteration = " + i + " Of " + counter + Environment.NewLine + "Email Sent : " + message.Subject + " ) Having Email";
                                                        }
                                                    }
                                                }
                                                catch
                                                {
                                                }
                                            }
                                        }
                                    }
                                    catch
                                    {
                                    }
                                }
                            }
                        }
                        else if (OutputFormat == "XML")
                        {
                            // Writes one file per message into a directory for each folder. Items
                            // are filtered by message class, so only mail-type items are written.
                            foreach (var folderList in FolderList)
                            {
                                if (CheckNodeExists(folderList.FullPath))
                                {
                                    try
                                    {
                                        FolderInfo folderInfo = SourceStorage.GetFolderById(folderList.folderInfo.EntryId);
                                        var folderPath = Destination_Folder_Path + "\\" + CleanText(folderInfo.RetrieveFullPath());
                                        System.IO.Directory.CreateDirectory(folderPath);
                                        if (Instruction_Url.InvokeRequired)
                                        {
                                            Instruction_Url.Invoke((MethodInvoker)delegate {
                                                Instruction_Url.Text = "Reading database...";
                                            });
                                        }
                                        else
                                        {
                                            Instruction_Url.Text = "Reading database...";
                                        }
                                        MessageInfoCollection messageInfoCollection = folderInfo.GetContents();

                                        if (Instruction_Url.InvokeRequired)
                                        {
                                            Instruction_Url.Invoke((MethodInvoker)delegate {
                                                conversion_process_bar.Maximum = messageInfoCollection.Count + 1;
                                                Instruction_Url.Text = "Found (" + folderInfo.RetrieveFullPath() + " ) Having Email";
                                            });
                                        }
                                        else
                                        {
                                            conversion_process_bar.Maximum = messageInfoCollection.Count + 1;
                                            Instruction_Url.Text = "Found (" + folderInfo.RetrieveFullPath() + " ) Having Email";
                                        }
                                        if (messageInfoCollection.Count > 0)
                                        {
                                            int i = 0;
                                            int counter = messageInfoCollection.Count;
                                            foreach (MessageInfo messageinfo in messageInfoCollection)
                                            {
                                                if (SoftwareAs != "Enterprise" & i > 29)
                                                {
                                                    break;
                                                }
                                                try
                                                {
                                                    MapiMessage message = SourceStorage.ExtractMessage(messageinfo);
                                                    // Here i advances right after extraction, before the
                                                    // date and class filters. The first message of a
                                                    // folder is therefore numbered 1, and filtered items
                                                    // still count toward the limit of 30.
                                                    i++;
                                                    var skipMessage = false;
                                                    if (chkdate.Checked)
                                                    {
                                                        if (IsDateBeween(message.DeliveryTime, dtstart.Value, dtend.Value))
                                                        {
                                                            skipMessage = false;
                                                        }
                                                        else
                                                        {
                                                            skipMessage = true;
                                                        }
                                                    }
                                                    // Each test runs on the lower-cased MessageClass.
                                                    // "IPM.Contact" becomes "ipm.contact" and is
                                                    // skipped, while "IPM.Note" becomes "ipm.note",
                                                    // contains none of the five words, and is saved. The
                                                    // single & evaluates every operand, so a null
                                                    // MessageClass throws; the catch then drops the
                                                    // message after i was already counted.
                                                    if (!skipMessage & message.MessageClass.ToLower().Contains("contact") == false & message.MessageClass.ToLower().Contains("calendar") == false & message.MessageClass.ToLower().Contains("notes") == false & message.MessageClass.ToLower().Contains("task") == false & message.MessageClass.ToLower().Contains("journal") == false)
                                                    {
                                                        // Naming follows the MSG branch, except that the
                                                        // counter here starts at 1.
                                                        var fileName = message.Subject;
                                                        if (string.IsNullOrEmpty(fileName))
                                                            fileName = "";
                                                        fileName = fileName.Replace(":", "").Replace(@"\xA0", "").Replace("(", "").Replace(":", "").Replace("\0", "").Replace("\\", "").Replace("/", "").Replace("?", "").Replace("*", "").Replace("<", "");
                                                        if (GetLength(folderPath + "\\" + fileName + i.ToString()) > 250)
                                                            fileName = fileName.Substring(0, Math.Min(25, fileName.Length));
                                                        message.Save(folderPath + "\\" + fileName + i.ToString() + ".html", Aspose.Email.SaveOptions.DefaultEml);
                                                    }
                                                    if (lblStatus.InvokeRequired)
                                                    {
                                                        lblStatus.Invoke((MethodInvoker)delegate {
                                                            conversion_process_bar.Value = i;
                                                            // This branch leaves the status text unchanged for
                                                            // an empty subject as well as for a null one.
                                                            if (!string.IsNullOrEmpty(message.Subject))
                                                            {
                                                                lblStatus.Text = "Reading E-mail for Iteration = " + i + " Of " + counter + Environment.NewLine + "Email Sent : " + message.Subject + " ) Having Email";
                                                            }
                                                        });
                                                    }
                                                    else
                                                    {
                                                        conversion_process_bar.Value = i;
                                                        if (!string.IsNullOrEmpty(message.Subject))
                                                        {
                                                            lblStatus.Text = "Reading E-mail for Iteration = " + i + " Of " + counter + Environment.NewLine + "Email Sent : " + message.Subject + " ) Having Email";
                                                        }
                                                    }
                                                }
                                                catch
                                                {
                                                }
                                            }
                                        }
                                    }
                                    catch
                                    {
                                    }
                                }
                            }
                        }
                        else if (OutputFormat == "HTMLX")
                        {
                            // Builds one master text file per mail folder. Each message is saved
                            // to a temporary .htm file in the folder's directory, read back,
                            // appended to the master under a separator, and then deleted.
                            foreach (var folderList in FolderList)
                            {
                                if (CheckNodeExists(folderList.FullPath))
                                {
                                    try
                                    {
                                        FolderInfo folderInfo = SourceStorage.GetFolderById(folderList.folderInfo.EntryId);
                                        var folderPath = Destination_Folder_Path + "\\" + CleanText(folderInfo.RetrieveFullPath());
                                        // Dots in the folder's own directory name are turned
                                        // into spaces; Destination_Folder_Path keeps its dots.
                                        folderPath = Destination_Folder_Path + folderPath.Substring(Destination_Folder_Path.Length).Replace(".", " ");
                                        System.IO.Directory.CreateDirectory(folderPath);
                                        // Folders whose ContainerClass contains contact, calendar,
                                        // notes, task or journal get a directory but no master
                                        // file and no messages. For example, "IPF.Contact"
                                        // lower-cases to "ipf.contact" and is left out. A null
                                        // ContainerClass throws here, and the folder-level catch
                                        // skips the folder after its directory was created.
                                        if (!folderInfo.ContainerClass.ToLower().Contains("contact") & !folderInfo.ContainerClass.ToLower().Contains("calendar") & !folderInfo.ContainerClass.ToLower().Contains("notes") & !folderInfo.ContainerClass.ToLower().Contains("task") & !folderInfo.ContainerClass.ToLower().Contains("journal"))
                                        {
                                            // The master file is named from DisplayName with
                                            // colons, slashes, backslashes and dots turned into
                                            // spaces: "Sent.Items" gives "Sent Items_HTML_Master"
                                            // followed by TextFileExtention.
                                            var displayName = folderInfo.DisplayName.Replace(":", " ").Replace("\\", " ").Replace("/", " ").Replace(".", " ");
                                            var masterFilePath = folderPath + "\\" + displayName + "_HTML_Master" + TextFileExtention;
                                            // Output_Handle is a shared field that holds the open
                                            // master file for the current folder. new StreamWriter
                                            // overwrites any existing file of that name. Its Close
                                            // comes after the inner try, whose catch takes every
                                            // failure inside it, so the file is closed even when
                                            // reading the folder fails.
                                            Output_Handle = new StreamWriter(masterFilePath);
                                            try
                                            {
                                                if (Instruction_Url.InvokeRequired)
                                                {
                                                    Instruction_Url.Invoke((MethodInvoker)delegate {
                                                        Instruction_Url.Text = "Reading database...";
                                                    });
                                                }
                                                else
                                                {
                                                    Instruction_Url.Text = "Reading database...";
                                                }
                                                MessageInfoCollection messageInfoCollection = folderInfo.GetContents();

                                                if (Instruction_Url.InvokeRequired)
                                                {
                                                    Instruction_Url.Invoke((MethodInvoker)delegate {
                                                        conversion_process_bar.Maximum = messageInfoCollection.Count + 1;
                                                        Instruction_Url.Text = "Found (" + folderInfo.RetrieveFullPath() + " ) Having Email";
                                                    });
                                                }
                                                else
                                                {
                                                    conversion_process_bar.Maximum = messageInfoCollection.Count + 1;
                                                    Instruction_Url.Text = "Found (" + folderInfo.RetrieveFullPath() + " ) Having Email";
                                                }
                                                if (messageInfoCollection.Count > 0)
                                                {
                                                    int i = 0;
                                                    int counter = messageInfoCollection.Count;
                                                    foreach (MessageInfo messageinfo in messageInfoCollection)
                                                    {
                                                        if (SoftwareAs != "Enterprise" & i > 29)
                                                        {
                                                            break;
                                                        }
                                                        try
                                                        {
                                                            MapiMessage message = SourceStorage.ExtractMessage(messageinfo);
                                                            // As in the XML branch, i advances right after
                                                            // extraction, so filtered items count toward the
                                                            // limit and the first message is numbered 1.
                                                            i++;
                                                            var skipMessage = false;
                                                            if (chkdate.Checked)
                                                            {
                                                                if (IsDateBeween(message.DeliveryTime, dtstart.Value, dtend.Value))
                                                                {
                                                                    skipMessage = false;
                                                                }
                                                                else
                                                                {
                                                                    skipMessage = true;
                                                                }
                                                            }
                                                            if (!skipMessage & message.MessageClass.ToLower().Contains("contact") == false & message.MessageClass.ToLower().Contains("calendar") == false & message.MessageClass.ToLower().Contains("notes") == false & message.MessageClass.ToLower().Contains("task") == false & message.MessageClass.ToLower().Contains("journal") == false)
                                                            {
                                                                var fileName = message.Subject;
                                                                if (string.IsNullOrEmpty(fileName))
                                                                    fileName = "";
                                                                fileName = fileName.Replace(":", "").Replace(@"\xA0", "").Replace("(", "").Replace(":", "").Replace("\0", "").Replace("\\", "").Replace("/", "").Replace("?", "").Replace("*", "").Replace("<", "");
                                                                if (GetLength(folderPath + "\\" + fileName + i.ToString()) > 250)
                                                                    fileName = fileName.Substring(0, Math.Min(25, fileName.Length));
                                                                // The message first goes to a temporary .htm file in
                                                                // the folder directory. The block below moves its
                                                                // text into the master file.
                                                                var messageFilePath = folderPath + "\\" + fileName + i.ToString() + ".htm";
                                                                message.Save(messageFilePath, Aspose.Email.SaveOptions.DefaultEml);
                                                                try
                                                                {
                                                                    // For each message the master gets the separator
                                                                    // block, a line break, the full text of the
                                                                    // temporary file and another line break, in the
                                                                    // order the entries are read.
                                                                    if (File.Exists(messageFilePath))
                                                                    {
                                                                        var separator = "=======================================================================================================" + Environment.NewLine + "EMAIL MESSAGE" + Environment.NewLine + "=======================================================================================================" + Environment.NewLine;
                                                                        // The whole temporary file is read into one string
                                                                        // before it is appended, so each message's text is
                                                                        // held in memory once here.
                                                                        StreamReader streamReader = new StreamReader(messageFilePath);
                                                                        var content = streamReader.ReadToEnd();
                                                                        streamReader.Close();
                                                                        Output_Handle.Write(separator);
                                                                        Output_Handle.Write(Environment.NewLine);
                                                                        Output_Handle.Write(content);
                                                                        Output_Handle.Write(Environment.NewLine);
                                                                        // The temporary file is deleted only after its text
                                                                        // has gone to the master. If reading or writing
                                                                        // throws first, the empty catch leaves the temporary
                                                                        // file in the folder directory.
                                                                        File.Delete(messageFilePath);
                                                                    }
                                                                }
                                                                catch
                                                                {
                                                                }
                                                            }
                                                            if (lblStatus.InvokeRequired)
                                                            {
                                                                lblStatus.Invoke((MethodInvoker)delegate {
                                                                    conversion_process_bar.Value = i;
                                                                    if (message.Subject != null)
                                                                    {
                                                                        lblStatus.Text = "Reading E-mail for Iteration = " + i + " Of " + counter + Environment.NewLine + "Email Sent : " + message.Subject + " ) Having Email";
                                                                    }
                                                                });
                                                            }
                                                            else
                                                            {
                                                                conversion_process_bar.Value = i;
                                                                if (message.Subject != null)
                                                                {
                                                                    lblStatus.Text = "Reading E-mail for Iteration = " + i + " Of " + counter + Environment.NewLine + "Email Sent : " + message.Subject + " ) Having Email";
                                                                }
                                                            }
                                                        }
                                                        catch
                                                        {
                                                        }
                                                    }
                                                }
                                            }
                                            catch
                                            {
                                            }
                                            // Closing flushes everything written through
                                            // Output_Handle. The master file is complete only
                                            // after this call.
                                            Output_Handle.Close();
                                        }
                                    }
                                    catch
                                    {
                                    }
                                }
                            }
                        }
                        else if (OutputFormat == "ICS")
                        {
                            // The ICS choice builds a text file per item from its fields and
                            // writes it through SaveMimeMessage.
                            foreach (var folderList in FolderList)
                            {
                                if (CheckNodeExists(folderList.FullPath))
                                {
                                    try
                                    {
                                        FolderInfo folderInfo = SourceStorage.GetFolderById(folderList.folderInfo.EntryId);
                                        var folderPath = Destination_Folder_Path + "\\" + CleanText(folderInfo.RetrieveFullPath());
                                        System.IO.Directory.CreateDirectory(folderPath);
                                        if (Instruction_Url.InvokeRequired)
                                        {
                                            Instruction_Url.Invoke((MethodInvoker)delegate {
                                                Instruction_Url.Text = "Reading database...";
                                            });
                                        }
                                        else
                                        {
                                            Instruction_Url.Text = "Reading database...";
                                        }
                                        MessageInfoCollection messageInfoCollection = folderInfo.GetContents();

                                        if (Instruction_Url.InvokeRequired)
                                        {
                                            Instruction_Url.Invoke((MethodInvoker)delegate {
                                                conversion_process_bar.Maximum = messageInfoCollection.Count + 1;
                                                Instruction_Url.Text = "Found (" + folderInfo.RetrieveFullPath() + " ) Having Email";
                                            });
                                        }
                                        else
                                        {
                                            conversion_process_bar.Maximum = messageInfoCollection.Count + 1;
                                            Instruction_Url.Text = "Found (" + folderInfo.RetrieveFullPath() + " ) Having Email";
                                        }
                                        if (messageInfoCollection.Count > 0)
                                        {
                                            int i = 0;
                                            int counter = messageInfoCollection.Count;
                                            foreach (MessageInfo messageinfo in messageInfoCollection)
                                            {
                                                if (SoftwareAs != "Enterprise" & i > 29)
                                                {
                                                    break;
                                                }
                                                try
                                                {
                                                    MapiMessage message = SourceStorage.ExtractMessage(messageinfo);
                                                    // i advances before filtering here as well, so
                                                    // filtered items count toward the 30 and the first
                                                    // file of a folder is numbered 1.
                                                    i++;
                                                    var skipMessage = false;
                                                    if (chkdate.Checked)
                                                    {
                                                        if (IsDateBeween(message.DeliveryTime, dtstart.Value, dtend.Value))
                                                        {
                                                            skipMessage = false;
                                                        }
                                                        else
                                                        {
                                                            skipMessage = true;
                                                        }
                                                    }
                                                    // The same message-class filter as the XML branch
                                                    // applies, so only mail-type items produce a file in
                                                    // this branch.
                                                    if (!skipMessage & message.MessageClass.ToLower().Contains("contact") == false & message.MessageClass.ToLower().Contains("calendar") == false & message.MessageClass.ToLower().Contains("notes") == false & message.MessageClass.ToLower().Contains("task") == false & message.MessageClass.ToLower().Contains("journal") == false)
                                                    {
                                                        // The name is built as in the other per-message
                                                        // branches, and TextFileExtention is appended when
                                                        // the path is assembled below.
                                                        var fileName = message.Subject;
                                                        if (string.IsNullOrEmpty(fileName))
                                                            fileName = "";
                                                        fileName = fileName.Replace(":", "").Replace(@"\xA0", "").Replace("(", "").Replace(":", "").Replace("\0", "").Replace("\\", "").Replace("/", "").Replace("?", "").Replace("*", "").Replace("<", "");
                                                        if (GetLength(folderPath + "\\" + fileName + i.ToString()) > 250)
                                                            fileName = fileName.Substring(0, Math.Min(25, fileName.Length));

                                                        // The body is taken in whichever form the message
                                                        // stores it: HTML, plain text, or RTF for any other
                                                        // body type. bodyFormat names the HTML and plain
                                                        // text forms as SaveMimeMessage compares them; it
                                                        // stays empty for RTF, which gets no body part there.
                                                        var bodyFormat = "";
                                                        var body = "";
                                                        if (message.BodyType == BodyContentType.Html)
                                                        {
                                                            bodyFormat = ggR28nsJVAaC6qvGy2.s5FuYZGG2RKhYsesRd.Gard20JhnC(946);
                                                            body = message.BodyHtml;
                                                        }
                                                        else if (message.BodyType == BodyContentType.PlainText)
                                                        {
                                                            bodyFormat = ggR28nsJVAaC6qvGy2.s5FuYZGG2RKhYsesRd.Gard20JhnC(958);
                                                            body = message.Body;
                                                        }
                                                        else
                                                        {
                                                            bodyFormat = "";
                                                            body = message.BodyRtf;
                                                        }
                                                        // Each attachment is written through
                                                        // ByteArrayToFile, and its path is collected for
                                                        // SaveMimeMessage. A failure on one attachment skips
                                                        // only that attachment.
                                                        var attachmentFiles = "";
                                                        if (message.Attachments.Count > 0)
                                                        {
                                                            foreach (MapiAttachment attachment in message.Attachments)
                                                            {
                                                                try
                                                                {
                                                                    // Path.GetFileName keeps only the last segment of
                                                                    // the attachment's FileName, so the file lands
                                                                    // directly in the temp directory and not in a
                                                                    // subdirectory.
                                                                    var attachmentPath = Path.GetTempPath() + Path.GetFileName(attachment.FileName);
                                                                    ByteArrayToFile(attachmentPath, attachment.BinaryData);
                                                                    attachmentFiles = attachmentFiles + attachmentPath + "";
                                                                }
                                                                catch
                                                                {
                                                                }
                                                            }
                                                        }
                                                        // The sender text starts from SenderName. The
                                                        // address is added only when SenderEmailAddress is
                                                        // neither null nor empty.
                                                        var from = message.SenderName;
                                                        if (!(message.SenderEmailAddress == "") && message.SenderEmailAddress != null)
                                                        {
                                                            from = from + @"\xA0" + message.SenderEmailAddress + "(";
                                                        }
                                                        // Each of these stays empty when the message has no
                                                        // recipient of that type.
                                                        var to = "";
                                                        var cc = "";
                                                        var bcc = "";
                                                        // Each recipient goes to to, cc or bcc according to
                                                        // its MAPI recipient type. A recipient of any other
                                                        // type appears in none of them.
                                                        foreach (MapiRecipient recipient in message.Recipients)
                                                        {
                                                            if (recipient.RecipientType == MapiRecipientType.MAPI_TO)
                                                            {
                                                                to = to + recipient.DisplayName + @"\xA0" + recipient.EmailAddress + "";
                                                            }
                                                            if (recipient.RecipientType == MapiRecipientType.MAPI_CC)
                                                            {
                                                                cc = cc + recipient.DisplayName + @"\xA0" + recipient.EmailAddress + "";
                                                            }
                                                            if (recipient.RecipientType == MapiRecipientType.MAPI_BCC)
                                                            {
                                                                bcc = bcc + recipient.DisplayName + @"\xA0" + recipient.EmailAddress + "";
                                                            }
                                                        }

                                                        // SaveMimeMessage receives the raw header text, the
                                                        // chosen body and its format name, the attachment
                                                        // paths, the address texts, the delivery time
                                                        // formatted with the current culture, and the
                                                        // subject before any characters were removed.
                                                        var outputFilePath = folderPath + "\\" + fileName + i.ToString() + TextFileExtention;
                                                        SaveMimeMessage(outputFilePath, message.Headers.ToString(), body, bodyFormat, attachmentFiles, from, to, cc, bcc, message.DeliveryTime.ToString(), message.Subject);

                                                    }
                                                    if (lblStatus.InvokeRequired)
                                                    {
                                                        lblStatus.Invoke((MethodInvoker)delegate {
                                                            conversion_process_bar.Value = i;
                                                            if (message.Subject != null)
                                                            {
                                                                lblStatus.Text = "Reading E-mail for Iteration = " + i + " Of " + counter + Environment.NewLine + "Email Sent : " + message.Subject + " ) Having Email";
                                                            }
                                                        });
                                                    }
                                                    else
                                                    {
                                                        conversion_process_bar.Value = i;
                                                        if (message.Subject != null)
                                                        {
                                                            lblStatus.Text = "Reading E-mail for Iteration = " + i + " Of " + counter + Environment.NewLine + "Email Sent : " + message.Subject + " ) Having Email";
                                                        }
                                                    }
                                                }
                                                catch
                                                {
                                                }
                                            }
                                        }
                                    }
                                    catch
                                    {
                                    }
                                }
                            }
                        }
                        else if (OutputFormat == "")
                        {
                            // An empty OutputFormat selects a save with DefaultHtml options, one
                            // file per message, using the same folder directories, filters and
                            // counter numbering as the XML branch.
                            foreach (var folderList in FolderList)
                            {
                                if (CheckNodeExists(folderList.FullPath))
                                {
                                    try
                                    {
                                        FolderInfo folderInfo = SourceStorage.GetFolderById(folderList.folderInfo.EntryId);
                                        var folderPath = Destination_Folder_Path + "\\" + CleanText(folderInfo.RetrieveFullPath());
                                        System.IO.Directory.CreateDirectory(folderPath);
                                        if (Instruction_Url.InvokeRequired)
                                        {
                                            Instruction_Url.Invoke((MethodInvoker)delegate {
                                                Instruction_Url.Text = "Reading database...";
                                            });
                                        }
                                        else
                                        {
                                            Instruction_Url.Text = "Reading database...";
                                        }
                                        MessageInfoCollection messageInfoCollection = folderInfo.GetContents();

                                        if (Instruction_Url.InvokeRequired)
                                        {
                                            Instruction_Url.Invoke((MethodInvoker)delegate {
                                                conversion_process_bar.Maximum = messageInfoCollection.Count + 1;
                                                Instruction_Url.Text = "Found (" + folderInfo.RetrieveFullPath() + " ) Having Email";
                                            });
                                        }
                                        else
                                        {
                                            conversion_process_bar.Maximum = messageInfoCollection.Count + 1;
                                            Instruction_Url.Text = "Found (" + folderInfo.RetrieveFullPath() + " ) Having Email";
                                        }
                                        // An empty folder still leaves its directory behind,
                                        // because CreateDirectory ran before the count test.
                                        if (messageInfoCollection.Count > 0)
                                        {
                                            int i = 0;
                                            int counter = messageInfoCollection.Count;
                                            foreach (MessageInfo messageinfo in messageInfoCollection)
                                            {
                                                if (SoftwareAs != "Enterprise" & i > 29)
                                                {
                                                    break;
                                                }
                                                try
                                                {
                                                    MapiMessage message = SourceStorage.ExtractMessage(messageinfo);
                                                    // Early increment again: filtered items count toward
                                                    // the 30, and numbering starts at 1.
                                                    i++;
                                                    var skipMessage = false;
                                                    if (chkdate.Checked)
                                                    {
                                                        if (IsDateBeween(message.DeliveryTime, dtstart.Value, dtend.Value))
                                                        {
                                                            skipMessage = false;
                                                        }
                                                        else
                                                        {
                                                            skipMessage = true;
                                                        }
                                                    }
                                                    if (!skipMessage & message.MessageClass.ToLower().Contains("contact") == false & message.MessageClass.ToLower().Contains("calendar") == false & message.MessageClass.ToLower().Contains("notes") == false & message.MessageClass.ToLower().Contains("task") == false & message.MessageClass.ToLower().Contains("journal") == false)
                                                    {
                                                        var fileName = message.Subject;
                                                        if (string.IsNullOrEmpty(fileName))
                                                            fileName = "";
                                                        fileName = fileName.Replace(":", "").Replace(@"\xA0", "").Replace("(", "").Replace(":", "").Replace("\0", "").Replace("\\", "").Replace("/", "").Replace("?", "").Replace("*", "").Replace("<", "");
                                                        if (GetLength(folderPath + "\\" + fileName + i.ToString()) > 250)
                                                            fileName = fileName.Substring(0, Math.Min(25, fileName.Length));
                                                        message.Save(folderPath + "\\" + fileName + i.ToString() + "", Aspose.Email.SaveOptions.DefaultHtml);
                                                    }
                                                    if (lblStatus.InvokeRequired)
                                                    {
                                                        lblStatus.Invoke((MethodInvoker)delegate {
                                                            conversion_process_bar.Value = i;
                                                            if (message.Subject != null)
                                                            {
                                                                lblStatus.Text = "Reading E-mail for Iteration = " + i + " Of " + counter + Environment.NewLine + "Email Sent : " + message.Subject + " ) Having Email";
                                                            }
                                                        });
                                                    }
                                                    else
                                                    {
                                                        conversion_process_bar.Value = i;
                                                        if (message.Subject != null)
                                                        {
                                                            lblStatus.Text = "Reading E-mail for Iteration = " + i + " Of " + counter + Environment.NewLine + "Email Sent : " + message.Subject + " ) Having Email";
                                                        }
                                                    }
                                                }
                                                catch
                                                {
                                                }
                                            }
                                        }
                                    }
                                    catch
                                    {
                                    }
                                }
                            }
                        }
                    }
                    finally
                    {
                        // Disposal happens here, before the completion block and before
                        // ReleaseStore. SourceStorage still points at the same store afterwards,
                        // now disposed.
                        if (personalStorage != null)
                            personalStorage.Dispose();
                    }
                    // The completion block reports success however many messages were written,
                    // because per-message and per-folder failures were all swallowed above. Since
                    // Invoke waits and MessageBox.Show is modal, the worker stays here until the
                    // user closes the box, and only then does ReleaseStore run.
                    if (btn_Convert.InvokeRequired)
                    {
                        btn_Convert.Invoke((MethodInvoker)delegate {
                            btn_Convert.Enabled = true;
                            FileOrFolderTreeView.Enabled = true;
                            btn_Cancel.Enabled = true;
                            lanGroup.Enabled = true;
                            btn_Another_Folder.Enabled = true;
                            // Resetting Value to 0 is valid for whatever Maximum the last folder
                            // left.
                            conversion_process_bar.Value = 0;
                            Instruction_Url.Text = "";
                            pnlLoading.Visible = false;
                            loadingCircle1.Active = false;
                            lblStatus.Text = "Task Completed.";
                            MessageBox.Show("Task Completed.", pd.pd_title);
                            // The destination folder opens only after the message box is closed,
                            // because MessageBox.Show returns only then.
                            System.Diagnostics.Process.Start(Destination_Folder_Path);
                        });
                    }
                    else
                    {
                        btn_Convert.Enabled = true;
                        FileOrFolderTreeView.Enabled = true;
                        btn_Cancel.Enabled = true;
                        lanGroup.Enabled = true;
                        btn_Another_Folder.Enabled = true;
                        conversion_process_bar.Value = 0;
                        Instruction_Url.Text = "";
                        pnlLoading.Visible = false;
                        loadingCircle1.Active = false;
                        lblStatus.Text = "Task Completed.";
                        MessageBox.Show("Task Completed.", pd.pd_title);
                        System.Diagnostics.Process.Start(Destination_Folder_Path);
                    }
                    // ReleaseStore runs after the completion UI; if any earlier step threw, the
                    // catch below runs it.
                    ReleaseStore();
                }
                catch (Exception ex)
                {
                    // A failure before the completion block is shown and the controls come back.
                    btn_Convert.Invoke((MethodInvoker)delegate {
                        // The controls are restored and the error is shown only while btn_Convert
                        // is still disabled. An exception thrown after the completion block has
                        // already enabled the form, for example from Process.Start, reaches this
                        // catch with btn_Convert enabled and shows nothing. This path leaves the
                        // progress bar and Instruction_Url as they were at the point of failure.
                        if (!btn_Convert.Enabled)
                        {
                            btn_Convert.Enabled = true;
                            FileOrFolderTreeView.Enabled = true;
                            btn_Cancel.Enabled = true;
                            lanGroup.Enabled = true;
                            btn_Another_Folder.Enabled = true;
                            pnlLoading.Visible = false;
                            loadingCircle1.Active = false;
                            lblStatus.Text = ex.Message;
                            MessageBox.Show(ex.Message, pd.pd_title);
                        }
                    });
                    // ReleaseStore also runs on failure, after the error box is closed, because
                    // Invoke waits for the delegate and its MessageBox.
                    ReleaseStore();
                }
            }
        }
    }
}
