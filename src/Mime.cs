using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace RaldaZo
{
    public enum MediaType_enum { Text_plain, Text_html, Text_rtf, Multipart_mixed, Application_octet_stream }

    public enum ContentDisposition_enum { Inline, Attachment }

    public enum ContentTransferEncoding_enum { QuotedPrintable, Base64 }

    public class MailboxAddress
    {
        public MailboxAddress(string emailAddress) : this("", emailAddress)
        {
        }

        public MailboxAddress(string displayName, string emailAddress)
        {
            DisplayName = displayName;
            EmailAddress = emailAddress;
        }

        public string DisplayName { get; private set; }
        public string EmailAddress { get; private set; }
    }

    public class AddressList : List<MailboxAddress>
    {
    }

    public class MimeEntityCollection : List<MimeEntity>
    {
        public MimeEntity Add()
        {
            MimeEntity entity = new MimeEntity();
            Add(entity);
            return entity;
        }
    }

    /// <summary>
    /// One part of a MIME message: the main entity carries the message headers, and a multipart
    /// entity holds its parts in ChildEntities.
    /// </summary>
    public class MimeEntity
    {
        /// <summary>
        /// Starts empty, so an entity with no data set reads back as "" and writes an empty body
        /// rather than failing.
        /// </summary>
        private byte[] data = new byte[0];

        public MimeEntity()
        {
            ChildEntities = new MimeEntityCollection();
        }

        public AddressList From { get; set; }
        public AddressList To { get; set; }
        public AddressList Cc { get; set; }
        public AddressList Bcc { get; set; }
        public DateTime Date { get; set; }
        public string Subject { get; set; }
        public MediaType_enum ContentType { get; set; }
        public ContentDisposition_enum ContentDisposition { get; set; }
        public ContentTransferEncoding_enum ContentTransferEncoding { get; set; }
        public string ContentDisposition_FileName { get; set; }
        public MimeEntityCollection ChildEntities { get; private set; }

        public string DataText
        {
            get { return Encoding.UTF8.GetString(data); }
            // Null is stored as no bytes, so the getter never returns null.
            set { data = Encoding.UTF8.GetBytes(value ?? ""); }
        }

        public void DataFromFile(string fileName)
        {
            // Replaces any text set earlier, and the whole file is held in memory.
            data = File.ReadAllBytes(fileName);
        }

        /// <summary>
        /// Builds the MimeKit tree for this entity. A multipart entity is rebuilt from its children
        /// recursively, and its own data, encoding, disposition and file name are not written.
        /// </summary>
        internal MimeKit.MimeEntity ToMimeKit()
        {
            if (ContentType == MediaType_enum.Multipart_mixed)
            {
                MimeKit.Multipart multipart = new MimeKit.Multipart("mixed");
                foreach (MimeEntity child in ChildEntities)
                    multipart.Add(child.ToMimeKit());
                return multipart;
            }
            MimeKit.MimePart part;
            if (ContentType == MediaType_enum.Application_octet_stream)
            {
                part = new MimeKit.MimePart("application", "octet-stream");
                part.Content = new MimeKit.MimeContent(new MemoryStream(data));
            }
            else
            {
                // Every media type other than html or rtf is written as text/plain, always as
                // UTF-8.
                MimeKit.TextPart text = new MimeKit.TextPart(ContentType == MediaType_enum.Text_html ? "html" : ContentType == MediaType_enum.Text_rtf ? "rtf" : "plain");
                text.SetText(Encoding.UTF8, DataText);
                part = text;
            }
            // Any value other than Base64 gives quoted-printable.
            part.ContentTransferEncoding = ContentTransferEncoding == ContentTransferEncoding_enum.Base64 ? MimeKit.ContentEncoding.Base64 : MimeKit.ContentEncoding.QuotedPrintable;
            part.ContentDisposition = new MimeKit.ContentDisposition(ContentDisposition == ContentDisposition_enum.Attachment ? MimeKit.ContentDisposition.Attachment : MimeKit.ContentDisposition.Inline);
            // A null or empty name leaves out the filename parameter.
            if (!string.IsNullOrEmpty(ContentDisposition_FileName))
                part.FileName = ContentDisposition_FileName;
            return part;
        }
    }

    /// <summary>
    /// A MIME message built from its main entity and written as an .eml file.
    /// </summary>
    public class Mime
    {
        public Mime()
        {
            MainEntity = new MimeEntity();
        }

        public MimeEntity MainEntity { get; private set; }

        public void ToFile(string fileName)
        {
            MimeKit.MimeMessage message = new MimeKit.MimeMessage();
            AddAddresses(message, "From", MainEntity.From);
            AddAddresses(message, "To", MainEntity.To);
            AddAddresses(message, "Cc", MainEntity.Cc);
            AddAddresses(message, "Bcc", MainEntity.Bcc);
            // The default DateTime counts as unset, so the message keeps its own Date value.
            if (MainEntity.Date != default(DateTime))
                message.Date = MainEntity.Date;
            // A null subject is written as an empty one.
            message.Subject = MainEntity.Subject ?? "";
            message.Body = MainEntity.ToMimeKit();
            message.WriteTo(fileName);
        }

        /// <summary>
        /// Writes the addresses into the header as they are given, so an address that is not a
        /// valid addr-spec is still written.
        /// </summary>
        private static void AddAddresses(MimeKit.MimeMessage message, string field, AddressList addresses)
        {
            // A null or empty list adds no header.
            if (addresses == null || addresses.Count == 0)
                return;
            List<string> values = new List<string>();
            foreach (MailboxAddress address in addresses)
                values.Add(string.IsNullOrEmpty(address.DisplayName) ? address.EmailAddress : MimeKit.Utils.MimeUtils.Quote(address.DisplayName) + " <" + address.EmailAddress + ">");
            message.Headers.Replace(field, string.Join(", ", values));
        }
    }
}
