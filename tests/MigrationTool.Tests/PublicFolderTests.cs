using System;
using System.IO;
using System.Linq;
using ExchangeStandIn;
using Xunit;

namespace MigrationTool.Tests
{
    /// <summary>Tabs 3 and 4 through the Outlook stand-in and its Exchange servers.</summary>
    public class PublicFolderTests
    {
        private const string Server2003 = "ex2003.test.local";
        private const string Server2013 = "ex2013pf.test.local";

        private static StoreFolder PublicFolders2003()
        {
            // Sales holds 2 items and Support holds 3, each item sent one day after the previous
            // one, with an attachment on odd indexes.
            return ProgramDriver.Folder("All Public Folders", Tuple.Create("Sales", 2), Tuple.Create("Support", 3));
        }

        /// <summary>Creates the profile from a PRF of the program's, as the README does.</summary>
        private static void CreateProfile(ProgramDriver program, string profile, object serverInformation)
        {
            string prf = (string)program.Call("CreatePrfFile", ProgramDriver.NewFolder("profile"), profile, serverInformation);
            ImapExportRuleTests.RunOutlook("/importprf", prf);
        }

        private static ProgramDriver Tab3(string pstFolder)
        {
            ProgramDriver.SetShortOptions();
            // A 2003 server with no mailboxes, whose public folder store holds the Sales and
            // Support tree.
            ProgramDriver.CreateServer(Server2003, @"TEST\admin", "AdminPass1", new string[0], PublicFolders2003());
            ProgramDriver program = new ProgramDriver();
            CreateProfile(program, ApplicationConst.PROFILE_NAME_2003, new ExchangeServer2003Information { ServerName = Server2003, UserName = "admin" });
            program.SetText("txtEx2003ServerFullName", Server2003);
            program.SetText("txtEx2003Domain", "TEST");
            program.SetText("txtEx2003AdminUser", "admin");
            program.SetText("txtEx2003AdminPassword", "AdminPass1");
            program.SetText("txtPublicPstFilePath2003", pstFolder);
            // PF2003 names both the PST file and the top folder inside it.
            program.SetText("txtPublicFolder2003", "PF2003");
            return program;
        }

        private static ProgramDriver Tab4(string pstFile)
        {
            ProgramDriver.SetShortOptions();
            // The 2013 server starts with an empty public folder root, so everything found later
            // came from the import.
            ProgramDriver.CreateServer(Server2013, @"TEST\admin", "AdminPass1", new string[0], new StoreFolder("All Public Folders"));
            ProgramDriver program = new ProgramDriver();
            CreateProfile(program, ApplicationConst.PROFILE_NAME_2013, new ExchangeServer2013Information { ServerName = Server2013, UserName = "admin" });
            program.SetText("txtPublicPstFilePath2013", pstFile);
            // The name of the folder inside the PST that is copied into the public folders.
            program.SetText("txtPublicFolder2013", "PF2003");
            return program;
        }

        [Fact]
        public void Tab3CopiesThe2003PublicFoldersIntoAPst()
        {
            string pstFolder = ProgramDriver.NewFolder("pf2003");
            using (ProgramDriver program = Tab3(pstFolder))
            {
                program.Click("btnExecutePf2003");
                Assert.Equal(new[] { MessageConst.MSG_QUESTION_PF_EXPORT, MessageConst.MSG_FINISH_PF_EXPORT }, program.Messages);
            }

            // The export writes PF2003.pst, whose PF2003 top folder holds the server's subfolders
            // and items in order.
            StoreFolder exported = StoreFile.Load(Path.Combine(pstFolder, "PF2003.pst")).Folders.Single(f => f.Name == "PF2003");
            Assert.Equal(new[] { "Sales", "Support" }, exported.Folders.Select(f => f.Name));
            Assert.Equal(new[] { 2, 3 }, exported.Folders.Select(f => f.Items.Count));
            // The third Support item must keep the send time it had on the server.
            Assert.Equal(PublicFolders2003().Folders[1].Items[2].SentOn, exported.Folders[1].Items[2].SentOn);
            Assert.Contains("credential", File.ReadAllText(Path.Combine(ExchangeData.ServerFolder(Server2003), "server.xml")));
        }

