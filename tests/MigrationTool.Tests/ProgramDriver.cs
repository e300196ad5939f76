using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Linq;
using ExchangeStandIn;
using Xunit;


namespace MigrationTool.Tests
{
    /// <summary>
    /// Drives the program as a person would: the main form created as Program creates it, its
    /// buttons clicked, and every message box answered (and its text kept) as it opens.
    /// </summary>
    internal sealed class ProgramDriver : IDisposable
    {
        internal static readonly string AppPath = Path.GetDirectoryName(typeof(MigrationToolForm).Assembly.Location);

        private readonly Timer timer = new Timer { Interval = 200 };

        static ProgramDriver()
        {
            // Outlook's stand-in and the relative .\PrfTemplate are found from the program's folder.
            Directory.SetCurrentDirectory(AppPath);
            Environment.SetEnvironmentVariable("EXCHANGE_STANDIN_DATA", Path.Combine(Path.GetTempPath(), "migrationtool-tests-exchange"));

            // The trace listeners of the program's App.config write into log\ beside it.
            Directory.CreateDirectory(Path.Combine(AppPath, "log"));
        }

        internal ProgramDriver()
        {
            this.Messages = new List<string>();
            this.Answer = DialogResult.OK;
            this.Form = new MigrationToolForm();
            this.timer.Tick += (s, e) => this.AnswerOpenForms();
            this.timer.Start();
        }

        internal MigrationToolForm Form { get; private set; }

        /// <summary>The text of every message box, in order.</summary>
        internal List<string> Messages { get; private set; }

        /// <summary>What an OK/Cancel question is answered.</summary>
        internal DialogResult Answer { get; set; }

        /// <summary>
        /// Called with each other dialog (the option dialog) while it is open and no message box
        /// is; a click that opens a message box must be posted (BeginInvoke), not made here.
        /// </summary>
        internal Action<Form> OnDialog { get; set; }

        internal static object Settings
        {
            get { return typeof(MigrationToolForm).Assembly.GetType("MigrationTool.Properties.Settings").GetProperty("Default").GetValue(null); }
        }

        internal static void SetSetting(string name, object value)
        {
            ((ApplicationSettingsBase)Settings)[name] = value;
        }

        internal static object GetSetting(string name)
        {
            return ((ApplicationSettingsBase)Settings)[name];
        }

        /// <summary>Small option times, so that a run does not wait long.</summary>
        internal static void SetShortOptions()
        {
            SetSetting("Option_DownloadTimer", "1");
            SetSetting("Option_ExportTimer", "1");
            SetSetting("Option_Account", "5");
            SetSetting("Option_OutLookTimer", "3");
        }

        internal T Control<T>(string name) where T : Control
        {
            return (T)this.Form.Controls.Find(name, true).Single();
        }

        internal void SetText(string name, string text)
        {
            this.Control<Control>(name).Text = text;
        }

        /// <summary>Clicks a button as a person does, through the handler the designer wired.</summary>
        internal void Click(string button)
        {
            typeof(Button).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(this.Control<Button>(button), new object[] { EventArgs.Empty });
        }

        internal object Call(string method, params object[] args)
        {
            MethodInfo info = typeof(MigrationToolForm).GetMethods(BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance)
                .Single(m => m.Name == method && m.GetParameters().Length == args.Length
                    && m.GetParameters().Select(p => p.ParameterType).Zip(args, (t, a) => a == null || t.IsInstanceOfType(a) || t.IsByRef).All(ok => ok));
            try
            {
                return info.Invoke(this.Form, args);
            }
            catch (TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }

        internal void SetField(string field, object value)
        {
            typeof(MigrationToolForm).GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).SetValue(this.Form, value);
        }

        internal object GetField(string field)
        {
            return typeof(MigrationToolForm).GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(this.Form);
        }

        private void AnswerOpenForms()
        {
            List<Form> forms = Application.OpenForms.Cast<Form>().ToList();
            foreach (Form open in forms)
            {
                FieldInfo text = open.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                if (text != null)
                {
                    string message = (string)text.GetValue(open);
                    this.Messages.Add(message);
                    open.DialogResult = message.EndsWith("よろしいですか") ? this.Answer : DialogResult.OK;
                    return;
                }
            }
            foreach (Form open in forms)
            {
                if (open != this.Form && this.OnDialog != null)
                {
                    this.OnDialog(open);
                }
            }
        }

        public void Dispose()
        {
            this.timer.Stop();
            this.timer.Dispose();
            this.Form.Dispose();
        }

        /// <summary>A new empty folder under the temporary folder.</summary>
        internal static string NewFolder(string name)
        {
            string path = Path.Combine(Path.GetTempPath(), "migrationtool-tests", name);
            if (Directory.Exists(path))
            {
                Directory.Delete(path, true);
            }
            Directory.CreateDirectory(path);
            return path;
        }

        internal static string ReadLog(string name)
        {
            string path = Path.Combine(AppPath, "log", name);
            return File.Exists(path) ? File.ReadAllText(path) : string.Empty;
        }

        /// <summary>A stand-in Exchange server with its administrator, mailboxes and public folders.</summary>
        internal static void CreateServer(string server, string administrator, string password, string[] mailboxes, StoreFolder publicFolders)
        {
            string folder = ExchangeData.ServerFolder(server);
            if (Directory.Exists(folder))
            {
                Directory.Delete(folder, true);
            }
            var doc = new XDocument(new XElement("server",
                new XElement("administrator", new XAttribute("user", administrator), new XAttribute("password", password)),
                mailboxes.Select(m => new XElement("mailbox", new XAttribute("name", m)))));
            ExchangeData.SaveServer(server, doc);
            if (publicFolders != null)
            {
                StoreFile.Save(ExchangeData.PublicFolderStore(server), publicFolders);
            }
        }

        /// <summary>A store folder with a subfolder per name, each holding that many items.</summary>
        internal static StoreFolder Folder(string name, params Tuple<string, int>[] folders)
        {
            StoreFolder root = new StoreFolder(name);
            foreach (var sub in folders)
            {
                StoreFolder folder = root.Add(sub.Item1);
                for (int i = 0; i < sub.Item2; i++)
                {
                    folder.Items.Add(new StoreItem { Subject = sub.Item1 + i, SentOn = new DateTime(2024, 1, 1 + i, 9, 0, 0), AttachmentCount = i % 2 });
                }
            }
            return root;
        }
    }
}
