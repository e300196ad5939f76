// Stand-in store file: what a PST (or a server's folder tree) is to these stand-ins.
// One XML file of nested folders and their mail items:
//   <folder name="..."><item subject="..." senton="..." attachments="1"/><folder name="...">...</folder></folder>
// An item that is not a mail item carries Outlook's message class: class="REPORT.IPM.Note".
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml;
using System.Xml.Linq;

namespace ExchangeStandIn
{
    /// <summary>A mail item of a store.</summary>
    public class StoreItem
    {
        public string Subject { get; set; }
        public DateTime SentOn { get; set; }
        public int AttachmentCount { get; set; }

        /// <summary>The message class of an item that is not a mail item; null for a mail item.</summary>
        public string MessageClass { get; set; }
    }

    /// <summary>A folder of a store, with its items and subfolders.</summary>
    public class StoreFolder
    {
        public StoreFolder(string name)
        {
            this.Name = name;
            this.Folders = new List<StoreFolder>();
            this.Items = new List<StoreItem>();
        }

        public string Name { get; set; }
        public StoreFolder Parent { get; set; }
        public List<StoreFolder> Folders { get; private set; }
        public List<StoreItem> Items { get; private set; }

        public StoreFolder Add(string name)
        {
            StoreFolder folder = new StoreFolder(name) { Parent = this };
            this.Folders.Add(folder);
            return folder;
        }

        /// <summary>The subfolder of that name, created when missing.</summary>
        public StoreFolder GetOrAdd(string name)
        {
            return this.Folders.FirstOrDefault(f => f.Name == name) ?? this.Add(name);
        }

        /// <summary>A deep copy of this folder under the destination.</summary>
        public StoreFolder CopyTo(StoreFolder destination)
        {
            StoreFolder copy = destination.Add(this.Name);
            copy.Items.AddRange(this.Items.Select(i => new StoreItem { Subject = i.Subject, SentOn = i.SentOn, AttachmentCount = i.AttachmentCount, MessageClass = i.MessageClass }));
            foreach (StoreFolder child in this.Folders)
            {
                child.CopyTo(copy);
            }
            return copy;
        }

        public void Delete()
        {
            this.Parent.Folders.Remove(this);
        }
    }

    /// <summary>Reads and writes store files.</summary>
    public static class StoreFile
    {
        /// <summary>The root folder of the store file; throws when the file is not a store file.</summary>
        public static StoreFolder Load(string path)
        {
            return Read(XDocument.Load(path).Root);
        }

        /// <summary>The store file at that path, or a new one when there is none.</summary>
        public static StoreFolder OpenOrCreate(string path, string rootName)
        {
            return File.Exists(path) ? Load(path) : new StoreFolder(rootName);
        }

        public static void Save(string path, StoreFolder root)
        {
            string folder = Path.GetDirectoryName(Path.GetFullPath(path));
            Directory.CreateDirectory(folder);
            new XDocument(Write(root)).Save(path);
        }

        private static StoreFolder Read(XElement element)
        {
            if (element.Name != "folder")
            {
                throw new InvalidDataException("not a store file");
            }
            StoreFolder folder = new StoreFolder((string)element.Attribute("name"));
            foreach (XElement item in element.Elements("item"))
            {
                folder.Items.Add(new StoreItem
                {
                    Subject = (string)item.Attribute("subject"),
                    SentOn = XmlConvert.ToDateTime((string)item.Attribute("senton"), XmlDateTimeSerializationMode.RoundtripKind),
                    AttachmentCount = (int)item.Attribute("attachments"),
                    MessageClass = (string)item.Attribute("class"),
                });
            }
            foreach (XElement child in element.Elements("folder"))
            {
                StoreFolder sub = Read(child);
                sub.Parent = folder;
                folder.Folders.Add(sub);
            }
            return folder;
        }

        private static XElement Write(StoreFolder folder)
        {
            return new XElement("folder", new XAttribute("name", folder.Name),
                folder.Items.Select(i => new XElement("item",
                    new XAttribute("subject", i.Subject ?? string.Empty),
                    new XAttribute("senton", XmlConvert.ToString(i.SentOn, XmlDateTimeSerializationMode.RoundtripKind)),
                    new XAttribute("attachments", i.AttachmentCount),
                    i.MessageClass == null ? null : new XAttribute("class", i.MessageClass))),
                folder.Folders.Select(Write));
        }
    }
}
