// Plain stand-in for the mailbox (PST) part of Aspose.Email (paid, not served here; no served package
// reads or writes PST). A mailbox is one XML file of this stand-in's own, which a person can write by
// hand (README.md shows an example). Only the members that src/ calls exist. Each change is written
// to the file at once.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Aspose.Email.Mapi;

namespace Aspose.Email.Storage.Pst
{
    public enum FileFormatVersion { Ansi, Unicode }

    public enum StandardIpmFolder
    {
        Inbox, Outbox, SentItems, DeletedItems, Drafts, Contacts, Appointments, Journal, Notes, Tasks,
        DraftsFolder = Drafts,
        Journals = Journal
    }

    public sealed class PersonalStorage : IDisposable
    {
        private readonly string path;
        private readonly bool writable;
        private bool disposed;
        internal readonly XDocument Document;

        private PersonalStorage(string path, XDocument document, bool writable)
        {
            this.path = path;
            this.Document = document;
            this.writable = writable;
            Store = new StoreInfo(this);
        }

        public static PersonalStorage FromFile(string path)
        {
            return FromFile(path, false);
        }

        public static PersonalStorage FromFile(string path, bool writable)
        {
            XDocument document = XDocument.Load(path);
            if (document.Root == null || document.Root.Name != "mailbox")
                throw new InvalidDataException("Not a mailbox file: " + path);
            return new PersonalStorage(path, document, writable);
        }

        public static PersonalStorage Create(string path, FileFormatVersion version)
        {
            PersonalStorage storage = new PersonalStorage(path, new XDocument(new XElement("mailbox", new XAttribute("name", ""))), true);
            storage.Save();
            return storage;
        }

        public StoreInfo Store { get; private set; }

        public FolderInfo RootFolder
        {
            get { return new FolderInfo(this, Document.Root); }
        }

        public FolderInfo GetFolderById(string entryId)
        {
            XElement element = Document.Root;
            foreach (string part in entryId.Split(new[] { '.' }, StringSplitOptions.RemoveEmptyEntries))
            {
                element = element.Elements("folder").ElementAtOrDefault(int.Parse(part));
                if (element == null)
                    return null;
            }
            return new FolderInfo(this, element);
        }

        public FolderInfo GetSubFolder(string name)
        {
            return RootFolder.GetSubFolder(name);
        }

        public MessageInfoCollection GetContents(FolderInfo folder)
        {
            return folder.GetContents();
        }

        public MapiMessage ExtractMessage(MessageInfo info)
        {
            return MapiMessage.FromXml(info.Element);
        }

        public FolderInfo CreatePredefinedFolder(string name, StandardIpmFolder type)
        {
            FolderInfo existing = RootFolder.GetSubFolder(name);
            if (existing != null)
                return existing;
            string containerClass;
            switch (type)
            {
                case StandardIpmFolder.Contacts: containerClass = "IPF.Contact"; break;
                case StandardIpmFolder.Appointments: containerClass = "IPF.Appointment"; break;
                case StandardIpmFolder.Journal: containerClass = "IPF.Journal"; break;
                case StandardIpmFolder.Notes: containerClass = "IPF.StickyNote"; break;
                case StandardIpmFolder.Tasks: containerClass = "IPF.Task"; break;
                default: containerClass = "IPF.Note"; break;
            }
            return RootFolder.AddSubFolder(name, containerClass);
        }

        internal void Save()
        {
            if (disposed)
                throw new ObjectDisposedException(path);
            if (!writable)
                throw new InvalidOperationException("The mailbox was opened read-only.");
            Document.Save(path);
        }

        public void Dispose()
        {
            disposed = true;
        }
    }

    public sealed class StoreInfo
    {
        private readonly PersonalStorage storage;

        internal StoreInfo(PersonalStorage storage)
        {
            this.storage = storage;
        }

        public void ChangeDisplayName(string name)
        {
            storage.Document.Root.SetAttributeValue("name", name);
            storage.Save();
        }
    }

    public sealed class FolderInfo
    {
        private readonly PersonalStorage storage;
        private readonly XElement element;

        internal FolderInfo(PersonalStorage storage, XElement element)
        {
            this.storage = storage;
            this.element = element;
        }

        public string DisplayName
        {
            get { return (string)element.Attribute("name") ?? ""; }
        }

        public string ContainerClass
        {
            get { return (string)element.Attribute("class") ?? ""; }
        }

        /// <summary>The folder's position from the root, e.g. "0.2": the same on every open of an unchanged file.</summary>
        public string EntryId
        {
            get
            {
                List<string> parts = new List<string>();
                for (XElement e = element; e.Parent != null; e = e.Parent)
                    parts.Insert(0, e.Parent.Elements("folder").ToList().IndexOf(e).ToString());
                return string.Join(".", parts);
            }
        }

        public int ContentCount
        {
            get { return element.Elements("message").Count(); }
        }

        public FolderInfoCollection GetSubFolders()
        {
            FolderInfoCollection folders = new FolderInfoCollection();
            folders.AddRange(EnumerateFolders());
            return folders;
        }

        public IEnumerable<FolderInfo> EnumerateFolders()
        {
            return element.Elements("folder").Select(e => new FolderInfo(storage, e)).ToList();
        }

        public FolderInfo GetSubFolder(string name)
        {
            return EnumerateFolders().FirstOrDefault(f => f.DisplayName == name);
        }

        public FolderInfo AddSubFolder(string name)
        {
            return AddSubFolder(name, "IPF.Note");
        }

        public FolderInfo AddSubFolder(string name, string containerClass)
        {
            XElement folder = new XElement("folder", new XAttribute("name", name), new XAttribute("class", containerClass ?? ""));
            element.Add(folder);
            storage.Save();
            return new FolderInfo(storage, folder);
        }

        public MessageInfoCollection GetContents()
        {
            MessageInfoCollection messages = new MessageInfoCollection();
            messages.AddRange(element.Elements("message").Select(e => new MessageInfo(e)));
            return messages;
        }

        public void AddMessage(MapiMessage message)
        {
            element.Add(message.ToXml());
            storage.Save();
        }

        /// <summary>The display names from the root's child down to this folder, joined by backslashes.</summary>
        public string RetrieveFullPath()
        {
            List<string> names = new List<string>();
            for (XElement e = element; e.Parent != null; e = e.Parent)
                names.Insert(0, (string)e.Attribute("name") ?? "");
            return string.Join("\\", names);
        }
    }

    public sealed class FolderInfoCollection : List<FolderInfo>
    {
    }

    public sealed class MessageInfo
    {
        internal readonly XElement Element;

        internal MessageInfo(XElement element)
        {
            Element = element;
        }
    }

    public sealed class MessageInfoCollection : List<MessageInfo>
    {
    }
}

namespace Aspose.Email
{
    /// <summary>Stands in for the licence check: it refuses every licence.</summary>
    public sealed class License
    {
        public void SetLicense(Stream stream)
        {
            throw new InvalidOperationException("The licence was refused.");
        }
    }
}
