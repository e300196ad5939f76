// Stand-in for what the scripts of ShellCommand\ do against Exchange 2013 through remoting:
// each command is carried out on the stand-in server data of stubs/Exchange.
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Management.Automation.Runspaces;
using System.Xml.Linq;
using ExchangeStandIn;

namespace System.Management.Automation
{
    internal static class ExchangeCommands
    {
        internal static IEnumerable<object> Run(Runspace runspace, string name, Dictionary<string, object> parameters)
        {
            switch (name.ToLowerInvariant())
            {
                case "myfunc-create-exchange2013":
                    return Create(runspace, new Uri((string)parameters["hostname"]).Host, (string)parameters["username"], (string)parameters["passwd"]);
                case "myfunc-delete-exchange2013":
                    ((PSSession)parameters["sess"]).Closed = true;
                    return new object[0];
                case "myfunc-check-exchange2013":
                    return Check((PSSession)parameters["sess"], (string)parameters["name"]);
                case "myfunc-import-exchange2013":
                    return Import((PSSession)parameters["sess"], (string)parameters["mailboxname"], (string)parameters["pstpath"], (string)parameters["name"]);
                case "myfunc-getstatus-exchange2013":
                    string[] statuses = parameters["status"] as string[] ?? new[] { (string)parameters["status"] };
                    return Requests(runspace.ImportedServer, (string)parameters["name"])
                        .Where(r => statuses.Contains((string)r.Attribute("status")))
                        .Select(r => (object)(string)r.Attribute("name")).ToList();
                case "myfunc-remove-exchange2013":
                    Remove(runspace.ImportedServer, (string)parameters["name"]);
                    return new object[0];
                case "myfunc-credwrite":
                    WriteCredential((string)parameters["hostname"], (string)parameters["username"], (string)parameters["passwd"]);
                    return new object[0];
                default:
                    throw new CommandNotFoundException(name);
            }
        }

        /// <summary>New-PSSession: a session only for the server's administrator.</summary>
        private static IEnumerable<object> Create(Runspace runspace, string server, string user, string password)
        {
            if (!ExchangeData.IsAdministrator(server, user, password))
            {
                return new object[0];
            }
            runspace.ImportedServer = server;
            return new object[] { new PSSession(server) };
        }

        /// <summary>Get-Mailbox: the identity and the name of the mailbox.</summary>
        private static IEnumerable<object> Check(PSSession session, string mailbox)
        {
            XElement found = ExchangeData.LoadServer(session.ComputerName).Root.Elements("mailbox")
                .FirstOrDefault(m => string.Equals((string)m.Attribute("name"), mailbox, StringComparison.OrdinalIgnoreCase));
            if (found == null)
            {
                return new object[0];
            }
            return new object[] { session.ComputerName + "/" + (string)found.Attribute("name"), (string)found.Attribute("name") };
        }

        /// <summary>New-MailboxImportRequest: the PST's folders and items go into the mailbox.</summary>
        private static IEnumerable<object> Import(PSSession session, string mailbox, string pstPath, string requestName)
        {
            string server = session.ComputerName;
            if (!ExchangeData.HasMailbox(server, mailbox))
            {
                return new object[0];
            }

            // The request is recorded as Completed, or Failed, within this same call. Exchange's
            // New-MailboxImportRequest only queues a request, which moves through Queued and
            // InProgress and reaches Completed later.
            string status = "Completed";
            try
            {
                StoreFolder pst = StoreFile.Load(pstPath);
                string mailboxPath = ExchangeData.MailboxStore(server, mailbox);
                StoreFolder target = StoreFile.OpenOrCreate(mailboxPath, mailbox);
                target.Items.AddRange(pst.Items);
                foreach (StoreFolder folder in pst.Folders)
                {
                    folder.CopyTo(target);
                }
                StoreFile.Save(mailboxPath, target);
            }
            catch (Exception ex) when (ex is IOException || ex is System.Xml.XmlException || ex is UnauthorizedAccessException)
            {
                status = "Failed";
            }

            XDocument doc = ExchangeData.LoadServer(server);
            doc.Root.Add(new XElement("request", new XAttribute("name", requestName), new XAttribute("mailbox", mailbox), new XAttribute("status", status)));
            ExchangeData.SaveServer(server, doc);
            return new object[] { requestName };
        }

        private static IEnumerable<XElement> Requests(string server, string requestName)
        {
            return ExchangeData.LoadServer(server).Root.Elements("request")
                .Where(r => (string)r.Attribute("name") == requestName).ToList();
        }

        /// <summary>Remove-MailboxImportRequest.</summary>
        private static void Remove(string server, string requestName)
        {
            XDocument doc = ExchangeData.LoadServer(server);
            doc.Root.Elements("request").Where(r => (string)r.Attribute("name") == requestName).Remove();
            ExchangeData.SaveServer(server, doc);
        }

        /// <summary>cmdkey /add: the credentials for that server.</summary>
        private static void WriteCredential(string server, string user, string password)
        {
            XDocument doc = ExchangeData.LoadServer(server);
            doc.Root.Elements("credential").Remove();
            doc.Root.Add(new XElement("credential", new XAttribute("user", user), new XAttribute("password", password)));
            ExchangeData.SaveServer(server, doc);
        }
    }
}
