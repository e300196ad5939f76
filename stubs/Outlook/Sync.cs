// Stand-in for Outlook's Send/Receive of IMAP accounts: each account of the profile signs in to
// its IMAP server with its "IMAP Password" and downloads every folder's messages (sent time,
// subject, attachment count) into the account's cached store; a delivery report
// (multipart/report) becomes a report item, as in Outlook.
using System;
using System.Collections;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using ExchangeStandIn;
using MailKit;
using MailKit.Net.Imap;
using MailKit.Security;
using Microsoft.Office.Interop.Outlook;
using Microsoft.Win32;

namespace OutlookStandIn
{
    /// <summary>An IMAP account of a profile, as the registry holds it.</summary>
    internal class ImapAccount
    {
        internal ImapAccount(RegistryKey key)
        {
            this.Name = Text(key.GetValue("Account Name"));
            this.Server = Text(key.GetValue("IMAP Server"));
            this.User = Text(key.GetValue(MigrationTool.ApplicationConst.REG_IMAPUSER));
            this.Port = (int)key.GetValue("IMAP Port", 143);
            this.Password = Decrypt(key.GetValue(MigrationTool.ApplicationConst.REG_IMAPPASSWORD) as byte[]);
        }

        internal string Name { get; private set; }
        internal string Server { get; private set; }
        internal string User { get; private set; }
        internal int Port { get; private set; }
        internal string Password { get; private set; }

        private static string Text(object value)
        {
            return Encoding.Unicode.GetString((byte[])value).TrimEnd('\0');
        }

        /// <summary>The layout of RegistryValue.EncryptImapPassword: a marker byte, the DPAPI bytes, a trailing 0.</summary>
        private static string Decrypt(byte[] value)
        {
            if (value == null || value.Length < 3)
            {
                return null;
            }
            byte[] encrypted = value.Skip(1).Take(value.Length - 2).ToArray();
            return Encoding.Unicode.GetString(ProtectedData.Unprotect(encrypted, null, DataProtectionScope.CurrentUser)).TrimEnd('\0');
        }
    }

    public class OutlookSyncObjects : SyncObjects
    {
        private readonly SyncObject[] syncObjects;

        internal OutlookSyncObjects(params SyncObject[] syncObjects)
        {
            this.syncObjects = syncObjects;
        }

        public int Count
        {
            get { return this.syncObjects.Length; }
        }

        public SyncObject this[object Index]
        {
            get { return this.syncObjects[Convert.ToInt32(Index) - 1]; }
        }

        public IEnumerator GetEnumerator()
        {
            return this.syncObjects.GetEnumerator();
        }
    }

    /// <summary>The Send/Receive group of all accounts.</summary>
    public class OutlookSyncObject : SyncObject
    {
        private readonly OutlookNameSpace session;

        internal OutlookSyncObject(OutlookNameSpace session)
        {
            this.session = session;
        }

        public event SyncObjectEvents_SyncEndEventHandler SyncEnd;

        /// <summary>
        /// This Start signs in and downloads every account, then raises SyncEnd before it returns,
        /// all on the calling thread. Outlook's SyncObject.Start only begins the Send/Receive and
        /// raises SyncEnd later, when that finishes.
        /// </summary>
        public void Start()
        {
            foreach (ImapAccount account in this.session.ImapAccounts())
            {
                string path = ExchangeData.ImapCacheStore(this.session.CurrentProfileName, account.Name);
                StoreFolder root = StoreFile.OpenOrCreate(path, account.Name);
                try
                {
                    root = Download(account);
                }
                catch (AuthenticationException)
                {
                    // A refused sign-in leaves the account as it was.
                }
                StoreFile.Save(path, root);
                this.session.Replace(path, root);
            }

            if (this.SyncEnd != null)
            {
                this.SyncEnd();
            }
        }

        private static StoreFolder Download(ImapAccount account)
        {
            StoreFolder root = new StoreFolder(account.Name);
            using (ImapClient client = new ImapClient())
            {
                client.Connect(account.Server, account.Port, SecureSocketOptions.None);
                client.Authenticate(account.User, account.Password ?? string.Empty);

                var folders = client.GetFolders(client.PersonalNamespaces[0]).ToList();
                if (!folders.Any(f => f.FullName == client.Inbox.FullName))
                {
                    folders.Insert(0, client.Inbox);
                }

                foreach (IMailFolder folder in folders)
                {
                    StoreFolder target = root;
                    foreach (string name in folder.FullName.Split(folder.DirectorySeparator))
                    {
                        target = target.GetOrAdd(name);
                    }
                    if (!folder.Exists || folder.Attributes.HasFlag(FolderAttributes.NoSelect))
                    {
                        continue;
                    }

                    folder.Open(FolderAccess.ReadOnly);
                    foreach (IMessageSummary summary in folder.Fetch(0, -1, MessageSummaryItems.Envelope | MessageSummaryItems.BodyStructure | MessageSummaryItems.InternalDate))
                    {
                        DateTimeOffset sent = summary.Envelope.Date ?? summary.InternalDate ?? DateTimeOffset.MinValue;
                        target.Items.Add(new StoreItem
                        {
                            Subject = summary.Envelope.Subject,
                            SentOn = sent.LocalDateTime,
                            AttachmentCount = summary.Attachments.Count(),
                            MessageClass = summary.Body.ContentType.IsMimeType("multipart", "report") ? "REPORT.IPM.Note" : null,
                        });
                    }
                    folder.Close();
                }
                client.Disconnect(true);
            }
            return root;
        }
    }
}
