using System;
using System.IO;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Aspose.Email.Storage.Pst;

namespace RaldaZo
{
    public partial class SaveData : Form
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        private int GetLength(string e)
        {
            int i = 0;
            try
            {
                i = e.Length;
            }
            catch
            {
            }
            return i;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private string CleanText(string e)
        {
            e = e.Replace(ggR28nsJVAaC6qvGy2.s5FuYZGG2RKhYsesRd.Gard20JhnC(654), "");
            e = e.Replace(ggR28nsJVAaC6qvGy2.s5FuYZGG2RKhYsesRd.Gard20JhnC(660), "");
            e = e.Replace(ggR28nsJVAaC6qvGy2.s5FuYZGG2RKhYsesRd.Gard20JhnC(666), "");
            e = e.Replace(ggR28nsJVAaC6qvGy2.s5FuYZGG2RKhYsesRd.Gard20JhnC(654), "");
            e = e.Replace(ggR28nsJVAaC6qvGy2.s5FuYZGG2RKhYsesRd.Gard20JhnC(672), "");
            e = e.Replace(ggR28nsJVAaC6qvGy2.s5FuYZGG2RKhYsesRd.Gard20JhnC(600), "");
            e = e.Replace(ggR28nsJVAaC6qvGy2.s5FuYZGG2RKhYsesRd.Gard20JhnC(678), "");
            e = e.Replace(ggR28nsJVAaC6qvGy2.s5FuYZGG2RKhYsesRd.Gard20JhnC(684), "");
            e = e.Replace(ggR28nsJVAaC6qvGy2.s5FuYZGG2RKhYsesRd.Gard20JhnC(690), "");
            return e.Replace(ggR28nsJVAaC6qvGy2.s5FuYZGG2RKhYsesRd.Gard20JhnC(866), string.Empty);
        }

        /// <summary>
        /// Returns false and logs to the console when creating or writing the file throws.
        /// FileMode.Create overwrites an existing file. The stream is not closed if Write throws.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool ByteArrayToFile(string _FileName, byte[] _ByteArray)
        {
            FileStream i;
            bool i2;
            try
            {
                i = new FileStream(_FileName, FileMode.Create, FileAccess.Write);
                i.Write(_ByteArray, 0, _ByteArray.Length);
                i.Close();
                i2 = true;
            }
            catch (Exception exp)
            {
                Console.WriteLine(ggR28nsJVAaC6qvGy2.s5FuYZGG2RKhYsesRd.Gard20JhnC(1136), exp.ToString());
                return false;
            }
            return i2;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public string initFolder(string FolderPath)
        {
            try
            {
                // An empty path, or one with leading or doubled separators, yields empty segments
                // that are matched against, or added as, folders with empty names.
                string[] array = FolderPath.Split(Path.DirectorySeparatorChar);
                FolderInfo folderInfo = this.pst.RootFolder;
                foreach (string value in array)
                {
                    if (this.pst == null)
                    {
                        continue;
                    }
                    try
                    {
                        // Subfolders are matched by exact, case-sensitive display name; a missing
                        // one is added with the default folder type.
                        IEnumerable<FolderInfo> enumerable = folderInfo.EnumerateFolders();
                        bool flag = false;
                        foreach (FolderInfo folderInfo2 in enumerable)
                        {
                            if (folderInfo2.DisplayName == value)
                            {
                                flag = true;
                                folderInfo = folderInfo2;
                            }
                        }
                        if (!flag)
                        {
                            folderInfo = folderInfo.AddSubFolder(value);
                        }
                    }
                    catch
                    {
                    }
                }
                // The current folder is stored only if the walk completes. If anything above
                // throws, the error goes to the caller, so no older folder is reported.
                this.DestinationFolder = folderInfo;
            }
            catch
            {
                throw;
            }
            return this.DestinationFolder.RetrieveFullPath();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void CreatePST(string Path, string PSTStoreName)
        {
            // Both branches assign the same value, so the PSTStoreName argument passed in is never
            // used.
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
                // A new file is created in the Unicode format; an existing file at the same path
                // is opened instead, so earlier folders and messages in it are kept.
                this.pst = PersonalStorage.Create(Path, FileFormatVersion.Unicode);
            }
            else
            {
                this.pst = PersonalStorage.FromFile(Path, true);
            }
            // The store name and the standard folders are applied only when the name is non-empty.
            if (PSTStoreName != "")
            {
                this.pst.Store.ChangeDisplayName(PSTStoreName);
                // Each standard folder is created in turn inside one guard, so if one call throws,
                // the ones after it are not attempted and no error reaches the caller.
                try
                {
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

        [MethodImpl(MethodImplOptions.NoInlining)]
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

        [MethodImpl(MethodImplOptions.NoInlining)]
        public string AddFolder(string folderPath, string FolderType)
        {
            string[] array = folderPath.Split(Path.DirectorySeparatorChar);
            // Each pair of accepted spellings is mapped to one folder type string before the path
            // is walked, so the lookup further down runs only when the type is still empty.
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
            FolderInfo folderInfo = this.pst.RootFolder;
            foreach (string value in array)
            {
                // The storage is checked again on every segment; if it is null, every segment is
                // skipped, but the RootFolder read above would already have thrown.
                if (this.pst == null)
                {
                    continue;
                }
                // A failure on one segment is swallowed, and the walk carries on from the last
                // folder reached, so later segments can end up nested under a shallower parent.
                try
                {
                    IEnumerable<FolderInfo> enumerable = folderInfo.EnumerateFolders();
                    bool flag = false;
                    // The loop does not stop at the first match, so when sibling folders share a
                    // display name, the last one enumerated becomes the parent for the next
                    // segment.
                    foreach (FolderInfo folderInfo2 in enumerable)
                    {
                        if (folderInfo2.DisplayName == value)
                        {
                            flag = true;
                            folderInfo = folderInfo2;
                        }
                    }
                    if (!flag)
                    {
                        // An empty type is resolved from the first segment that has to be created,
                        // and that type is then reused for every deeper segment created in the
                        // same call. For example, "A\B\C" where only "A" exists creates both "B"
                        // and "C" with the type chosen for "B".
                        if (FolderType == "")
                        {
                            if (value == ggR28nsJVAaC6qvGy2.s5FuYZGG2RKhYsesRd.Gard20JhnC(1262))
                            {
                                FolderType = ggR28nsJVAaC6qvGy2.s5FuYZGG2RKhYsesRd.Gard20JhnC(1612);
                            }
                            else if (value == ggR28nsJVAaC6qvGy2.s5FuYZGG2RKhYsesRd.Gard20JhnC(1224))
                            {
                                FolderType = ggR28nsJVAaC6qvGy2.s5FuYZGG2RKhYsesRd.Gard20JhnC(1586);
                            }
                            else if (value == ggR28nsJVAaC6qvGy2.s5FuYZGG2RKhYsesRd.Gard20JhnC(1204))
                            {
                                FolderType = ggR28nsJVAaC6qvGy2.s5FuYZGG2RKhYsesRd.Gard20JhnC(1378);
                            }
                            else if (value == ggR28nsJVAaC6qvGy2.s5FuYZGG2RKhYsesRd.Gard20JhnC(1244))
                            {
                                FolderType = ggR28nsJVAaC6qvGy2.s5FuYZGG2RKhYsesRd.Gard20JhnC(1450);
                            }
                            else if (value == ggR28nsJVAaC6qvGy2.s5FuYZGG2RKhYsesRd.Gard20JhnC(1510))
                            {
                                FolderType = ggR28nsJVAaC6qvGy2.s5FuYZGG2RKhYsesRd.Gard20JhnC(1536);
                            }
                            else if (value == ggR28nsJVAaC6qvGy2.s5FuYZGG2RKhYsesRd.Gard20JhnC(1632))
                            {
                                FolderType = ggR28nsJVAaC6qvGy2.s5FuYZGG2RKhYsesRd.Gard20JhnC(1490);
                            }
                            else
                            {
                                FolderType = ggR28nsJVAaC6qvGy2.s5FuYZGG2RKhYsesRd.Gard20JhnC(1612);
                            }
                        }
                        folderInfo = folderInfo.AddSubFolder(value, FolderType);
                    }
                }
                catch
                {
                }
            }
            // This returns the full path of the folder just reached or created.
            return folderInfo.RetrieveFullPath();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private string SaveMimeMessage(string filePath, string unusedValue, string body, string bodyType, string attachments, string from, string to, string cc, string bcc, string date, string subject)
        {
            string text = "";
            try
            {
                Mime mime = new Mime();
                MimeEntity mainEntity = mime.MainEntity;
                mainEntity.To = new AddressList();
                to = to.Trim();
                if (to != "")
                {
                    // A parse error in any entry abandons the remaining entries of that list,
                    // while the entries already added are kept.
                    try
                    {
                        string[] array = Regex.Split(to, ggR28nsJVAaC6qvGy2.s5FuYZGG2RKhYsesRd.Gard20JhnC(150));
                        foreach (string text2 in array)
                        {
                            if (!(text2 == ""))
                            {
                                // Each recipient entry is split into at most two meaningful parts.
                                // Only the first two are used, and the second is cleaned before
                                // use; any further parts are ignored.
                                string[] array2 = Regex.Split(text2, ggR28nsJVAaC6qvGy2.s5FuYZGG2RKhYsesRd.Gard20JhnC(660));
                                int num = 0;
                                string text3 = "";
                                string text4 = "";
                                num = array2.Length;
                                if (num == 1)
                                {
                                    mainEntity.To.Add(new MailboxAddress(text2));
                                }
                                else
                                {
                                    if (num > 1)
                                    {
                                        text3 = array2[0];
                                        text4 = array2[1];
                                        string value = text4.Replace(ggR28nsJVAaC6qvGy2.s5FuYZGG2RKhYsesRd.Gard20JhnC(666), ggR28nsJVAaC6qvGy2.s5FuYZGG2RKhYsesRd.Gard20JhnC(866));
                                        text4 = value;
                                    }
                                    // When both parts are equal after cleaning, a single-argument
                                    // address is added instead of a display-name-plus-address
                                    // pair.
                                    if (text3 == text4)
                                    {
                                        mainEntity.To.Add(new MailboxAddress(text3));
                                    }
                                    else
                                    {
                                        mainEntity.To.Add(new MailboxAddress(text3, text4));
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
                        mainEntity.From = new AddressList();
                        from = from.Trim();
                        string[] array3 = Regex.Split(from, ggR28nsJVAaC6qvGy2.s5FuYZGG2RKhYsesRd.Gard20JhnC(150));
                        foreach (string text5 in array3)
                        {
                            if (!(text5 == ""))
                            {
                                string[] array4 = Regex.Split(text5, ggR28nsJVAaC6qvGy2.s5FuYZGG2RKhYsesRd.Gard20JhnC(660));
                                int num2 = 0;
                                num2 = array4.Length;
                                if (num2 == 1)
                                {
                                    mainEntity.From.Add(new MailboxAddress(text5));
                                }
                                else
                                {
                                    string text7 = "";
                                    string text8 = "";
                                    if (num2 > 1)
                                    {
                                        text7 = array4[0];
                                        text8 = array4[1];
                                        string value3 = text8.Replace(ggR28nsJVAaC6qvGy2.s5FuYZGG2RKhYsesRd.Gard20JhnC(666), ggR28nsJVAaC6qvGy2.s5FuYZGG2RKhYsesRd.Gard20JhnC(866));
                                        text8 = value3;
                                    }
                                    if (text7 == text8)
                                    {
                                        mainEntity.From.Add(new MailboxAddress(text7));
                                    }
                                    else
                                    {
                                        mainEntity.From.Add(new MailboxAddress(text7, text8));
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
                        string[] array5 = Regex.Split(cc, ggR28nsJVAaC6qvGy2.s5FuYZGG2RKhYsesRd.Gard20JhnC(150));
                        foreach (string text9 in array5)
                        {
                            if (!(text9 == ""))
                            {
                                string[] array6 = Regex.Split(text9, ggR28nsJVAaC6qvGy2.s5FuYZGG2RKhYsesRd.Gard20JhnC(660));
                                int num3 = 0;
                                num3 = array6.Length;
                                if (num3 == 1)
                                {
                                    mainEntity.Cc.Add(new MailboxAddress(text9));
                                }
                                else
                                {
                                    string text10 = "";
                                    string text11 = "";
                                    if (num3 > 1)
                                    {
                                        text10 = array6[0];
                                        text11 = array6[1];
                                        string value5 = text11.Replace(ggR28nsJVAaC6qvGy2.s5FuYZGG2RKhYsesRd.Gard20JhnC(666), ggR28nsJVAaC6qvGy2.s5FuYZGG2RKhYsesRd.Gard20JhnC(866));
                                        text11 = value5;
                                    }
                                    if (text10 == text11)
                                    {
                                        mainEntity.Cc.Add(new MailboxAddress(text10));
                                    }
                                    else
                                    {
                                        mainEntity.Cc.Add(new MailboxAddress(text10, text11));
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
                        string[] array7 = Regex.Split(bcc, ggR28nsJVAaC6qvGy2.s5FuYZGG2RKhYsesRd.Gard20JhnC(150));
                        foreach (string text12 in array7)
                        {
                            if (!(text12 == ""))
                            {
                                string[] array8 = Regex.Split(text12, ggR28nsJVAaC6qvGy2.s5FuYZGG2RKhYsesRd.Gard20JhnC(660));
                                int num4 = 0;
                                num4 = array8.Length;
                                if (num4 == 1)
                                {
                                    mainEntity.Bcc.Add(new MailboxAddress(text12));
                                }
                                else
                                {
                                    string text13 = "";
                                    string text14 = "";
                                    if (num4 > 1)
                                    {
                                        text13 = array8[0];
                                        text14 = array8[1];
                                        string value7 = text14.Replace(ggR28nsJVAaC6qvGy2.s5FuYZGG2RKhYsesRd.Gard20JhnC(666), ggR28nsJVAaC6qvGy2.s5FuYZGG2RKhYsesRd.Gard20JhnC(866));
                                        text14 = value7;
                                    }
                                    if (text13 == text14)
                                    {
                                        mainEntity.Bcc.Add(new MailboxAddress(text13));
                                    }
                                    else
                                    {
                                        mainEntity.Bcc.Add(new MailboxAddress(text13, text14));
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
                // uses the current culture, so the same text can parse differently on different
                // machines.
                if (date != null && !(date == ""))
                {
                    try
                    {
                        mainEntity.Date = DateTime.Parse(date);
                    }
                    catch
                    {
                    }
                }
                if (subject != null)
                {
                    mainEntity.Subject = subject;
                }
                try
                {
                    // The message is always multipart/mixed, even when it has no attachments and
                    // only the body part follows.
                    mainEntity.ContentType = MediaType_enum.Multipart_mixed;
                    if (attachments != "")
                    {
                        string[] array9 = Regex.Split(attachments, ggR28nsJVAaC6qvGy2.s5FuYZGG2RKhYsesRd.Gard20JhnC(998));
                        foreach (string text15 in array9)
                        {
                            if (!(text15 == ""))
                            {
                                // Only the file name, without its directory, is stored as the
                                // attachment name.
                                text = Path.GetFileName(text15);
                                // Attachments are added before the body part, so the body is the
                                // last child entity.
                                MimeEntity mimeEntity = mainEntity.ChildEntities.Add();
                                mimeEntity.ContentType = MediaType_enum.Application_octet_stream;
                                mimeEntity.ContentDisposition = ContentDisposition_enum.Attachment;
                                mimeEntity.ContentTransferEncoding = ContentTransferEncoding_enum.Base64;
                                mimeEntity.ContentDisposition_FileName = text;
                                // The file is read from disk at this point. If a file is missing,
                                // the guard below stops the remaining attachments, but the body is
                                // still written.
                                mimeEntity.DataFromFile(text15);
                            }
                        }
                    }
                }
                catch
                {
                }
                try
                {
                    MimeEntity mimeEntity2 = mainEntity.ChildEntities.Add();
                    // Body types other than the two checked here leave an empty child entity with
                    // no content set.
                    if (bodyType == ggR28nsJVAaC6qvGy2.s5FuYZGG2RKhYsesRd.Gard20JhnC(958))
                    {
                        mimeEntity2.ContentType = MediaType_enum.Text_plain;
                        mimeEntity2.ContentTransferEncoding = ContentTransferEncoding_enum.QuotedPrintable;
                        mimeEntity2.ContentDisposition = ContentDisposition_enum.Inline;
                        mimeEntity2.DataText = body;
                    }
                    else if (bodyType == ggR28nsJVAaC6qvGy2.s5FuYZGG2RKhYsesRd.Gard20JhnC(946))
                    {
                        mimeEntity2.ContentType = MediaType_enum.Text_html;
                        mimeEntity2.ContentTransferEncoding = ContentTransferEncoding_enum.QuotedPrintable;
                        mimeEntity2.ContentDisposition = ContentDisposition_enum.Inline;
                        mimeEntity2.DataText = body;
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

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static string ReadFileText(string e)
        {
            StreamReader i;
            string text = "";
            char value;
            int count = 0;
            i = new StreamReader(e, Encoding.UTF8, true);
            while (!i.EndOfStream)
            {
                // End of stream is checked before each Read, so an empty file gives an empty
                // string.
                value = (char)i.Read();
                if (Convert.ToInt32(value) != 0)
                {
                    text = string.Concat(text, value);
                }
                count++;
            }
            i.Close();
            i.Dispose();
            return text;
        }
    }
}