        [Fact]
        public void Tab4CopiesThePstFolderInto2013PublicFolders()
        {
            string pstFile = Path.Combine(ProgramDriver.NewFolder("pf2013"), "PF2003.pst");
            // Shaped like a tab 3 result: a Personal Folders root holding a copy of the 2003 tree,
            // renamed PF2003.
            StoreFolder pst = new StoreFolder("Personal Folders");
            PublicFolders2003().CopyTo(pst).Name = "PF2003";
            StoreFile.Save(pstFile, pst);

            using (ProgramDriver program = Tab4(pstFile))
            {
                program.Click("btnExecutePf2013");
                Assert.Equal(new[] { MessageConst.MSG_QUESTION_PF_IMPORT, MessageConst.MSG_FINISH_PF_IMPORT }, program.Messages);
            }

            // The PF2003 folder must land directly under the 2013 public folder root, with its
            // subfolders and item counts intact.
            StoreFolder imported = StoreFile.Load(ExchangeData.PublicFolderStore(Server2013)).Folders.Single(f => f.Name == "PF2003");
            Assert.Equal(new[] { "Sales", "Support" }, imported.Folders.Select(f => f.Name));
            Assert.Equal(new[] { 2, 3 }, imported.Folders.Select(f => f.Items.Count));
        }

        [Fact]
        public void MissingProfileFolderOrFileIsRefused()
        {
            // The PST folder does not exist, so the first click fails the path check.
            using (ProgramDriver program = Tab3(ProgramDriver.NewFolder("pf2003") + "-missing"))
            {
                program.Click("btnExecutePf2003");
                // An empty public folder name fails next, showing the name is checked after the
                // path.
                program.SetText("txtPublicFolder2003", string.Empty);
                program.Click("btnExecutePf2003");
                // Removing the profile makes the last click fail the registration check, even with
                // every field valid.
                RegistryEdit.DeleteOutlookProfile(ApplicationConst.PROFILE_NAME_2003);
                program.SetText("txtPublicFolder2003", "PF2003");
                program.Click("btnExecutePf2003");
                Assert.Equal(new[]
                {
                    string.Format(MessageConst.MSG_ERROR_INVALIDPATH, MessageConst.MSG_PSTFILEPATH),
                    string.Format(MessageConst.MSG_INPUT_TEXT, MessageConst.MSG_PUBLICFOLDER),
                    MessageConst.MSG_NOREGISTED_EX2003,
                }, program.Messages);
            }

            // A PST file that does not exist is refused first; after the profile is deleted, the
            // missing profile is reported instead.
            using (ProgramDriver program = Tab4(Path.Combine(ProgramDriver.NewFolder("pf2013"), "missing.pst")))
            {
                program.Click("btnExecutePf2013");
                RegistryEdit.DeleteOutlookProfile(ApplicationConst.PROFILE_NAME_2013);
                program.Click("btnExecutePf2013");
                Assert.Equal(new[]
                {
                    string.Format(MessageConst.MSG_ERROR_INVALIDPATH, MessageConst.MSG_PSTFILE),
                    MessageConst.MSG_NOREGISTED_EX2013,
                }, program.Messages);
            }
        }

        [Fact]
        public void ExportReplacesAFolderLeftByAnEarlierRun()
        {
            // A PST that already holds PF2003 with a Stale subfolder, as an earlier run could
            // leave it.
            string pstFile = Path.Combine(ProgramDriver.NewFolder("pf2003-again"), "PF2003.pst");
            StoreFolder pst = new StoreFolder("Personal Folders");
            pst.Add("PF2003").Add("Stale");
            StoreFile.Save(pstFile, pst);

            // Tab3 is used only to set up the server and profile; the export is called directly on
            // OutlookOperation.
            using (Tab3(Path.GetDirectoryName(pstFile)))
            using (OutlookOperation outlook = new OutlookOperation(ApplicationConst.PROFILE_NAME_2003))
            {
                outlook.ExportPublicFolderPstFile(pstFile, "PF2003");
            }

            StoreFolder exported = StoreFile.Load(pstFile).Folders.Single(f => f.Name == "PF2003");
            // Stale is gone, and only the server's folders remain under PF2003.
            Assert.Equal(new[] { "Sales", "Support" }, exported.Folders.Select(f => f.Name));
        }
    }
}
