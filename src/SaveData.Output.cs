/*
 * Writes output for the SaveData form: it creates or opens a PST store through Aspose.Email, finds
 * or builds folder paths inside it, and separately writes MIME messages to files. CreatePST has to
 * run first, because initFolder and AddFolder both start from this.pst's root folder, and
 * ReleaseStore disposes that same store. initFolder stores the folder it reaches in
 * DestinationFolder, while AddFolder only returns a path and can set a folder type on each folder
 * it creates. SaveMimeMessage builds a multipart message from delimited address, attachment and
 * body strings and saves it to a path. Small helpers measure, strip, write and read text or bytes.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Aspose.Email.Storage.Pst;

namespace RaldaZo
{
    public partial class SaveData : Form
    {
        /// <summary>
        /// Returns text.Length, or 0 when reading Length throws, as it does for null; callers
        /// therefore get 0 for both null and empty input.
        /// </summary>
        private int GetLength(string text)
        {
            int length = 0;
            try
            {
                length = text.Length;
            }
            catch
            {
            }
            return length;
        }

        /// <summary>
        /// Removes, one after another, each substring returned by Gard20JhnC for the listed
        /// numbers. Each Replace works on the result of the one before it, so removing one piece
        /// can join its neighbours into a later pattern, which is then removed too. A null text
        /// throws here because nothing catches it.
        /// </summary>
        private string CleanText(string text)
        {
            text = text.Replace(ggR28nsJVAaC6qvGy2.s5FuYZGG2RKhYsesRd.Gard20JhnC(654), "");
            text = text.Replace(ggR28nsJVAaC6qvGy2.s5FuYZGG2RKhYsesRd.Gard20JhnC(660), "");
            text = text.Replace(ggR28nsJVAaC6qvGy2.s5FuYZGG2RKhYsesRd.Gard20JhnC(666), "");
            text = text.Replace(ggR28nsJVAaC6qvGy2.s5FuYZGG2RKhYsesRd.Gard20JhnC(654), "");
            text = text.Replace(ggR28nsJVAaC6qvGy2.s5FuYZGG2RKhYsesRd.Gard20JhnC(672), "");
            text = text.Replace(ggR28nsJVAaC6qvGy2.s5FuYZGG2RKhYsesRd.Gard20JhnC(600), "");
            text = text.Replace(ggR28nsJVAaC6qvGy2.s5FuYZGG2RKhYsesRd.Gard20JhnC(678), "");
            text = text.Replace(ggR28nsJVAaC6qvGy2.s5FuYZGG2RKhYsesRd.Gard20JhnC(684), "");
            text = text.Replace(ggR28nsJVAaC6qvGy2.s5FuYZGG2RKhYsesRd.Gard20JhnC(690), "");
            // The final removal's result is returned directly rather than assigned back to text.
            return text.Replace(ggR28nsJVAaC6qvGy2.s5FuYZGG2RKhYsesRd.Gard20JhnC(866), string.Empty);
        }

        /// <summary>
        /// Creates or truncates the file (FileMode.Create) and writes the whole array in one call.
        /// It returns true on success. Any exception, such as a bad path, a null array or denied
        /// access, is written to the console and gives false.
        /// </summary>
        public bool ByteArrayToFile(string _FileName, byte[] _ByteArray)
        {
            try
            {
                FileStream fileStream = new FileStream(_FileName, FileMode.Create, FileAccess.Write);
                fileStream.Write(_ByteArray, 0, _ByteArray.Length);
                fileStream.Close();
            }
            catch (Exception exp)
            {
                // The exception text is passed as the format argument that follows the string from
                // Gard20JhnC(1136).
                Console.WriteLine(ggR28nsJVAaC6qvGy2.s5FuYZGG2RKhYsesRd.Gard20JhnC(1136), exp.ToString());
                return false;
            }
            return true;
        }

        /// <summary>
        /// Splits FolderPath on the platform directory separator and walks down from the store's
        /// root. Each segment is matched to a subfolder by exact, case-sensitive DisplayName, and a
        /// missing segment is created as a plain subfolder. For example, with '\' as the separator,
        /// "A\B" looks for A under the root and then for B under A. Empty segments from doubled
        /// separators are looked up like any other name.
        /// </summary>
        public string initFolder(string FolderPath)
        {
            string[] segments = FolderPath.Split(Path.DirectorySeparatorChar);
            // pst must already be set by CreatePST, because its root folder is read before the
            // loop starts.
            FolderInfo folderInfo = this.pst.RootFolder;
            foreach (string segment in segments)
            {
                if (this.pst == null)
                {
                    continue;
                }
                // An exception on one segment is swallowed and folderInfo keeps the last folder
                // reached, so the segments after it are found or created under that shallower
                // folder.
                try
                {
                    bool found = false;
                    // EnumerateFolders is evaluated once, on the folder current when the loop
                    // starts, so moving folderInfo inside the loop does not change what is
                    // enumerated. There is no break, so when several subfolders share the name,
                    // the last one enumerated wins.
                    foreach (FolderInfo subFolder in folderInfo.EnumerateFolders())
                    {
                        if (subFolder.DisplayName == segment)
                        {
                            found = true;
                            folderInfo = subFolder;
                        }
                    }
                    if (!found)
                    {
                        // The new folder becomes the current one, so the next segment is created
                        // inside it.
                        folderInfo = folderInfo.AddSubFolder(segment);
                    }
                }
                catch
                {
                }
            }
            // The current folder is stored only if the walk completes. If anything above
            // throws, the error goes to the caller, so no older folder is reported.
            this.DestinationFolder = folderInfo;
            // Returns the full path the library reports for the folder just stored in
            // DestinationFolder.
            return this.DestinationFolder.RetrieveFullPath();
        }

        /// <summary>
        /// Creates a Unicode-format PST at Path when no file exists there, or otherwise opens the
        /// existing file, and keeps it in this.pst for the folder methods. The store's display name
        /// is taken from this.fileName.
        /// </summary>
        public void CreatePST(string Path, string PSTStoreName)
        {
            if (this.chkSplitFile.Checked)
            {
                PSTStoreName = this.fileName;
            }
            else
            {
                PSTStoreName = this.fileName;
            }
            if (!File.Exists(Path))
            {
                this.pst = PersonalStorage.Create(Path, FileFormatVersion.Unicode);
            }
            else
            {
                // The second argument opens the existing store for writing, so folders can be
                // added to it later.
                this.pst = PersonalStorage.FromFile(Path, true);
            }
            // An empty name skips both the renaming and the creation of the predefined folders.
            if (PSTStoreName != "")
            {
                this.pst.Store.ChangeDisplayName(PSTStoreName);
                // All seven creations share one try, so the first failure, such as a folder that
                // already exists in a reopened file, skips the ones after it.
                try
                {
                    // Several of these display names (Gard20JhnC 1204, 1224, 1244, 1262) are the
                    // same strings AddFolder compares segments against, so AddFolder finds these
                    // folders instead of creating them again.
                    this.pst.CreatePredefinedFolder(ggR28nsJVAaC6qvGy2.s5FuYZGG2RKhYsesRd.Gard20JhnC(1204), StandardIpmFolder.Inbox);
                    this.pst.CreatePredefinedFolder(ggR28nsJVAaC6qvGy2.s5FuYZGG2RKhYsesRd.Gard20JhnC(1224), StandardIpmFolder.Contacts);
                    this.pst.CreatePredefinedFolder(ggR28nsJVAaC6qvGy2.s5FuYZGG2RKhYsesRd.Gard20JhnC(1244), StandardIpmFolder.DraftsFolder);
                    this.pst.CreatePredefinedFolder(ggR28nsJVAaC6qvGy2.s5FuYZGG2RKhYsesRd.Gard20JhnC(1262), StandardIpmFolder.Appointments);
                    this.pst.CreatePredefinedFolder(ggR28nsJVAaC6qvGy2.s5FuYZGG2RKhYsesRd.Gard20JhnC(1276), StandardIpmFolder.Journals);
                    this.pst.CreatePredefinedFolder(ggR28nsJVAaC6qvGy2.s5FuYZGG2RKhYsesRd.Gard20JhnC(1292), StandardIpmFolder.Notes);
                    this.pst.CreatePredefinedFolder(ggR28nsJVAaC6qvGy2.s5FuYZGG2RKhYsesRd.Gard20JhnC(1316), StandardIpmFolder.Tasks);
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Disposes the store and ignores any exception, including the one thrown when pst is null.
        /// The field is not cleared, so it still refers to the disposed store until CreatePST runs
        /// again.
        /// </summary>
        public void ReleaseStore()
        {
            try
            {
                this.pst.Dispose();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Maps FolderType onto a canonical value, then walks folderPath the same way initFolder
        /// does. The difference is that it creates missing segments with AddSubFolder(segment,
        /// FolderType), which also sets the folder's type. It does not update DestinationFolder.
        /// </summary>
        public string AddFolder(string folderPath, string FolderType)
        {
            string[] segments = folderPath.Split(Path.DirectorySeparatorChar);
            // Each branch accepts two input strings and replaces them with a single value. A
            // FolderType that matches no branch, including "", passes through unchanged.
            if (FolderType == ggR28nsJVAaC6qvGy2.s5FuYZGG2RKhYsesRd.Gard20JhnC(1332) || FolderType == ggR28nsJVAaC6qvGy2.s5FuYZGG2RKhYsesRd.Gard20JhnC(1358))
            {
                FolderType = ggR28nsJVAaC6qvGy2.s5FuYZGG2RKhYsesRd.Gard20JhnC(1378);
            }
            else if (FolderType == ggR28nsJVAaC6qvGy2.s5FuYZGG2RKhYsesRd.Gard20JhnC(1412) || FolderType == ggR28nsJVAaC6qvGy2.s5FuYZGG2RKhYsesRd.Gard20JhnC(1432))
            {
                FolderType = ggR28nsJVAaC6qvGy2.s5FuYZGG2RKhYsesRd.Gard20JhnC(1450);
            }
            else if (FolderType == ggR28nsJVAaC6qvGy2.s5FuYZGG2RKhYsesRd.Gard20JhnC(1478) || FolderType == ggR28nsJVAaC6qvGy2.s5FuYZGG2RKhYsesRd.Gard20JhnC(760))
            {
                FolderType = ggR28nsJVAaC6qvGy2.s5FuYZGG2RKhYsesRd.Gard20JhnC(1490);
            }
            else if (FolderType == ggR28nsJVAaC6qvGy2.s5FuYZGG2RKhYsesRd.Gard20JhnC(1510) || FolderType == ggR28nsJVAaC6qvGy2.s5FuYZGG2RKhYsesRd.Gard20JhnC(1524))
            {
                FolderType = ggR28nsJVAaC6qvGy2.s5FuYZGG2RKhYsesRd.Gard20JhnC(1536);
            }
            else if (FolderType == ggR28nsJVAaC6qvGy2.s5FuYZGG2RKhYsesRd.Gard20JhnC(1568) || FolderType == ggR28nsJVAaC6qvGy2.s5FuYZGG2RKhYsesRd.Gard20JhnC(742))
            {
                FolderType = ggR28nsJVAaC6qvGy2.s5FuYZGG2RKhYsesRd.Gard20JhnC(1586);
            }
            // As in initFolder, pst must be set before this call, and a failing segment leaves
            // folderInfo at the last folder reached.
            FolderInfo folderInfo = this.pst.RootFolder;
            foreach (string segment in segments)
            {
                if (this.pst == null)
                {
                    continue;
                }
                try
                {
                    bool found = false;
                    foreach (FolderInfo subFolder in folderInfo.EnumerateFolders())
                    {
                        if (subFolder.DisplayName == segment)
                        {
                            found = true;
                            folderInfo = subFolder;
                        }
                    }
                    if (!found)
                    {
                        // The type is inferred only once, from the first missing segment, because
                        // FolderType is no longer "" after that. Every deeper missing segment
                        // reuses it. For example, if the first missing segment equals the string
                        // from 1224, that folder and all new folders below it get the type from
                        // 1586.
                        if (FolderType == "")
                        {
                            if (segment == ggR28nsJVAaC6qvGy2.s5FuYZGG2RKhYsesRd.Gard20JhnC(1262))
                            {
                                FolderType = ggR28nsJVAaC6qvGy2.s5FuYZGG2RKhYsesRd.Gard20JhnC(1612);
                            }
                            else if (segment == ggR28nsJVAaC6qvGy2.s5FuYZGG2RKhYsesRd.Gard20JhnC(1224))
                            {
                                FolderType = ggR28nsJVAaC6qvGy2.s5FuYZGG2RKhYsesRd.Gard20JhnC(1586);
                            }
                            else if (segment == ggR28nsJVAaC6qvGy2.s5FuYZGG2RKhYsesRd.Gard20JhnC(1204))
                            {
                                FolderType = ggR28nsJVAaC6qvGy2.s5FuYZGG2RKhYsesRd.Gard20JhnC(1378);
                            }
                            else if (segment == ggR28nsJVAaC6qvGy2.s5FuYZGG2RKhYsesRd.Gard20JhnC(1244))
                            {
                                FolderType = ggR28nsJVAaC6qvGy2.s5FuYZGG2RKhYsesRd.Gard20JhnC(1450);
                            }
                            else if (segment == ggR28nsJVAaC6qvGy2.s5FuYZGG2RKhYsesRd.Gard20JhnC(1510))
                            {
                                FolderType = ggR28nsJVAaC6qvGy2.s5FuYZGG2RKhYsesRd.Gard20JhnC(1536);
                            }
                            else if (segment == ggR28nsJVAaC6qvGy2.s5FuYZGG2RKhYsesRd.Gard20JhnC(1632))
                            {
                                FolderType = ggR28nsJVAaC6qvGy2.s5FuYZGG2RKhYsesRd.Gard20JhnC(1490);
                            }
                            else
                            {
                                // A name that matches none of the checks gets the same type as the
                                // 1262 case.
                                FolderType = ggR28nsJVAaC6qvGy2.s5FuYZGG2RKhYsesRd.Gard20JhnC(1612);
                            }
                        }
                        folderInfo = folderInfo.AddSubFolder(segment, FolderType);
                    }
                }
                catch
                {
                }
            }
            // This returns the full path of the folder just reached or created.
            return folderInfo.RetrieveFullPath();
        }

        /// <summary>
        /// Builds a multipart MIME message and saves it to filePath. It returns filePath on
        /// success, or "" if anything escapes the inner handlers. Each field has its own try, so a
        /// failure there drops only that field's data and the message is still written. Address
        /// strings are split into entries by the regex from Gard20JhnC(150), and each entry is
        /// split into display name and address by the regex from 660.
        /// </summary>
        private string SaveMimeMessage(string filePath, string unusedValue, string body, string bodyType, string attachments, string from, string to, string cc, string bcc, string date, string subject)
        {
            string attachmentName = "";
            try
            {
                Mime mime = new Mime();
                MimeEntity mainEntity = mime.MainEntity;
                mainEntity.To = new AddressList();
                // to is trimmed before the empty check, so a null to throws here into the outer
                // catch and the method returns "". from, cc and bcc are checked before trimming,
                // so a whitespace-only value produces an empty list.
                to = to.Trim();
                if (to != "")
                {
                    try
                    {
                        // One bad entry abandons the rest of this field, because the try wraps the
                        // whole loop.
                        string[] entries = Regex.Split(to, ggR28nsJVAaC6qvGy2.s5FuYZGG2RKhYsesRd.Gard20JhnC(150));
                        foreach (string entry in entries)
                        {
                            if (!(entry == ""))
                            {
                                string[] parts = Regex.Split(entry, ggR28nsJVAaC6qvGy2.s5FuYZGG2RKhYsesRd.Gard20JhnC(660));
                                string displayName = "";
                                string address = "";
                                // An entry with no separator is added as one-argument
                                // MailboxAddress. Parts after the second are ignored.
                                if (parts.Length == 1)
                                {
                                    mainEntity.To.Add(new MailboxAddress(entry));
                                }
                                else
                                {
                                    if (parts.Length > 1)
                                    {
                                        displayName = parts[0];
                                        // The address part has the 666 string replaced by the 866
                                        // string. If the result equals the display name, as with
                                        // parts ["x","x"], the one-argument form is used.
                                        address = parts[1].Replace(ggR28nsJVAaC6qvGy2.s5FuYZGG2RKhYsesRd.Gard20JhnC(666), ggR28nsJVAaC6qvGy2.s5FuYZGG2RKhYsesRd.Gard20JhnC(866));
                                    }
                                    if (displayName == address)
                                    {
                                        mainEntity.To.Add(new MailboxAddress(displayName));
                                    }
                                    else
                                    {
                                        mainEntity.To.Add(new MailboxAddress(displayName, address));
                                    }
                                }
                            }
                        }
                    }
                    catch
                    {
                    }
                }
                if (from != "")
                {
                    try
                    {
                        // The From list is created before trimming, so a null from leaves an empty
                        // list, and a failure partway through keeps the entries already added. Cc
                        // and Bcc follow the same pattern.
                        mainEntity.From = new AddressList();
                        from = from.Trim();
                        string[] entries = Regex.Split(from, ggR28nsJVAaC6qvGy2.s5FuYZGG2RKhYsesRd.Gard20JhnC(150));
                        foreach (string entry in entries)
                        {
                            if (!(entry == ""))
                            {
                                string[] parts = Regex.Split(entry, ggR28nsJVAaC6qvGy2.s5FuYZGG2RKhYsesRd.Gard20JhnC(660));
                                if (parts.Length == 1)
                                {
                                    mainEntity.From.Add(new MailboxAddress(entry));
                                }
                                else
                                {
                                    string displayName = "";
                                    string address = "";
                                    if (parts.Length > 1)
                                    {
                                        displayName = parts[0];
                                        address = parts[1].Replace(ggR28nsJVAaC6qvGy2.s5FuYZGG2RKhYsesRd.Gard20JhnC(666), ggR28nsJVAaC6qvGy2.s5FuYZGG2RKhYsesRd.Gard20JhnC(866));
                                    }
                                    if (displayName == address)
                                    {
                                        mainEntity.From.Add(new MailboxAddress(displayName));
                                    }
                                    else
                                    {
                                        mainEntity.From.Add(new MailboxAddress(displayName, address));
                                    }
                                }
                            }
                        }
                    }
                    catch
                    {
                    }
                }
                if (cc != "")
                {
                    try
                    {
                        mainEntity.Cc = new AddressList();
                        cc = cc.Trim();
                        string[] entries = Regex.Split(cc, ggR28nsJVAaC6qvGy2.s5FuYZGG2RKhYsesRd.Gard20JhnC(150));
                        foreach (string entry in entries)
                        {
                            if (!(entry == ""))
                            {
                                string[] parts = Regex.Split(entry, ggR28nsJVAaC6qvGy2.s5FuYZGG2RKhYsesRd.Gard20JhnC(660));
                                if (parts.Length == 1)
                                {
                                    mainEntity.Cc.Add(new MailboxAddress(entry));
                                }
                                else
                                {
                                    string displayName = "";
                                    string address = "";
                                    if (parts.Length > 1)
                                    {
                                        displayName = parts[0];
                                        address = parts[1].Replace(ggR28nsJVAaC6qvGy2.s5FuYZGG2RKhYsesRd.Gard20JhnC(666), ggR28nsJVAaC6qvGy2.s5FuYZGG2RKhYsesRd.Gard20JhnC(866));
                                    }
                                    if (displayName == address)
                                    {
                                        mainEntity.Cc.Add(new MailboxAddress(displayName));
                                    }
                                    else
                                    {
                                        mainEntity.Cc.Add(new MailboxAddress(displayName, address));
                                    }
                                }
                            }
                        }
                    }
                    catch
                    {
                    }
                }
                if (bcc != "")
                {
                    try
                    {
                        mainEntity.Bcc = new AddressList();
                        bcc = bcc.Trim();
                        string[] entries = Regex.Split(bcc, ggR28nsJVAaC6qvGy2.s5FuYZGG2RKhYsesRd.Gard20JhnC(150));
                        foreach (string entry in entries)
                        {
                            if (!(entry == ""))
                            {
                                string[] parts = Regex.Split(entry, ggR28nsJVAaC6qvGy2.s5FuYZGG2RKhYsesRd.Gard20JhnC(660));
                                if (parts.Length == 1)
                                {
                                    mainEntity.Bcc.Add(new MailboxAddress(entry));
                                }
                                else
                                {
                                    string displayName = "";
                                    string address = "";
                                    if (parts.Length > 1)
                                    {
                                        displayName = parts[0];
                                        address = parts[1].Replace(ggR28nsJVAaC6qvGy2.s5FuYZGG2RKhYsesRd.Gard20JhnC(666), ggR28nsJVAaC6qvGy2.s5FuYZGG2RKhYsesRd.Gard20JhnC(866));
                                    }
                                    if (displayName == address)
                                    {
                                        mainEntity.Bcc.Add(new MailboxAddress(displayName));
                                    }
                                    else
                                    {
                                        mainEntity.Bcc.Add(new MailboxAddress(displayName, address));
                                    }
                                }
                            }
                        }
                    }
                    catch
                    {
                    }
                }
                // An unparsable date is ignored, leaving the entity's default date. DateTime.Parse
                // uses the current culture, so the same attachmentName can parse differently on different
                // machines.
                if (date != null && !(date == ""))
                {
                    try
                    {
                        // A date like "2020-01-31" parses under most cultures, while day/month
                        // order in shorter forms depends on the current culture.
                        mainEntity.Date = DateTime.Parse(date);
                    }
                    catch
                    {
                    }
                }
                // A null subject leaves the entity's default subject.
                if (subject != null)
                {
                    mainEntity.Subject = subject;
                }
                try
                {
                    // Attachments are added as children before the body, so the body comes last in
                    // the multipart. attachmentName ends up holding the file name of the last
                    // attachment processed.
                    mainEntity.ContentType = MediaType_enum.Multipart_mixed;
                    if (attachments != "")
                    {
                        // Paths are split by the regex from 998, and empty pieces are skipped. A
                        // null attachments string passes the check above, and Regex.Split then
                        // throws into the catch below.
                        string[] attachmentPaths = Regex.Split(attachments, ggR28nsJVAaC6qvGy2.s5FuYZGG2RKhYsesRd.Gard20JhnC(998));
                        foreach (string attachmentPath in attachmentPaths)
                        {
                            if (!(attachmentPath == ""))
                            {
                                attachmentName = Path.GetFileName(attachmentPath);
                                MimeEntity mimeEntity = mainEntity.ChildEntities.Add();
                                mimeEntity.ContentType = MediaType_enum.Application_octet_stream;
                                mimeEntity.ContentDisposition = ContentDisposition_enum.Attachment;
                                mimeEntity.ContentTransferEncoding = ContentTransferEncoding_enum.Base64;
                                mimeEntity.ContentDisposition_FileName = attachmentName;
                                // If reading a file fails, the later attachments are skipped, but
                                // the earlier ones stay and the body is still added, because it
                                // has a separate try.
                                mimeEntity.DataFromFile(attachmentPath);
                            }
                        }
                    }
                }
                catch
                {
                }
                try
                {
                    // The child is added before bodyType is checked, so an unmatched bodyType
                    // leaves an empty child part in the message.
                    MimeEntity bodyEntity = mainEntity.ChildEntities.Add();
                    // The strings from 958 and 946 select plain text and HTML respectively. Both
                    // use quoted-printable encoding and inline disposition.
                    if (bodyType == ggR28nsJVAaC6qvGy2.s5FuYZGG2RKhYsesRd.Gard20JhnC(958))
                    {
                        bodyEntity.ContentType = MediaType_enum.Text_plain;
                        bodyEntity.ContentTransferEncoding = ContentTransferEncoding_enum.QuotedPrintable;
                        bodyEntity.ContentDisposition = ContentDisposition_enum.Inline;
                        bodyEntity.DataText = body;
                    }
                    else if (bodyType == ggR28nsJVAaC6qvGy2.s5FuYZGG2RKhYsesRd.Gard20JhnC(946))
                    {
                        bodyEntity.ContentType = MediaType_enum.Text_html;
                        bodyEntity.ContentTransferEncoding = ContentTransferEncoding_enum.QuotedPrintable;
                        bodyEntity.ContentDisposition = ContentDisposition_enum.Inline;
                        bodyEntity.DataText = body;
                    }
                }
                catch
                {
                }
                // A failure while writing returns an empty string instead of the path.
                mime.ToFile(filePath);
            }
            catch
            {
                filePath = "";
            }
            return filePath;
        }

        /// <summary>
        /// Reads the file as UTF-8. The third constructor argument lets a byte order mark choose a
        /// different encoding, such as UTF-16. Characters are read one at a time and appended to
        /// the result.
        /// </summary>
        private static string ReadFileText(string path)
        {
            string text = "";
            char character;
            StreamReader reader = new StreamReader(path, Encoding.UTF8, true);
            while (!reader.EndOfStream)
            {
                // End of stream is checked before each Read, so an empty file gives an empty
                // string.
                character = (char)reader.Read();
                // NUL characters are dropped, so content "a\0b" comes back as "ab". The
                // EndOfStream check means Read's -1 end value is never cast to a char.
                if (character != '\0')
                {
                    text = string.Concat(text, character);
                }
            }
            reader.Close();
            reader.Dispose();
            return text;
        }
    }
}
