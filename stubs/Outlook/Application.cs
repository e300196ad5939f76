// Stand-in for Outlook's object model (Outlook.Application and the objects behind it), with the
// members that OutlookOperation and RebootOutLookProccess call. Stores are store files of
// stubs/Exchange: added PST files, the cached IMAP accounts, the Exchange mailbox and the
// public folders of the profile's Exchange server.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using ExchangeStandIn;
using Microsoft.Office.Interop.Outlook;
using Microsoft.Win32;

namespace OutlookStandIn
{
    [ProgId("Outlook.Application")]
    [ComVisible(true)]
    public class OutlookApplication : Microsoft.Office.Interop.Outlook.Application
    {
        private readonly OutlookNameSpace session = new OutlookNameSpace();

        public NameSpace Session
        {
            get { return this.session; }
        }

        public NameSpace GetNamespace(string Type)
        {
            if (Type != "MAPI")
            {
                throw new COMException("Unknown namespace " + Type);
            }
            return this.session;
        }

        /// <summary>
        /// Quit here only logs off the session, which writes its store files back; Outlook's Quit
        /// also closes Outlook itself.
        /// </summary>
        public void Quit()
        {
            this.session.Logoff();
        }
    }

    /// <summary>A store: one store file and its root folder.</summary>
    public class OutlookStore : Store
    {
        internal OutlookStore(string filePath, StoreFolder root)
        {
            this.FilePath = filePath;
            this.Root = new OutlookFolder(root, this);
        }

        public string FilePath { get; private set; }

        internal OutlookFolder Root { get; private set; }

        public MAPIFolder GetRootFolder()
        {
            return this.Root;
        }

        internal void Save()
        {
            StoreFile.Save(this.FilePath, this.Root.Inner);
        }
    }

    public class OutlookNameSpace : NameSpace
    {
        private readonly List<OutlookStore> stores = new List<OutlookStore>();
        private OutlookStore publicFolders;
        private string homeServer;

        public NameSpace Session
        {
            get { return this; }
        }

        public string CurrentProfileName { get; private set; }

        /// <summary>The root folders of every store of the profile.</summary>
        public Folders Folders
        {
            get { return new OutlookFolders(this.stores.Select(s => s.Root), null); }
        }

        public Stores Stores
        {
            get { return new OutlookStores(this.stores.ToList()); }
        }

        public SyncObjects SyncObjects
        {
            get { return new OutlookSyncObjects(new OutlookSyncObject(this)); }
        }

        /// <summary>
        /// Password, ShowDialog and NewSession are ignored here, and an empty or unknown profile
        /// throws, whereas Outlook logs on to the default profile when the profile name is empty.
        /// </summary>
        public void Logon(object Profile, object Password, object ShowDialog, object NewSession)
        {
            string profile = Profile as string;
            if (string.IsNullOrEmpty(profile) || !Profiles.Exists(profile))
            {
                throw new COMException("The profile " + profile + " does not exist.");
            }
            this.CurrentProfileName = profile;

            foreach (ImapAccount account in this.ImapAccounts())
            {
                string path = ExchangeData.ImapCacheStore(profile, account.Name);
                this.stores.Add(new OutlookStore(path, StoreFile.OpenOrCreate(path, account.Name)));
            }

            using (RegistryKey exchange = Profiles.Open(profile, Profiles.REG_KEY_EXCHANGE))
            {
                if (exchange != null)
                {
                    this.homeServer = (string)exchange.GetValue("Home Server");
                    string mailbox = (string)exchange.GetValue("Mailbox Name");
                    string path = ExchangeData.MailboxStore(this.homeServer, mailbox);
                    this.stores.Add(new OutlookStore(path, StoreFile.OpenOrCreate(path, mailbox)));
                }
            }
        }

        /// <summary>Writes back every store of the session and ends it.</summary>
        public void Logoff()
        {
            foreach (OutlookStore store in this.stores)
            {
                store.Save();
            }
            if (this.publicFolders != null)
            {
                this.publicFolders.Save();
            }
            this.stores.Clear();
            this.publicFolders = null;
        }

        public MAPIFolder GetDefaultFolder(OlDefaultFolders FolderType)
        {
            // Only the all-public-folders type is answered here, and only for a profile with an
            // Exchange server; Outlook also returns the other default folders, such as the Inbox.
            if (FolderType != OlDefaultFolders.olPublicFoldersAllPublicFolders || this.homeServer == null)
            {
                throw new COMException("The folder is not available in this profile.");
            }
            if (this.publicFolders == null)
            {
                string path = ExchangeData.PublicFolderStore(this.homeServer);
                this.publicFolders = new OutlookStore(path, StoreFile.OpenOrCreate(path, "All Public Folders"));
            }
            return this.publicFolders.Root;
        }

        /// <summary>Opens the store file at that path, or creates it.</summary>
        public void AddStoreEx(object Store, OlStoreType Type)
        {
            // The Type argument is ignored here; Outlook uses it to choose the format of a new
            // store file.
            string path = (string)Store;
            if (!this.stores.Any(s => s.FilePath == path))
            {
                this.stores.Add(new OutlookStore(path, StoreFile.OpenOrCreate(path, "Personal Folders")));
            }
        }

