// Stand-in for the Exchange 2003 / 2013 servers, which can't be had here.
// Their data lives in one folder (EXCHANGE_STANDIN_DATA, default ~/.exchange-standin), one
// subfolder per server:
//   server.xml   the administrator's credentials, the mailboxes, the import requests and the
//                credentials recorded by cmdkey
//   public.pst   the public folders, as a store file
//   mailbox\     one store file per mailbox
// The Outlook stand-in keeps its cached IMAP stores where Outlook does, in the user's local
// application data, Microsoft\Outlook\.
using System;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace ExchangeStandIn
{
    /// <summary>The folder of every stand-in server and the server.xml of one of them.</summary>
    public static class ExchangeData
    {
        public static string Root
        {
            get
            {
                string root = Environment.GetEnvironmentVariable("EXCHANGE_STANDIN_DATA");
                if (string.IsNullOrEmpty(root))
                {
                    root = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), ".exchange-standin");
                }
                return root;
            }
        }

        public static string ServerFolder(string server)
        {
            return Path.Combine(Root, server.ToLowerInvariant());
        }

        public static string PublicFolderStore(string server)
        {
            return Path.Combine(ServerFolder(server), "public.pst");
        }

        public static string MailboxStore(string server, string mailbox)
        {
            return Path.Combine(ServerFolder(server), "mailbox", mailbox + ".pst");
        }

        /// <summary>The cached store of an IMAP account of an Outlook profile.</summary>
        public static string ImapCacheStore(string profile, string account)
        {
            return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "Microsoft", "Outlook", account + " - " + profile + ".pst");
        }

        public static XDocument LoadServer(string server)
        {
            string path = Path.Combine(ServerFolder(server), "server.xml");
            return File.Exists(path) ? XDocument.Load(path) : new XDocument(new XElement("server"));
        }

        public static void SaveServer(string server, XDocument doc)
        {
            Directory.CreateDirectory(ServerFolder(server));
            doc.Save(Path.Combine(ServerFolder(server), "server.xml"));
        }

        public static bool IsAdministrator(string server, string user, string password)
        {
            return LoadServer(server).Root.Elements("administrator").Any(a =>
                string.Equals((string)a.Attribute("user"), user, StringComparison.OrdinalIgnoreCase)
                && (string)a.Attribute("password") == password);
        }

        public static bool HasMailbox(string server, string mailbox)
        {
            return LoadServer(server).Root.Elements("mailbox").Any(m =>
                string.Equals((string)m.Attribute("name"), mailbox, StringComparison.OrdinalIgnoreCase));
        }
    }
}