        /// <summary>Writes the store of that root folder and detaches it.</summary>
        public void RemoveStore(MAPIFolder Folder)
        {
            OutlookStore store = this.stores.First(s => s.Root == Folder);
            store.Save();
            this.stores.Remove(store);
        }

        public void SendAndReceive(bool showProgressDialog)
        {
            // The showProgressDialog argument is ignored here.
            this.SyncObjects[1].Start();
        }

        /// <summary>The IMAP accounts of the profile, as the PRF created them.</summary>
        internal List<ImapAccount> ImapAccounts()
        {
            List<ImapAccount> accounts = new List<ImapAccount>();
            using (RegistryKey key = Profiles.Open(this.CurrentProfileName, MigrationTool.ApplicationConst.REG_KEY_ACCOUNT))
            {
                if (key == null)
                {
                    return accounts;
                }
                foreach (string name in key.GetSubKeyNames())
                {
                    using (RegistryKey sub = key.OpenSubKey(name))
                    {
                        accounts.Add(new ImapAccount(sub));
                    }
                }
            }
            return accounts;
        }

        /// <summary>Replaces the cached store of an account after a download.</summary>
        internal void Replace(string path, StoreFolder root)
        {
            this.stores.RemoveAll(s => s.FilePath == path);
            this.stores.Add(new OutlookStore(path, root));
        }
    }

    public class OutlookFolder : Folder
    {
        internal OutlookFolder(StoreFolder inner, OutlookStore store)
        {
            this.Inner = inner;
            this.Store = store;
        }

        internal StoreFolder Inner { get; private set; }

        internal OutlookStore Store { get; private set; }

        public string Name
        {
            get { return this.Inner.Name; }
            set { this.Inner.Name = value; }
        }

        public Folders Folders
        {
            get { return new OutlookFolders(this.Inner.Folders.Select(f => new OutlookFolder(f, this.Store)), this); }
        }

        public Items Items
        {
            get { return new OutlookItems(this.Inner.Items); }
        }

        /// <summary>A deep copy of this folder under the destination.</summary>
        public MAPIFolder CopyTo(MAPIFolder DestinationFolder)
        {
            OutlookFolder destination = (OutlookFolder)DestinationFolder;
            return new OutlookFolder(this.Inner.CopyTo(destination.Inner), destination.Store);
        }

        public void Delete()
        {
            this.Inner.Delete();
        }
    }

    public class OutlookFolders : Folders
    {
        private readonly List<OutlookFolder> folders;
        private readonly OutlookFolder parent;

        internal OutlookFolders(IEnumerable<OutlookFolder> folders, OutlookFolder parent)
        {
            this.folders = folders.ToList();
            this.parent = parent;
        }

        public MAPIFolder Add(string Name, object Type)
        {
            // The Type argument is ignored here, so no folder gets the default item type that
            // Outlook would give it.
            if (this.parent == null)
            {
                throw new COMException("A store can't be added as a folder.");
            }
            return new OutlookFolder(this.parent.Inner.Add(Name), this.parent.Store);
        }

        public IEnumerator GetEnumerator()
        {
            return this.folders.GetEnumerator();
        }
    }

    public class OutlookStores : Stores
    {
        private readonly List<OutlookStore> stores;

        internal OutlookStores(List<OutlookStore> stores)
        {
            this.stores = stores;
        }

        public int Count
        {
            get { return this.stores.Count; }
        }

        public IEnumerator GetEnumerator()
        {
            return this.stores.GetEnumerator();
        }
    }

    public class OutlookItems : Items
    {
        private readonly List<object> items;

        internal OutlookItems(IEnumerable<StoreItem> items)
        {
            this.items = items.Select(i => i.MessageClass == null ? new OutlookMailItem(i) : (object)new OutlookReportItem()).ToList();
        }

        public int Count
        {
            get { return this.items.Count; }
        }

        public object GetFirst()
        {
            return this.items.FirstOrDefault();
        }

        public object GetLast()
        {
            return this.items.LastOrDefault();
        }

        public IEnumerator GetEnumerator()
        {
            return this.items.GetEnumerator();
        }
    }

    public class OutlookMailItem : MailItem
    {
        private readonly StoreItem item;

        internal OutlookMailItem(StoreItem item)
        {
            this.item = item;
        }

        public DateTime SentOn
        {
            get { return this.item.SentOn; }
        }

        public string Subject
        {
            get { return this.item.Subject; }
            set { this.item.Subject = value; }
        }

        public Attachments Attachments
        {
            get { return new OutlookAttachments(this.item.AttachmentCount); }
        }
    }

    /// <summary>An item that is not a mail item: a report, with no sent time.</summary>
    public class OutlookReportItem
    {
    }

    public class OutlookAttachments : Attachments
    {
        internal OutlookAttachments(int count)
        {
            this.Count = count;
        }

        public int Count { get; private set; }

        public IEnumerator GetEnumerator()
        {
            // The enumerator here yields the numbers 1 to Count rather than the Attachment objects
            // that Outlook's collection holds.
            return Enumerable.Range(1, this.Count).GetEnumerator();
        }
    }
}
