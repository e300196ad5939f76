/*
 * Drives four migration jobs, one per tab: exporting IMAP mailboxes to one PST file per user
 * through scripted Outlook profiles, importing a folder of PST files into Exchange 2013 mailboxes
 * through remote PowerShell sessions, exporting an Exchange 2003 public folder to a PST, and
 * importing that PST into Exchange 2013. Every Execute click handler follows the same order: read
 * option settings, disable the buttons, validate input, ask for confirmation, then run its steps
 * on the UI thread. Long waits pump messages with Application.DoEvents. Outlook is started, logged
 * on to and killed as an external process between steps, and the Outlook COM fields and process
 * fields are shared by those steps. Progress goes to the tab's log box and to FileLogTrace files.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using System.Diagnostics;
using System.Collections.ObjectModel;
using System.Management.Automation;
using System.Management.Automation.Runspaces;
using System.Security.AccessControl;
using Microsoft.Win32;
using System.Linq;
using System.Runtime.InteropServices;
using Microsoft.Office.Interop;
using System.Text;
using System.Net.Sockets;

namespace MigrationTool
{
    public partial class MigrationToolForm : Form
    {
        /// <summary>
        /// チェック間隔
        /// </summary>
        private const int TIME_CHECK = 500;
        /// <summary>
        /// エラーとして扱う閾値の秒数
        /// </summary>
        private const int TIMEOUT_LIMIT = 20;
        /// <summary>
        /// 分割文字列
        /// </summary>
        private const string DELIMSTR = ",";

        /// <summary>
        /// Officeアプリケーション
        /// </summary>
        private Microsoft.Office.Interop.Outlook._Application olApp1;
        /// <summary>
        /// Outlook名前空間
        /// </summary>
        private Microsoft.Office.Interop.Outlook._NameSpace olNS1;
        /// <summary>
        /// Outlookフォルダー
        /// </summary>
        private Microsoft.Office.Interop.Outlook.MAPIFolder oFolder1;
        /// <summary>
        /// Outlook同期オブジェクト
        /// </summary>
        private Microsoft.Office.Interop.Outlook.SyncObject olSyncObj1;
        /// <summary>
        /// プロセスID
        /// </summary>
        private int intOutLookId = 0;

        /// <summary>
        /// IMAPからの同期タイマ
        /// </summary>
        private int DownloadTime = 0;
        /// <summary>
        /// PF/PSTエクスポート時間
        /// </summary>
        private int ExportTime = 0;
        /// <summary>
        /// アカウントの個数
        /// </summary>
        private int AccountCount = 0;
        /// <summary>
        /// Outlookの待機時間
        /// </summary>
        private int OutLookTime = 0;

        /// <summary>
        /// プロセス格納変数
        /// </summary>
        private Process prcOutLook = new Process();
        /// <summary>
        /// プロセス開始情報変数
        /// </summary>
        private ProcessStartInfo info = new ProcessStartInfo();
        /// <summary>
        /// 共通モジュール変数
        /// </summary>
        private CommonModule clsMod = new CommonModule();
        /// <summary>
        /// アカウント移行メソッドのマルチスレッド時のエラーフラグ
        /// </summary>
        private bool bolMigrationMailBoxExport = true;

        /// <summary>
        /// 2013インポートメソッドのマルチスレッド時のエラーフラグ
        /// </summary>
        private bool bolMigrationMailBoxImport = true;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public MigrationToolForm()
        {
            // Creates the tabs and controls and wires the Load, FormClosing and click handlers, so
            // every control field used by the handlers below exists only after this call.
            InitializeComponent();
        }

        /// <summary>
        /// 画面ロードイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MigrationToolForm_Load(object sender, EventArgs e)
        {
            // Restores the last-used server names, user names and paths from user settings. No
            // password box is restored here or saved on closing, so passwords must be typed again
            // in every session.
            this.txtImapServerName.Text = Properties.Settings.Default.Imap_ImapServerName;
            this.numImapServerPort.Value = Properties.Settings.Default.Imap_ImapPort;
            this.txtEx2013ServerName.Text = Properties.Settings.Default.Imap_Ex2013ServerName;
            this.txtEx2013Domain.Text = Properties.Settings.Default.Imap_Ex2013DomainName;
            this.txtEx2013User.Text = Properties.Settings.Default.Imap_Ex2013UserName;
            this.txtImapTargetFilePath.Text = Properties.Settings.Default.Imap_TargetFilePath;
            this.txtImapPstFilePath.Text = Properties.Settings.Default.Imap_PstFilePath;
            this.txt2013PstFilePath.Text = Properties.Settings.Default.Imap_PstFilePath2013;
            this.txtPublicFolder2003.Text = Properties.Settings.Default.Exchange_PublicFolderName2003;
            this.txtPublicFolder2013.Text = Properties.Settings.Default.Exchange_PublicFolderName2013;
            this.txtEx2003ServerFullName.Text = Properties.Settings.Default.Exchange2003_ServerFullName;
            this.txtEx2003Domain.Text = Properties.Settings.Default.Exchange2003_DomainName;
            this.txtEx2003AdminUser.Text = Properties.Settings.Default.Exchange2003_AdminUserName;
            this.txtPublicPstFilePath2003.Text = Properties.Settings.Default.Imap_PublicPstFilePath2003;
            this.txtPublicPstFilePath2013.Text = Properties.Settings.Default.Imap_PublicPstFilePath2013;
            // Loads the option timers and account count at startup as well. int.Parse throws if a
            // stored option is not a whole number, and that exception escapes the Load handler.
            this.GetOptionFormValue();
        }

        /// <summary>
        /// 画面クローズイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MigrationToolForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Each text value is trimmed before it is saved, so the next Load shows it without
            // leading or trailing spaces. The port is stored as the decimal from the
            // NumericUpDown.
            Properties.Settings.Default.Imap_ImapServerName = this.txtImapServerName.Text.Trim();
            Properties.Settings.Default.Imap_ImapPort = this.numImapServerPort.Value;
            Properties.Settings.Default.Imap_Ex2013ServerName = this.txtEx2013ServerName.Text.Trim();
            Properties.Settings.Default.Imap_Ex2013DomainName = this.txtEx2013Domain.Text.Trim();
            Properties.Settings.Default.Imap_Ex2013UserName = this.txtEx2013User.Text.Trim();
            Properties.Settings.Default.Imap_TargetFilePath = this.txtImapTargetFilePath.Text.Trim();
            Properties.Settings.Default.Imap_PstFilePath = this.txtImapPstFilePath.Text.Trim();
            Properties.Settings.Default.Imap_PstFilePath2013 = this.txt2013PstFilePath.Text.Trim();
            Properties.Settings.Default.Exchange_PublicFolderName2003 = this.txtPublicFolder2003.Text.Trim();
            Properties.Settings.Default.Exchange_PublicFolderName2013 = this.txtPublicFolder2013.Text.Trim();
            Properties.Settings.Default.Exchange2003_ServerFullName = this.txtEx2003ServerFullName.Text.Trim();
            Properties.Settings.Default.Exchange2003_DomainName = this.txtEx2003Domain.Text.Trim();
            Properties.Settings.Default.Exchange2003_AdminUserName = this.txtEx2003AdminUser.Text.Trim();
            Properties.Settings.Default.Imap_PublicPstFilePath2003 = this.txtPublicPstFilePath2003.Text.Trim();
            Properties.Settings.Default.Imap_PublicPstFilePath2013 = this.txtPublicPstFilePath2013.Text.Trim();
            // Writes the settings so the next Load sees them. The log listener is removed after
            // this, and nothing is logged to file after closing starts.
            Properties.Settings.Default.Save();
            //ログ出力を終了
            FileLogTrace.ListenerRemove();
        }

        /// <summary>
        /// オプション - 移行設定クリックイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void menuToolOption_Click(object sender, EventArgs e)
        {
            // The dialog is disposed when it closes. Its values are not pushed into this form;
            // each Execute handler calls GetOptionFormValue again, so changes apply from the next
            // run.
            using (OptionForm frm_Option = new OptionForm())
            {
                frm_Option.ShowDialog();
            }
        }

        /// <summary>
        /// 実行ボタンクリックイベント(IMAP / Exchange2003 からのメールエクスポート)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnExecuteImap_Click(object sender, EventArgs e)
        {
            // The log box is cleared so it shows only the current run.
            this.txtImapLog.Text = string.Empty;
            this.clsMod.WriteLog(this.txtImapLog, string.Format(LogConst.LOG_START, "IMAP　メールデータ　エクスポート"));

            // オプション - 移行設定読み取り
            this.GetOptionFormValue();

            // 実行ボタン無効化
            this.SwitchExecButton(false);

            // Outlook残プロセス消去
            this.ExitProcessOutLook(0);

            // エラーフラグ初期化
            this.bolMigrationMailBoxExport = true;

            // 入力項目チェック
            if (!this.CheckInputTextEmptyMailBoxExport())
            {
                // Every early exit re-enables the buttons. SwitchExecButton(false) also disables
                // the close button, and the form has no control box, so an exit that skips this
                // call would leave the form impossible to close.
                this.SwitchExecButton(true);
                return;
            }

            // 入力項目ファイルパスチェック
            if (!this.CheckTextFilePathMailBoxExport())
            {
                // CheckTextFilePathMailBoxExport requires the user CSV to exist as a file and the
                // PST folder to exist as a directory.
                this.SwitchExecButton(true);
                return;
            }

            // 移行可否確認
            if (MessageBox.Show(MessageConst.MSG_QUESTION_MAIL_EXPORT, string.Empty,
                MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.Cancel)
            {
                // Choosing Cancel stops the run before anything touches the IMAP server or the
                // registry. Any running Outlook has already been killed above, even on this path.
                this.clsMod.WriteLog(this.txtImapLog, string.Format(LogConst.LOG_CANCEL, "IMAP　メールデータ　エクスポート"));
                this.SwitchExecButton(true);
                return;
            }

            // IMAPサーバー情報の取得
            ImapServerInformation imapInfo = new ImapServerInformation();
            imapInfo.ServerName = this.txtImapServerName.Text.Trim();
            // The port comes from the NumericUpDown as a decimal, limited to 9999 by the designer
            // settings. ConnectImapServer converts it to an int.
            imapInfo.PortNumber = this.numImapServerPort.Value;
            // The password is taken untrimmed, unlike the server name. The same password is used
            // to log in as every listed user and is later written into every account of each
            // profile.
            imapInfo.UserPassword = this.txtImapPassword.Text;

            //パスの整形
            string strFolderPath = this.txtImapPstFilePath.Text.Trim().TrimEnd('\\');

            // From here on, any exception that is not handled inside is written in full to the
            // error log by the catch at the end, and the run ends with the export-error message.
            try
            {
                // ユーザーリストの作成
                this.clsMod.WriteLog(this.txtImapLog, string.Format(LogConst.LOG_START, "対象ユーザーリスト作成処理"));
                List<string[]> listUsers = new List<string[]>();
                try
                {
                    // Reads the CSV into [user name, mail address, third column] rows, skipping
                    // the first line. Any malformed line makes CreateUserList throw. This inner
                    // catch turns every such exception into the invalid-file message and stops the
                    // run.
                    listUsers = this.CreateUserList(this.txtImapTargetFilePath.Text.Trim(), this.txtImapLog);
                }
                catch
                {
                    MessageBox.Show(MessageConst.MSG_ERROR_INVALIDFILE, string.Empty,
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                    // The end marker is logged on this failure path too, so the log shows the step
                    // as closed before the run stops.
                    this.clsMod.WriteLog(this.txtImapLog, string.Format(LogConst.LOG_END, "対象ユーザーリスト作成処理"));
                    this.SwitchExecButton(true);
                    return;
                }
                this.clsMod.WriteLog(this.txtImapLog, string.Format(LogConst.LOG_END, "対象ユーザーリスト作成処理"));

                // IMAPサーバーへのログイン確認(全ユーザー共通のパスワード)
                this.clsMod.WriteLog(this.txtImapLog, string.Format(LogConst.LOG_START, "IMAPサーバーログイン確認"));
                // bolLogin stays true only if every user logs in. The loop does not stop at the
                // first failure, so all bad logins are logged before the run stops.
                bool bolLogin = true;
                foreach (string[] user in listUsers)
                {
                    // Tries a real IMAP LOGIN for the user name in column 0. A connection failure
                    // makes TcpClient.Connect throw, which is not caught in this loop and goes to
                    // the outer catch instead of the invalid-password path.
                    if (this.ConnectImapServer(imapInfo.ServerName, imapInfo.PortNumber, user[0], imapInfo.UserPassword))
                    {
                        this.clsMod.WriteLog(this.txtImapLog, user[0] + LogConst.LOG_OK);
                    }
                    else
                    {
                        bolLogin = false;
                        this.clsMod.WriteLog(this.txtImapLog, user[0] + LogConst.LOG_NO_EXIST);
                        // The failed login is also written to the error log file, with the user,
                        // the step name and the invalid-password text.
                        FileLogTrace.WriteErrorLog(string.Format(LogConst.LOG_ALIAS, user[0], "IMAP LOGIN", MessageConst.MSG_ERROR_INVALIDPASSWORD));
                    }
                }
                if (!bolLogin)
                {
                    MessageBox.Show(MessageConst.MSG_ERROR_INVALIDPASSWORD, string.Empty,
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                    this.clsMod.WriteLog(this.txtImapLog, string.Format(LogConst.LOG_ERROR, "IMAPサーバーログイン確認"));
                    this.SwitchExecButton(true);
                    return;
                }
                // Only after every login succeeds does the tool create profiles or change the
                // registry.
                this.clsMod.WriteLog(this.txtImapLog, string.Format(LogConst.LOG_END, "IMAPサーバーログイン確認"));

                // アカウントの個数ごとにプロファイルを分割
                int intMod = listUsers.Count % this.AccountCount;
                // The users are split into profiles of at most AccountCount accounts, and the
                // profile count is rounded up. For example, 7 users with AccountCount 3 give 7/3 =
                // 2, and 7%3 = 1 adds one more, so 3 profiles of 3, 3 and 1 users. An AccountCount
                // of 0 makes the division throw, which the outer catch reports. An empty user list
                // gives 0 profiles, and the run goes straight to the completion messages.
                int intProfile = listUsers.Count / this.AccountCount;
                if (intMod != 0)
                {
                    intProfile = intProfile + 1;
                }
                // intCount is the running position in listUsers, and GetUser advances it through
                // its ref parameter, so each profile takes the next slice. intResult numbers the
                // result log entries across all profiles.
                int intCount = 0;
                int intResult = 0;

                for (int i = 0; i < intProfile; i++)
                {
                    // Profiles are numbered from 1, so the first loop pass formats PROFILE_NAME
                    // with 1.
                    string strProfile = string.Format(ApplicationConst.PROFILE_NAME, i + 1);
                    List<string[]> users = this.GetUser(i, listUsers, intMod, intProfile, ref intCount);

                    // プロファイル作成(次回起動時にOutlookがPRFファイルを取り込む)
                    this.clsMod.WriteLog(this.txtImapLog, string.Format(LogConst.LOG_START, strProfile + " プロファイル作成処理"));
                    // Writes the PRF file built from the template for this profile's accounts and
                    // gets back its full path. The registry edit on the next line refers to that
                    // path.
                    string strPrfFile = this.CreatePrfFile(ApplicationConst.PATH_PRFFORDER, strProfile, users, imapInfo);
                    RegistryEdit.EditRegistry(strPrfFile);
                    // The first restart passes no users, so Outlook is only started and given
                    // OutLookTime seconds to create the profile. No COM logon happens here.
                    this.RebootOutLookProccess(strProfile, null);
                    // The password is written after that restart because
                    // SetRegistryImapUserPassword walks the account subkeys under this profile's
                    // registry key and compares their stored IMAP user names with this profile's
                    // users.
                    this.SetRegistryImapUserPassword(strProfile, users, imapInfo.UserPassword);
                    this.clsMod.WriteLog(this.txtImapLog, string.Format(LogConst.LOG_END, strProfile + " プロファイル作成処理"));

                    // IMAPサーバーからメールをダウンロード
                    this.clsMod.WriteLog(this.txtImapLog, string.Format(LogConst.LOG_START, strProfile + " メールデータダウンロード処理"));
                    // The second restart logs on through COM, starts every send/receive group and
                    // returns only after the local PST files of this profile's users stop growing
                    // for DownloadTime seconds.
                    this.RebootOutLookProccess(strProfile, users);
                    // All Outlook processes are killed once the download has settled. The export
                    // below works through its own OutlookOperation on the same profile.
                    this.ExitProcessOutLook(0);
                    this.clsMod.WriteLog(this.txtImapLog, string.Format(LogConst.LOG_END, strProfile + " メールデータダウンロード処理"));

                    // ユーザーごとにPSTファイルを作成
                    this.clsMod.WriteLog(this.txtImapLog, string.Format(LogConst.LOG_START, strProfile + " PSTファイル作成処理"));
                    // A single OutlookOperation serves every user of this profile and is disposed
                    // before the profile is deleted.
                    using (OutlookOperation outlook = new OutlookOperation(strProfile))
                    {
                        foreach (string[] user in users)
                        {
                            // The counter is raised before the export, so numbering starts at 1
                            // and continues across profiles. With profiles of 3, the first user of
                            // the second profile is entry 4.
                            intResult = intResult + 1;
                            // The target file is built from the trimmed folder (trailing backslash
                            // removed) and the user name. Any existing file is deleted so the
                            // export always writes a new PST.
                            string strPstFile = string.Format(ApplicationConst.PATH_PSTFILE, strFolderPath, user[0]);
                            if (File.Exists(strPstFile))
                            {
                                File.Delete(strPstFile);
                            }

                            // The export is passed the mail address (column 1), the user name
                            // (column 0), the log box, the profile and the ExportTime option.
                            if (outlook.ExportMailboxPstFile(strPstFile, user[1], user[0], this.txtImapLog, strProfile, this.ExportTime))
                            {
                                this.clsMod.WriteLog(this.txtImapLog, user[0] + " " + LogConst.LOG_RESULT_EXPORT + " " + LogConst.LOG_SUCCESS);
                                FileLogTrace.WriteResultLog(string.Format(LogConst.LOG_RESULT_SUCCESS, user[0], LogConst.LOG_RESULT_EXPORT), intResult);
                            }
                            else
                            {
                                // A failed export only clears the flag and is recorded. The loop
                                // goes on with the next user, and the flag is checked after the
                                // completion message.
                                this.bolMigrationMailBoxExport = false;
                                this.clsMod.WriteLog(this.txtImapLog, user[0] + " " + LogConst.LOG_RESULT_EXPORT + " " + LogConst.LOG_FAILD);
                                FileLogTrace.WriteResultLog(string.Format(LogConst.LOG_RESULT_FAILED, user[0], LogConst.LOG_RESULT_EXPORT), intResult);
                            }
                        }
                    }

                    // プロファイル削除
                    RegistryEdit.DeleteOutlookProfile(strProfile);
                    // The profile is deleted at the end of each profile iteration, so an exception
                    // inside the iteration skips this deletion.
                    this.clsMod.WriteLog(this.txtImapLog, string.Format(LogConst.LOG_END, strProfile + " PSTファイル作成処理"));
                }

                // PSTファイルの存在確認
                bool bolPstFile = true;
                // A second pass checks the disk for every user's PST file, independent of the
                // export results. A missing file is logged and shown as a warning, but the
                // completion messages still follow.
                foreach (string[] user in listUsers)
                {
                    if (!File.Exists(string.Format(ApplicationConst.PATH_PSTFILE, strFolderPath, user[0])))
                    {
                        bolPstFile = false;
                        this.clsMod.WriteLog(this.txtImapLog, user[0] + LogConst.LOG_NO_EXIST);
                    }
                }
                if (!bolPstFile)
                {
                    MessageBox.Show(MessageConst.MSG_ERROR_INVALIDPSTPATH, string.Empty,
                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }

                this.clsMod.WriteLog(this.txtImapLog, string.Format(LogConst.LOG_COMPLETE, "IMAP　メールデータ　エクスポート"));

                // The completion message includes the result log path, built from the application
                // folder.
                string strMsg = string.Format(LogConst.FILE_RESULT_LOG, this.GetAppPath());
                MessageBox.Show(MessageConst.MSG_FINISH_MAIL_EXPORT + Environment.NewLine + strMsg, string.Empty,
                        MessageBoxButtons.OK, MessageBoxIcon.Information);

                //エラーフラグ確認
                if (!this.bolMigrationMailBoxExport)
                {
                    // An extra message points to the error log only when at least one export
                    // failed.
                    string strMsg2 = string.Format(LogConst.FILE_ERROR_LOG, this.GetAppPath());
                    MessageBox.Show(MessageConst.MSG_ERROR_MAIL_EXPORT + Environment.NewLine + strMsg2, string.Empty,
                            MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch (Exception ex)
            {
                // The full exception text, including the stack trace, is written with a timestamp
                // to the error log file.
                FileLogTrace.WriteErrorLog(DateTime.Now.ToString(LogConst.LOG_TIMEFORMAT) + " " + Convert.ToString(ex));
                string strMsg = string.Format(LogConst.FILE_ERROR_LOG, this.GetAppPath());
                MessageBox.Show(MessageConst.MSG_FINISH_MAIL_EXPORT_ERROR + Environment.NewLine + strMsg, string.Empty,
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            // Reached after success and after a caught exception, so the buttons come back in both
            // cases.
            this.SwitchExecButton(true);
        }

        /// <summary>
        /// 実行ボタンクリックイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnExecute2013_Click(object sender, EventArgs e)
        {
            // Like the export handler, this one clears its own log box so the box shows only the
            // current run.
            this.txt2013Log.Text = string.Empty;
            this.clsMod.WriteLog(this.txt2013Log, string.Format(LogConst.LOG_START,"Exchange2013　メールデータ　インポート"));

            // オプション - 移行設定読み取り
            this.GetOptionFormValue();

            // 実行ボタン無効化
            this.SwitchExecButton(false);

            // The import flag is reset before the checks, and ExecuteRemoteShell clears it for any
            // user whose import fails or cannot be found.
            this.bolMigrationMailBoxImport = true;
            // 入力項目チェック
            if (!this.CheckInputTextEmptyMailBoxImport())
            {
                this.SwitchExecButton(true);
                return;
            }

            // 入力項目ファイルパスチェック
            if (!this.CheckTextFilePathMailBoxImport())
            {
                // CheckTextFilePathMailBoxImport requires the folder to exist, hold at least one
                // .pst file and pass the server-name check.
                this.SwitchExecButton(true);
                return;
            }

            // 移行可否確認
            if (MessageBox.Show(MessageConst.MSG_QUESTION_MAIL_IMPORT, string.Empty,
                MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.Cancel)
            {
                this.clsMod.WriteLog(this.txt2013Log, string.Format(LogConst.LOG_CANCEL,"Exchange2013　メールデータ　インポート"));
                this.SwitchExecButton(true);
                return;
            }

            // 2013の認証情報の取得
            ExchangeServer2013Information Info2013 = new ExchangeServer2013Information();
            Info2013.ServerName = this.txtEx2013ServerName.Text.Trim();
            Info2013.DomainName = this.txtEx2013Domain.Text.Trim();
            Info2013.UserName = this.txtEx2013User.Text.Trim();
            // Unlike the IMAP password, this password is trimmed, so leading or trailing spaces in
            // it are dropped.
            Info2013.UserPassword = this.txtEx2013Password.Text.Trim();

            // 2013の認証情報の整合性取得
            if (!this.Check2013Information(Info2013))
            {
                // Check2013Information opens and immediately removes a remote session. A null
                // session or any exception counts as failure, so wrong credentials and an
                // unreachable server both reach this message.
                MessageBox.Show(MessageConst.MSG_ERROR_INVALIDINFO, string.Empty,
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                // Focus returns to the server name field, the first of the four credential fields.
                this.txtEx2013ServerName.Focus();
                this.SwitchExecButton(true);
                return;
            }

            //パスの整形
            string strFolderPath = this.txt2013PstFilePath.Text.Trim().TrimEnd('\\');

            // Everything inside this try, including the PowerShell steps below, ends in the
            // import-error message if it throws.
            try
            {
                // ユーザーリストの作成
                this.clsMod.WriteLog(this.txt2013Log, string.Format(LogConst.LOG_START, "対象ユーザーリスト作成処理"));
                List<string[]> listUsers = new List<string[]>();
                try
                {
                    // The user list here is made from the PST file names in the folder. user1.pst
                    // becomes the single-element row ["user1"], and the import code below reads
                    // only column 0.
                    listUsers = this.CreateUserList(strFolderPath);
                }
                catch
                {
                    MessageBox.Show(MessageConst.MSG_ERROR_INVALIDFILE, string.Empty,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                    this.clsMod.WriteLog(this.txt2013Log, string.Format(LogConst.LOG_END, "対象ユーザーリスト作成処理"));
                    this.SwitchExecButton(true);
                    return;
                }
                this.clsMod.WriteLog(this.txt2013Log, string.Format(LogConst.LOG_END, "対象ユーザーリスト作成処理"));


                // PSTファイル格納フォルダーのアクセス権限チェック
                this.clsMod.WriteLog(this.txt2013Log, string.Format(LogConst.LOG_START, "PSTファイル格納フォルダーアクセス権限確認"));
                // The folder must carry an Allow rule for the account named by EDIT_EVERYONE whose
                // rights string equals FULL_CONTROL. Otherwise the import is refused before any
                // remote session is used for mailboxes.
                if (!this.CheckSecurityAndAccessRule(strFolderPath))
                {
                    MessageBox.Show(MessageConst.MSG_ERROR_INVALIDAUTHORITY, string.Empty,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                    this.clsMod.WriteLog(this.txt2013Log, string.Format(LogConst.LOG_ERROR, "PSTファイル格納フォルダーアクセス権限確認"));
                    this.SwitchExecButton(true);
                    return;
                }
                this.clsMod.WriteLog(this.txt2013Log, string.Format(LogConst.LOG_END, "PSTファイル格納フォルダーアクセス権限確認"));


                // 2013メールボックスの存在チェック
                this.clsMod.WriteLog(this.txt2013Log, string.Format(LogConst.LOG_START, "対象ユーザーメールボックス存在確認"));
                // Every PST name must match an existing mailbox. The check stops at the first user
                // that fails, and then no import is started for anyone.
                if (!this.Check2013UserMailBox(listUsers, Info2013))
                {
                    MessageBox.Show(MessageConst.MSG_ERROR_INVALIDMAILBOX, string.Empty,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                    this.clsMod.WriteLog(this.txt2013Log, string.Format(LogConst.LOG_ERROR, "対象ユーザーメールボックス存在確認"));
                    this.SwitchExecButton(true);
                    return;
                }
                this.clsMod.WriteLog(this.txt2013Log, string.Format(LogConst.LOG_END, "対象ユーザーメールボックス存在確認"));

                // 2013メールボックスインポート実行
                this.clsMod.WriteLog(this.txt2013Log, string.Format(LogConst.LOG_START, "PSTファイルインポート処理"));
                // Imports run one user at a time, and each user's request is polled until it ends,
                // so this call returns only after all users are done.
                this.ExecuteRemoteShell(listUsers, Info2013, strFolderPath);
                this.clsMod.WriteLog(this.txt2013Log, string.Format(LogConst.LOG_END, "PSTファイルインポート処理"));


                this.clsMod.WriteLog(this.txt2013Log, string.Format(LogConst.LOG_COMPLETE, "Exchange2013　メールデータ　インポート"));
 
                // Here the log paths are built by joining the application folder with fixed
                // relative paths, while the export handler formats them through LogConst.
                string strMsg = this.GetAppPath() + @"\log\MigrationResult.log";
                MessageBox.Show(MessageConst.MSG_FINISH_MAIL_IMPORT + Environment.NewLine + strMsg, string.Empty,
                        MessageBoxButtons.OK, MessageBoxIcon.Information);

                //エラーフラグ確認
                if (!this.bolMigrationMailBoxImport)
                {
                    // Shown only when ExecuteRemoteShell cleared the import flag for at least one
                    // user.
                    string strMsg2 = this.GetAppPath() + @"\log\MigrationError.log";
                    MessageBox.Show(MessageConst.MSG_ERROR_MAIL_IMPORT + Environment.NewLine + strMsg2, string.Empty,
                            MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch (Exception ex)
            {
                // Exceptions thrown by the PowerShell calls, such as an empty result when a
                // session is created, land here. They are logged in full, and the run ends with
                // the import-error message.
                FileLogTrace.WriteErrorLog(DateTime.Now.ToString(LogConst.LOG_TIMEFORMAT) + " " + Convert.ToString(ex));
                string strMsg = this.GetAppPath() + @"\log\MigrationError.log";
                MessageBox.Show(MessageConst.MSG_FINISH_MAIL_IMPORT_ERROR + Environment.NewLine + strMsg, string.Empty,
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            this.SwitchExecButton(true);
        }

        /// <summary>
        /// Exports one Exchange 2003 public folder to a PST through the Outlook profile registered
        /// under PROFILE_NAME_2003. That profile must already exist, which
        /// CheckInputTextEmptyPublicFolderExport verifies.
        /// </summary>
        private void btnExecutePf2003_Click(object sender, EventArgs e)
        {
            this.txtPfLog2003.Text = string.Empty;

            this.clsMod.WriteLog(this.txtPfLog2003, string.Format(LogConst.LOG_START, "Exchange2003　パブリックフォルダー　エクスポート"));

            // オプション - 移行設定読み取り
            this.GetOptionFormValue();

            // 実行ボタン無効化
            this.SwitchExecButton(false);

            // Outlook残プロセス消去
            this.ExitProcessOutLook(0);

            // 入力項目チェック
            if (!this.CheckInputTextEmptyPublicFolderExport())
            {
                this.SwitchExecButton(true);
                return;
            }

            // 入力項目ファイルパスチェック
            if (!this.CheckTextFilePathPublicFolderExport())
            {
                this.SwitchExecButton(true);
                return;
            }

            // 移行可否確認
            if (MessageBox.Show(MessageConst.MSG_QUESTION_PF_EXPORT, string.Empty,
                MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.Cancel)
            {
                this.clsMod.WriteLog(this.txtPfLog2003, string.Format(LogConst.LOG_CANCEL, "Exchange2003　パブリックフォルダー　エクスポート"));
                this.SwitchExecButton(true);
                return;
            }

            try
            {

                // The password is not put in this object. CreateCredentialInfo reads it straight
                // from the password box.
                ExchangeServer2003Information Info2003 = new ExchangeServer2003Information();
                Info2003.ServerName = this.txtEx2003ServerFullName.Text.Trim();
                Info2003.DomainName = this.txtEx2003Domain.Text.Trim();
                Info2003.UserName = this.txtEx2003AdminUser.Text.Trim();

                this.clsMod.WriteLog(this.txtPfLog2003, string.Format(LogConst.LOG_START, "Exchange2003　サーバー認証登録処理"));
                this.CreateCredentialInfo(Info2003.ServerName, Info2003.DomainName, Info2003.UserName);
                this.clsMod.WriteLog(this.txtPfLog2003, string.Format(LogConst.LOG_END, "Exchange2003　サーバー認証登録処理"));

                string strFilePath = this.txtPublicPstFilePath2003.Text.Trim();
                string strOutLookFolder = this.txtPublicFolder2003.Text.Trim();
                // The PST is named after the public folder inside the chosen folder. For example,
                // folder D:\pst and public folder Public give D:\pst\Public.pst. An existing file
                // of that name is deleted first.
                string strExtension = strFilePath + @"\" + strOutLookFolder + ".pst";

                if (File.Exists(strExtension))
                {
                    File.Delete(strExtension);
                }
                // SleepApplication(3) waits 3 seconds in 0.5-second steps while still pumping
                // messages.
                this.SleepApplication(3);

                this.clsMod.WriteLog(this.txtPfLog2003, string.Format(LogConst.LOG_START, "Exchange2003　パブリックフォルダーエクスポート処理"));
                using (OutlookOperation outlook = new OutlookOperation(ApplicationConst.PROFILE_NAME_2003))
                {
                    // The export runs inside OutlookOperation, which is disposed before Outlook is
                    // killed on the next steps.
                    outlook.ExportPublicFolderPstFile(strExtension, strOutLookFolder);
                }
                this.SleepApplication(3);

                // After the export, every Outlook process is killed and Outlook is started again
                // on the same profile without users. It is left running when this handler ends.
                this.ExitProcessOutLook(0);
                this.SleepApplication(3);

                this.RebootOutLookProccess(ApplicationConst.PROFILE_NAME_2003, null);
                // With null users, RebootOutLookProccess does not set these COM fields, so
                // clearing them only drops references left from an earlier IMAP download.
                this.olApp1 = null;
                this.olNS1 = null;
                this.oFolder1 = null;
                this.olSyncObj1 = null;
                this.clsMod.WriteLog(this.txtPfLog2003, string.Format(LogConst.LOG_END, "Exchange2003　パブリックフォルダーエクスポート処理"));
 
                
                this.clsMod.WriteLog(this.txtPfLog2003, string.Format(LogConst.LOG_COMPLETE, "Exchange2003　パブリックフォルダー　エクスポート"));
                MessageBox.Show(MessageConst.MSG_FINISH_PF_EXPORT, string.Empty,
                MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                // Any failure in the credential, export or restart steps is logged in full, and
                // the error log path is shown.
                FileLogTrace.WriteErrorLog(DateTime.Now.ToString(LogConst.LOG_TIMEFORMAT) + " " + Convert.ToString(ex));
                string strMsg = this.GetAppPath() + @"\log\MigrationError.log";
                MessageBox.Show(MessageConst.MSG_ERROR_PF_EXPORT + Environment.NewLine + strMsg, string.Empty,
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            this.SwitchExecButton(true);
        }

        /// <summary>
        /// Imports the PST chosen on the fourth tab into Exchange 2013 through the profile
        /// registered under PROFILE_NAME_2013. The steps mirror the 2003 export: wait, run the
        /// Outlook operation, kill Outlook, restart it on the profile.
        /// </summary>
        private void btnExecutePf2013_Click(object sender, EventArgs e)
        {
            this.txtPfLog2013.Text = string.Empty;

            this.clsMod.WriteLog(this.txtPfLog2013, string.Format(LogConst.LOG_START, "Exchange2013　パブリックフォルダー　インポート"));

            // オプション - 移行設定読み取り
            this.GetOptionFormValue();

            // 実行ボタン無効化
            this.SwitchExecButton(false);

            //Outlook残プロセス消去
            this.ExitProcessOutLook(0);

            //入力項目チェック
            if (!this.CheckInputTextEmptyPublicFolderImport())
            {
                this.SwitchExecButton(true);
                return;
            }


            //入力項目ファイルパスチェック
            if (!this.CheckTextFilePathPublicFolderImport())
            {
                this.SwitchExecButton(true);
                return;
            }

            //移行可否確認
            if (MessageBox.Show(MessageConst.MSG_QUESTION_PF_IMPORT, string.Empty,
                MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.Cancel)
            {
                this.clsMod.WriteLog(this.txtPfLog2013, string.Format(LogConst.LOG_CANCEL, "Exchange2013　パブリックフォルダー　インポート"));
                this.SwitchExecButton(true);
                return;
            }

            try
            {
                // On this tab the path is a PST file, not a folder.
                // CheckTextFilePathPublicFolderImport requires File.Exists to be true for it.
                string strFilePath = this.txtPublicPstFilePath2013.Text.Trim();
                string strOutLookFolder = this.txtPublicFolder2013.Text.Trim();

                this.clsMod.WriteLog(this.txtPfLog2013, string.Format(LogConst.LOG_START, "Exchange2003　パブリックフォルダーインポート処理"));
                this.SleepApplication(3);
                using (OutlookOperation outlook = new OutlookOperation(ApplicationConst.PROFILE_NAME_2013))
                {
                    // Imports the file into the public folder named in the text box, which the
                    // tab's label asks to match the name used on the 2003 export tab.
                    outlook.ImportPublicFolderPstFile(strFilePath, strOutLookFolder);
                }
                this.SleepApplication(3);

                this.ExitProcessOutLook(0);
                this.SleepApplication(3);

                // As in the 2003 export, Outlook is left running on the profile, and the shared
                // COM fields are cleared.
                this.RebootOutLookProccess(ApplicationConst.PROFILE_NAME_2013, null);
                this.olApp1 = null;
                this.olNS1 = null;
                this.oFolder1 = null;
                this.olSyncObj1 = null;
                this.clsMod.WriteLog(this.txtPfLog2013, string.Format(LogConst.LOG_END, "Exchange2003　パブリックフォルダーインポート処理"));
 

                this.clsMod.WriteLog(this.txtPfLog2013, string.Format(LogConst.LOG_COMPLETE, "Exchange2013　パブリックフォルダー　インポート"));
                MessageBox.Show(MessageConst.MSG_FINISH_PF_IMPORT, string.Empty,
                MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                FileLogTrace.WriteErrorLog(DateTime.Now.ToString(LogConst.LOG_TIMEFORMAT) + " " + Convert.ToString(ex));
                string strMsg = this.GetAppPath() + @"\log\MigrationError.log";
                MessageBox.Show(MessageConst.MSG_ERROR_PF_IMPORT + Environment.NewLine + strMsg, string.Empty,
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            this.SwitchExecButton(true);
        }

        /// <summary>
        /// 閉じるボタンイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>  
        private void btnClose_Click(object sender, EventArgs e)
        {
            // Only OK closes the form, which triggers FormClosing and saves the settings.
            if (MessageBox.Show(MessageConst.MSG_QUESTION_FINISH, string.Empty, MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
            {
                this.Close();
            }

        }

        /// <summary>
        /// 参照ボタンイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>  
        private void btnImapSelectFile_Click(object sender, EventArgs e)
        {
            // The file chosen here is the user definition CSV read by CreateUserList.
            // RestoreDirectory puts the process's current directory back after the dialog closes.
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.FileName = string.Empty;
            openFileDialog.Filter = MessageConst.MSG_SELECT_FILTER_CSV;
            openFileDialog.Title = string.Format(MessageConst.MSG_SELECT_TARGET, MessageConst.MSG_TITLE_FILE);
            openFileDialog.RestoreDirectory = true;
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                this.txtImapTargetFilePath.Text = openFileDialog.FileName;
            }
        }
        /// <summary>
        /// 参照ボタンイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>  
        private void btnImapSelectFolder_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog folderBrowserDialog = new FolderBrowserDialog();
            folderBrowserDialog.Description = string.Format(MessageConst.MSG_SELECT_TARGET, MessageConst.MSG_TITLE_COMMONFOLDER);
            // If a 2013 server name is typed, browsing starts at that server's UNC root. For
            // example, ex01 gives \\ex01\. This lets the PST folder be picked on the share that
            // the import tab later checks.
            if (!string.IsNullOrEmpty(this.txtEx2013ServerName.Text))
            {
                folderBrowserDialog.SelectedPath = @"\\" + this.txtEx2013ServerName.Text.Trim() + @"\";
            }
            if (folderBrowserDialog.ShowDialog(this) == DialogResult.OK)
            {
                this.txtImapPstFilePath.Text = folderBrowserDialog.SelectedPath;
            }
        }
        /// <summary>
        /// 参照ボタンイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>  
        private void btn2013SelectFolder_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog folderBrowserDialog = new FolderBrowserDialog();
            folderBrowserDialog.Description = string.Format(MessageConst.MSG_SELECT_TARGET, MessageConst.MSG_TITLE_COMMONFOLDER);
            // Same starting point as the IMAP tab's folder picker, so both tabs can point at the
            // same share.
            if (!string.IsNullOrEmpty(this.txtEx2013ServerName.Text))
            {
                folderBrowserDialog.SelectedPath = @"\\" + this.txtEx2013ServerName.Text.Trim() + @"\";
            }
            if (folderBrowserDialog.ShowDialog(this) == DialogResult.OK)
            {
                this.txt2013PstFilePath.Text = folderBrowserDialog.SelectedPath;
            }
        }

        /// <summary>
        /// 参照ボタンイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSelectPublicFolder2003_Click(object sender, EventArgs e)
        {
            // The 2003 export tab picks a folder, and the PST name inside it comes from the public
            // folder name.
            FolderBrowserDialog folderBrowserDialog = new FolderBrowserDialog();
            folderBrowserDialog.Description = string.Format(MessageConst.MSG_SELECT_TARGET, MessageConst.MSG_TITLE_FILE);
            if (folderBrowserDialog.ShowDialog(this) == DialogResult.OK)
            {
                this.txtPublicPstFilePath2003.Text = folderBrowserDialog.SelectedPath;
            }
        }

        /// <summary>
        /// 参照ボタンイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSelectPublicFolder2013_Click(object sender, EventArgs e)
        {
            // The 2013 import tab picks one PST file, filtered by the PST filter.
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.FileName = string.Empty;
            openFileDialog.Filter = MessageConst.MSG_SELECT_FILTER_PST;
            openFileDialog.Title = string.Format(MessageConst.MSG_SELECT_TARGET, MessageConst.MSG_TITLE_FILE);
            openFileDialog.RestoreDirectory = true;
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                this.txtPublicPstFilePath2013.Text = openFileDialog.FileName;
            }
        }

        /// <summary>
        /// アプリケーションパスを取得します
        /// </summary>
        /// <returns></returns>
        public string GetAppPath()
        {
            // Returns the folder of the running assembly. The log paths and the PowerShell script
            // folder are built from it.
            return Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location);
        }

        /// <summary>
        /// ユーザーリストを作成
        /// </summary>
        /// <returns></returns>
        public List<string[]> CreateUserList(string targetPath, TextBox targetText)
        {
            StreamReader sr = null;
            try
            {
                List<string[]> temp = new List<string[]>();

                // Encoding.Default reads the CSV in the system's ANSI code page, not UTF-8.
                sr = new StreamReader(targetPath, Encoding.Default);
                string line = string.Empty;      //1行ずつ読込、lineに格納
                char[] delim = DELIMSTR.ToCharArray();  // デリミタ文字

                int count = 0;
                // Peek returns -1 at end of stream, so the loop reads every line, including a last
                // line with no line break.
                while (sr.Peek() >= 0)
                {
                    //CSVの中身検証 - 列は3列である必要
                    line = sr.ReadLine();
                    // A plain comma split with no quote handling, so a value containing a comma
                    // adds a column. For example, "user1,user1@x,pw" gives 3 parts, while
                    // "user1,user1@x,p,w" gives 4 and the file is rejected.
                    string[] tempArray = line.Split(delim);
                    if (tempArray.Length != 3)
                    {
                        this.clsMod.WriteLog(targetText, string.Format(LogConst.LOG_ERROR, LogConst.LOG_INVALIDVALUE));
                        throw new Exception();
                    }

                    // Columns 0 and 1 must be non-empty. Column 2 may be empty.
                    if (tempArray[0].Length == 0 ||
                       tempArray[1].Length == 0)
                    {
                        this.clsMod.WriteLog(targetText, string.Format(LogConst.LOG_ERROR, LogConst.LOG_INVALIDVALUE));
                        // The exception reaches the caller, which shows the invalid-file message.
                        // The finally block closes the reader first.
                        throw new Exception();
                    }

                    // The first line is treated as a header. It must still pass the column checks
                    // above, but it is never added, so a file with only a header yields an empty
                    // list.
                    if (count != 0)
                    {
                        this.clsMod.WriteLog(targetText, string.Format(LogConst.LOG_ADD, tempArray[1]));


                        // Message pumping after each row keeps the log box repainting while long
                        // files are read.
                        Application.DoEvents();
                        temp.Add(new string[] {tempArray[0],    //ユーザ名
                                               tempArray[1],    //メールアドレス
                                               tempArray[2],    //パスワード　

                                               });
                    }
                    count++;
                }

                return temp;
            }
            catch (Exception ex)
            {
                // Rethrown so the caller's catch can show the invalid-file message.
                throw ex;
            }
            finally
            {
                // The reader is closed whether the list is read or refused.
                if (sr != null)
                {
                    sr.Close();
                }
            }
        }


        /// <summary>
        /// ユーザーリストを作成
        /// </summary>
        /// <returns></returns>
        public List<string[]> CreateUserList(string targetPath)
        {
            try
            {
                // Returns one row per .pst file directly in the folder, without subfolders, in the
                // order Directory.GetFiles returns them.
                List<string[]> temp = new List<string[]>();
                //フォルダ内のPSTファイルを検索
                foreach (string strFullName in Directory.GetFiles(targetPath, "*.pst"))
                {
                    //拡張子を削除
                    string strTemp = Path.GetFileNameWithoutExtension(strFullName);
                    temp.Add(new string[] { strTemp });
                }
                return temp;
            }
            catch (Exception ex)
            {
                // An exception such as a missing folder goes to the caller's catch, which shows
                // the invalid-file message.
                throw ex;
            }
        }

        /// <summary>
        /// 均等にスレッドを作成する
        /// </summary>
        /// <returns></returns>
        private List<string[]> GetUser(int index, List<string[]> targetUser, int mod, int profile, ref int count)
        {
            // The loop bounds only set how many rows are taken. The rows themselves come from the
            // shared count cursor. With 7 users and AccountCount 3, index 0 takes rows 0 to 2,
            // index 1 takes 3 to 5, and the last index takes mod = 1 row, row 6, leaving count at
            // 7.
            List<string[]> temp = new List<string[]>();
            // With no more users than AccountCount there is a single profile. The else branch
            // copies the whole list without touching count.
            if (targetUser.Count > this.AccountCount)
            {
                // When the users divide evenly, every profile takes exactly AccountCount rows. For
                // example, 6 users with AccountCount 3 give two profiles of 3.
                if (mod == 0)
                {
                    // 余りがないのでスレッド作成は全て同数
                    for (int i = index * this.AccountCount; i < this.AccountCount * (index + 1); i++)
                    {
                        temp.Add(targetUser[count]);
                        count += 1;
                    }
                }
                else if (index == profile - 1)
                {
                    // 最後のプロファイルのデータは余りの数だけにする
                    for (int i = index * this.AccountCount; i < (index * this.AccountCount) + mod; i++)
                    {
                        temp.Add(targetUser[count]);
                        count += 1;
                    }
                }
                else
                {
                    //通常処理
                    for (int i = index * this.AccountCount; i < this.AccountCount * (index + 1); i++)
                    {
                        temp.Add(targetUser[count]);
                        count += 1;
                    }
                }
            }
            else
            {
                //アカウントの個数に満たない場合は全て取り出す
                for (int i = 0; i < targetUser.Count(); i++)
                {
                    temp.Add(targetUser[i]);
                }
            }
            // The returned list holds the same row arrays as the full list, not copies.
            return temp;
        }

        /// <summary>
        /// Prfファイルを作成
        /// </summary>
        /// <remarks>
        /// 分割した時のサンプル
        /// [Service001]
        /// 0=MSUPPS
        /// 1=9375CFF0413111d3B88A00104B2A6676
        /// 2=IMAP Transport
        /// 相手サーバー	
        /// 007F	02=user1@test.local
        ///	    03=TEST
        ///	    06=user1@test.local
        ///	    0B=01
        ///	    0C=0F
        ///	    0E=01
        ///	    0F=False
        ///	    10=True
        /// </remarks>
        private string CreatePrfFile(string prfFolderPath, string profileName, List<string[]> users, ImapServerInformation imapInfomation)
        {
            try
            {
                // Both formats come from settings. Section5 is the per-account transport block,
                // and Section3 is the per-account numbered key line. Both are filled once per user
                // below.
                string strTransport = Properties.Settings.Default.Profile_Format_Section5.Trim();
                string strNumKey = Properties.Settings.Default.Profile_Format_Section3.Trim();

                if (!Directory.Exists(prfFolderPath))
                {
                    Directory.CreateDirectory(prfFolderPath);
                }

                StringBuilder sbTransport = new StringBuilder();
                StringBuilder sbNumKey = new StringBuilder();
                // Accounts are numbered from 1. The number fills {0} in both formats. The
                // transport format also gets the mail address as {1}, the server as {2}, the user
                // name as {3} and {4}, and the port as {5}.
                for (int i = 1; i <= users.Count; i++)
                {
                    sbNumKey.AppendFormat(strNumKey, i.ToString());
                    sbNumKey.Append(Environment.NewLine);
                    sbTransport.AppendFormat(strTransport,
                                             i.ToString(),
                                             users[i - 1][1].Trim(),
                                             imapInfomation.ServerName,
                                             users[i - 1][0].Trim(),
                                             users[i - 1][0].Trim(),
                                             imapInfomation.PortNumber.ToString());
                    sbTransport.Append(Environment.NewLine);
                }

                string prfData = string.Empty;
                // The template is read as UTF-16, and the output is written the same way below.
                using (StreamReader sr = new StreamReader(ApplicationConst.TEMPLATE_PRF_IMAP, Encoding.Unicode))
                {
                    prfData = sr.ReadToEnd();
                }

                string strPath = string.Format(ApplicationConst.PATH_PRFFILE, prfFolderPath.TrimEnd('\\'), profileName);
                // The existing PRF file of this name is overwritten. Write(format, args) fills the
                // template's {0} with the profile name, {1} with the numbered keys and {2} with
                // the transport blocks, so any literal brace in the template must be doubled.
                using (StreamWriter sw = new StreamWriter(strPath, false, Encoding.Unicode))
                {
                    //テンプレートのパラメータを入れ替えて出力
                    sw.Write(prfData, profileName, sbNumKey, sbTransport);
                }
                // The full path is returned because the registry edit that follows refers to the
                // file by that path.
                return Path.GetFullPath(strPath);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Prfファイルを作成
        /// </summary>
        /// <returns></returns>
        private string CreatePrfFile(string prfFolderPath, string profileName, ExchangeServer2003Information ex2003Information)
        {
            try
            {
                // Uses the 2003 section format with {0} as the user name and {1} as the server
                // name. It is written once, since the profile holds a single Exchange account.
                string strSecion4 = Properties.Settings.Default.Profile_Format_Section4_2003.Trim();

                if (!Directory.Exists(prfFolderPath))
                {
                    Directory.CreateDirectory(prfFolderPath);
                }

                StringBuilder sbNumKey = new StringBuilder();
                sbNumKey.AppendFormat(strSecion4,
                                      ex2003Information.UserName,
                                      ex2003Information.ServerName);
                sbNumKey.Append(Environment.NewLine);

                string prfData = string.Empty;
                using (StreamReader sr = new StreamReader(ApplicationConst.TEMPLATE_PRF_EXCHANGE, Encoding.Unicode))
                {
                    prfData = sr.ReadToEnd();
                }

                // The file goes to the same PRF folder pattern as the IMAP profiles, named after
                // the profile, and an older file is overwritten.
                string strPath = string.Format(ApplicationConst.PATH_PRFFILE, prfFolderPath.TrimEnd('\\'), profileName);
                using (StreamWriter sw = new StreamWriter(strPath, false, Encoding.Unicode))
                {
                    //テンプレートのパラメータを入れ替えて出力
                    sw.Write(prfData, profileName, sbNumKey);
                }
                return Path.GetFullPath(strPath);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Prfファイルを作成
        /// </summary>
        /// <returns></returns>
        private string CreatePrfFile(string prfFolderPath, string profileName, ExchangeServer2013Information ex2013Information)
        {
            try
            {
                // The same steps as the 2003 overload, using the 2013 section format with the same
                // {0} user and {1} server placeholders.
                string strSecion4 = Properties.Settings.Default.Profile_Format_Section4_2013.Trim();

                if (!Directory.Exists(prfFolderPath))
                {
                    Directory.CreateDirectory(prfFolderPath);
                }

                StringBuilder sbNumKey = new StringBuilder();
                sbNumKey.AppendFormat(strSecion4,
                                      ex2013Information.UserName,
                                      ex2013Information.ServerName);
                sbNumKey.Append(Environment.NewLine);

                string prfData = string.Empty;
                using (StreamReader sr = new StreamReader(ApplicationConst.TEMPLATE_PRF_EXCHANGE, Encoding.Unicode))
                {
                    prfData = sr.ReadToEnd();
                }

                string strPath = string.Format(ApplicationConst.PATH_PRFFILE, prfFolderPath.TrimEnd('\\'), profileName);
                using (StreamWriter sw = new StreamWriter(strPath, false, Encoding.Unicode))
                {
                    //テンプレートのパラメータを入れ替えて出力
                    sw.Write(prfData, profileName, sbNumKey);
                }
                // Returns the full path of the PRF file just written.
                return Path.GetFullPath(strPath);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 実行ボタン制御
        /// </summary>
        private void SwitchExecButton(bool bolFlg)
        {
            // Every execute, browse and close button is switched together. Because long runs pump
            // messages with DoEvents, clicks would otherwise be handled while a run is still in
            // progress.
            this.btnExecuteImap.Enabled = bolFlg;
            this.btnExecute2013.Enabled = bolFlg;
            this.btnExecutePf2003.Enabled = bolFlg;
            this.btnExecutePf2013.Enabled = bolFlg;

            this.btnClose.Enabled = bolFlg;

            this.btnImapSelectFile.Enabled = bolFlg;
            this.btnImapSelectFile.Enabled = bolFlg;
            this.btnImapSelectFolder.Enabled = bolFlg;
            this.btn2013SelectFolder.Enabled = bolFlg;
            this.btnSelectPublicFolder2003.Enabled = bolFlg;
            this.btnSelectPublicFolder2013.Enabled = bolFlg;
        }

        /// <summary>
        /// Writes the IMAP password into the profile that Outlook created from the PRF. The method
        /// walks the account subkeys under the profile, reads each account's stored IMAP user
        /// value, turns it from binary into a string, and writes the password with
        /// RegistryValue.EncryptImapPassword only when that string exactly matches a user name in
        /// this profile's list. The match is case-sensitive. Accounts with no IMAP user value or no
        /// match are left unchanged.
        /// </summary>
        private void SetRegistryImapUserPassword(string profileName, List<string[]> users, string imapUserPassword)
        {
            try
            {

                //プロファイル名から対象ユーザ名のサブキーを取得
                string targetSubKey = ApplicationConst.REG_KEY_PROFILE + @"\" + profileName + @"\" + ApplicationConst.REG_KEY_ACCOUNT;
                string[] serviceKey = RegistryEdit.GetSubKeyNames(targetSubKey);

                foreach (string key in serviceKey)
                {
                    string strTemp = targetSubKey + @"\" + key;
                    //IMAP User が存在しているかチェック
                    object result;
                    result = RegistryEdit.ReadRegistryValue(strTemp, ApplicationConst.REG_IMAPUSER);
                    if (result != null)
                    {
                        //一致確認のためバイナリ値からString型へ変換
                        string strUsers = RegistryValue.ConvertRegistryBinaryValueToString(result);

                        //一致
                        bool bolHit = false;
                        for (int i = 1; i <= users.Count; i++)
                        {
                            if (users[i - 1][0] == strUsers)
                            {
                                bolHit = true;
                                break;
                            }
                        }

                        if (bolHit)
                        {
                            //一致した場合のみ対象レジストリを更新
                            Byte[] pass = RegistryValue.EncryptImapPassword(imapUserPassword);
                            RegistryEdit.SetRegistryValue(strTemp, ApplicationConst.REG_IMAPPASSWORD, pass, RegistryDataType.Binary);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 待機後　OutLookプロセスのクローズ
        /// </summary>
        private void SyncEndBootEvent()
        {
            //待機した後、OutLookを終了
            for (int i = 0; i <= 10; i++)
            {
                // The handler waits 11 seconds (i runs 0 to 10), pumping messages, before asking
                // the Outlook window to close. It is attached to every send/receive group, so it
                // can run once per group.
                System.Threading.Thread.Sleep(1000);
                Application.DoEvents();
            }
            // CloseMainWindow only sends a close request to the window of the process started
            // last. Processes are actually killed by ExitProcessOutLook.
            try
            {
                //Exit Outlook
                this.prcOutLook.CloseMainWindow();
            }
            catch (Exception ex)
            {
                throw ex;
            }

        }

        /// <summary>
        /// Outlookをプロファイル指定で再起動する。ユーザーが指定された場合はIMAPサーバーと同期する
        /// </summary>
        /// <param name="profileName">プロファイル名</param>
        /// <param name="users">同期対象ユーザー(nullの場合は起動のみ)</param>
        private void RebootOutLookProccess(string profileName, List<string[]> users)
        {
            // Outlook残プロセス消去
            this.ExitProcessOutLook(0);

            // Outlookを起動(PRFファイルの取り込みが指定されていればプロファイルが作成される)
            this.info.FileName = ApplicationConst.APP_OUTLOOK;
            // Outlook is started with arguments formatted with the profile name. The process id is
            // kept, and the method then waits OutLookTime seconds before anything else touches
            // Outlook.
            this.info.Arguments = string.Format(ApplicationConst.APP_OPTION, profileName);
            this.prcOutLook.StartInfo = this.info;
            this.prcOutLook.Start();
            this.intOutLookId = this.prcOutLook.Id;
            this.SleepApplication(this.OutLookTime);

            if (users != null)
            {
                // 起動したOutlookにログオン
                this.olApp1 = (Microsoft.Office.Interop.Outlook._Application)Microsoft.VisualBasic.Interaction.CreateObject(ApplicationConst.OUTLOOK_APP);
                this.olNS1 = this.olApp1.GetNamespace(ApplicationConst.MAPI);
                this.olNS1.Logon(profileName, System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value);

                // 送受信グループごとに同期を開始
                for (int i = 1; i <= this.olNS1.SyncObjects.Count; i++)
                {
                    this.olSyncObj1 = this.olNS1.SyncObjects[i];
                    this.olSyncObj1.SyncEnd += new Microsoft.Office.Interop.Outlook.SyncObjectEvents_SyncEndEventHandler(this.SyncEndBootEvent);
                    // Each group's send/receive is started without waiting. Download progress is
                    // judged only by the PST size check below.
                    this.olSyncObj1.Start();
                }

                // ダウンロードしたデータのサイズが変化しなくなるまで待機
                while (!this.CheckPstFileSize(users, profileName, this.DownloadTime))
                {
                    this.clsMod.WriteLog(this.txtImapLog, string.Format(LogConst.LOG_INPROGRESS, "メールデータダウンロード処理"));
                }
            }
        }

        /// <summary>
        /// OutLookの残プロセスを消去する
        /// </summary>
        private void ExitProcessOutLook(int processId)
        {
            // Waits one second first. With processId 0, every process whose name equals OUTLOOK is
            // killed. With any other id, every Outlook process except that one is killed.
            SleepApplication(1);
            //引数０の場合はOUTLOOKプロセスをすべて落とす
            Process[] p = Process.GetProcesses();
            foreach (Process pro in p)
            {
                if (pro.ProcessName == ApplicationConst.OUTLOOK)
                {
                    if (processId == 0)
                    {
                        //Exit Outlook
                        pro.Kill();
                        // Kill does not wait for the process to exit. Close and Dispose only
                        // release this program's handle to it.
                        pro.Close();
                        pro.Dispose();
                    }
                    else if (pro.Id != processId)
                    {
                        //Exit Outlook
                        pro.Kill();
                        pro.Close();
                        pro.Dispose();
                    }
                }
            }
        }

        /// <summary>
        /// PSTファイルを全て消去
        /// </summary>
        private void DeletePstFiles(string targetFolderPath)
        {
            try
            {
                // Deletes every file directly in the folder, whatever its extension, without
                // entering subfolders.
                foreach (string file in Directory.GetFiles(targetFolderPath))
                {
                    File.Delete(file);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// OutLookのプロセスが立っているかをチェックする
        /// </summary>
        /// <returns></returns>
        private bool CheckOutLookProcess()
        {
            // Returns true as soon as any Outlook process is found, after a one-second wait.
            SleepApplication(1);

            Process[] p = Process.GetProcesses();
            //Outlookのプロセス
            foreach (Process pro in p)
            {
                if (pro.ProcessName == ApplicationConst.OUTLOOK)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// OutLookのプロセスを隠す
        /// </summary>
        /// <returns></returns>
        private void OutLookProcessHide()
        {
            SleepApplication(1);
            Process[] p = Process.GetProcesses();
            //Outlookのプロセス
            foreach (Process pro in p)
            {
                if (pro.ProcessName == ApplicationConst.OUTLOOK)
                {
                    // Applies the ShowWindow command 11 to each Outlook main window, then brings
                    // that window to the foreground.
                    ShowWindow(pro.MainWindowHandle, 11);
                    SetForegroundWindow(pro.MainWindowHandle);
                }
            }
        }

        /// <summary>
        /// Outlookが最大化表示しているかチェックします
        /// </summary>
        /// <returns></returns>
        private bool OutLookMaximizeWindow()
        {
            SleepApplication(1);

            Process[] p = Process.GetProcesses();
            //Outlookのプロセス
            foreach (Process pro in p)
            {
                if (pro.ProcessName == ApplicationConst.OUTLOOK)
                {
                    // Returns true if the main window of any Outlook process is maximized, as
                    // reported by IsZoomed.
                    if (IsZoomed(pro.MainWindowHandle))
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// OutLookのプロセスを最大化する
        /// </summary>
        /// <returns></returns>
        private void OutLookProcessMaximize()
        {
            SleepApplication(1);
            Process[] p = Process.GetProcesses();
            //Outlookのプロセス
            foreach (Process pro in p)
            {
                if (pro.ProcessName == ApplicationConst.OUTLOOK)
                {
                    // Applies the ShowWindow command 3 to each Outlook main window, then brings it
                    // to the foreground.
                    ShowWindow(pro.MainWindowHandle, 3);
                    SetForegroundWindow(pro.MainWindowHandle);
                }
            }
        }

        /// <summary>
        /// 入力項目チェック(メールボックスエクスポート)
        /// </summary>
        private bool CheckInputTextEmptyMailBoxExport()
        {
            // Fields are checked in screen order. The first empty one gets a message and the
            // focus. The test uses the untrimmed text, so a field holding only spaces passes here.
            if (string.IsNullOrEmpty(this.txtImapServerName.Text))
            {
                MessageBox.Show(string.Format(MessageConst.MSG_INPUT_TEXT, MessageConst.MSG_SERVERNAME), string.Empty,
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                this.txtImapServerName.Focus();
                return false;
            }

            if (string.IsNullOrEmpty(this.txtImapPassword.Text))
            {
                MessageBox.Show(string.Format(MessageConst.MSG_INPUT_TEXT, MessageConst.MSG_PASSWORD), string.Empty,
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                this.txtImapPassword.Focus();
                return false;
            }

            if (string.IsNullOrEmpty(this.txtImapTargetFilePath.Text))
            {
                MessageBox.Show(string.Format(MessageConst.MSG_INPUT_TEXT, MessageConst.MSG_USERFILE), string.Empty,
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                this.txtImapTargetFilePath.Focus();
                return false;
            }

            if (string.IsNullOrEmpty(this.txtImapPstFilePath.Text))
            {
                MessageBox.Show(string.Format(MessageConst.MSG_INPUT_TEXT, MessageConst.MSG_PSTFILEPATH), string.Empty,
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                this.txtImapPstFilePath.Focus();
                return false;
            }

            return true;

        }

        /// <summary>
        /// 入力項目チェック(メールボックスインポート)
        /// </summary>
        private bool CheckInputTextEmptyMailBoxImport()
        {
            // The five import fields (server, domain, user, password, PST folder) must all be
            // non-empty before any remote session is tried.
            if (string.IsNullOrEmpty(this.txtEx2013ServerName.Text))
            {
                MessageBox.Show(string.Format(MessageConst.MSG_INPUT_TEXT, MessageConst.MSG_FQDN), string.Empty,
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                this.txtEx2013ServerName.Focus();
                return false;
            }

            if (string.IsNullOrEmpty(this.txtEx2013Domain.Text))
            {
                MessageBox.Show(string.Format(MessageConst.MSG_INPUT_TEXT, MessageConst.MSG_DOMAINNAME), string.Empty,
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                this.txtEx2013Domain.Focus();
                return false;
            }

            if (string.IsNullOrEmpty(this.txtEx2013User.Text))
            {
                MessageBox.Show(string.Format(MessageConst.MSG_INPUT_TEXT, MessageConst.MSG_USERNAME), string.Empty,
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                this.txtEx2013User.Focus();
                return false;
            }

            if (string.IsNullOrEmpty(this.txtEx2013Password.Text))
            {
                MessageBox.Show(string.Format(MessageConst.MSG_INPUT_TEXT, MessageConst.MSG_PASSWORD), string.Empty,
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                this.txtEx2013Password.Focus();
                return false;
            }

            if (string.IsNullOrEmpty(this.txt2013PstFilePath.Text))
            {
                MessageBox.Show(string.Format(MessageConst.MSG_INPUT_TEXT, MessageConst.MSG_PSTFILEPATH), string.Empty,
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                this.txt2013PstFilePath.Focus();
                return false;
            }
            return true;
        }

        /// <summary>
        /// 入力項目ファイルパスチェック(メールエクスポート)
        /// </summary>
        private bool CheckTextFilePathMailBoxExport()
        {

            // File.Exists and Directory.Exists receive the untrimmed text, while the handler later
            // uses trimmed values.
            if (!File.Exists(this.txtImapTargetFilePath.Text))
            {
                MessageBox.Show(string.Format(MessageConst.MSG_ERROR_INVALIDPATH, MessageConst.MSG_USERFILE), string.Empty,
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                this.txtImapTargetFilePath.Focus();
                return false;
            }

            if (!Directory.Exists(this.txtImapPstFilePath.Text))
            {
                MessageBox.Show(string.Format(MessageConst.MSG_ERROR_INVALIDPATH, MessageConst.MSG_PSTFILEPATH), string.Empty,
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                this.txtImapPstFilePath.Focus();
                return false;
            }

            return true;
        }

        /// <summary>
        /// 入力項目ファイルパスチェック(メールインポート)
        /// </summary>
        private bool CheckTextFilePathMailBoxImport()
        {
            // The folder must exist before the .pst count below.
            if (!Directory.Exists(this.txt2013PstFilePath.Text))
            {
                MessageBox.Show(string.Format(MessageConst.MSG_ERROR_INVALIDPATH, MessageConst.MSG_PSTFILEPATH), string.Empty,
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                this.txt2013PstFilePath.Focus();
                return false;
            }

            // At least one .pst must be present. GetFiles throws if the folder does not exist, so
            // this check runs after the Directory.Exists check above.
            if (!Check2013ExistPstFile(this.txt2013PstFilePath.Text))
            {
                MessageBox.Show(string.Format(MessageConst.MSG_ERROR_INVALIDPATH, MessageConst.MSG_PSTFILE), string.Empty,
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                this.txt2013PstFilePath.Focus();
                return false;
            }

            // The PST folder text must pass SearchString against the trimmed Exchange 2013 server
            // name. Otherwise the network-path message is shown.
            if (!this.clsMod.SearchString(this.txt2013PstFilePath.Text,txtEx2013ServerName.Text.Trim()))
            {
                MessageBox.Show(string.Format(MessageConst.MSG_ERROR_INVALIDNETWORKPATH, MessageConst.MSG_PSTFILEPATH), string.Empty,
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                this.txt2013PstFilePath.Focus();
                return false;
            }


            return true;
        }

        /// <summary>
        /// 入力項目チェック(パブリックフォルダーエクスポート)
        /// </summary>
        private bool CheckInputTextEmptyPublicFolderExport()
        {
            // Six fields are required for the 2003 export, and the 2003 Outlook profile must also
            // be registered.
            if (string.IsNullOrEmpty(this.txtEx2003ServerFullName.Text))
            {
                MessageBox.Show(string.Format(MessageConst.MSG_INPUT_TEXT, MessageConst.MSG_SERVERNAME), string.Empty,
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                this.txtEx2003ServerFullName.Focus();
                return false;
            }

            if (string.IsNullOrEmpty(this.txtEx2003Domain.Text))
            {
                MessageBox.Show(string.Format(MessageConst.MSG_INPUT_TEXT, MessageConst.MSG_DOMAINNAME), string.Empty,
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                this.txtEx2003Domain.Focus();
                return false;
            }

            if (string.IsNullOrEmpty(this.txtEx2003AdminUser.Text))
            {
                MessageBox.Show(string.Format(MessageConst.MSG_INPUT_TEXT, MessageConst.MSG_USERNAME), string.Empty,
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                this.txtEx2003AdminUser.Focus();
                return false;
            }

            if (string.IsNullOrEmpty(this.txtEx2003AdminPassword.Text))
            {
                MessageBox.Show(string.Format(MessageConst.MSG_INPUT_TEXT, MessageConst.MSG_PASSWORD), string.Empty,
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                this.txtEx2003AdminPassword.Focus();
                return false;
            }

            if (string.IsNullOrEmpty(this.txtPublicPstFilePath2003.Text))
            {
                MessageBox.Show(string.Format(MessageConst.MSG_INPUT_TEXT, MessageConst.MSG_PSTFILEPATH), string.Empty,
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                this.txtPublicPstFilePath2003.Focus();
                return false;
            }

            if (string.IsNullOrEmpty(this.txtPublicFolder2003.Text))
            {
                MessageBox.Show(string.Format(MessageConst.MSG_INPUT_TEXT, MessageConst.MSG_PUBLICFOLDER), string.Empty,
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                this.txtPublicFolder2003.Focus();
                return false;
            }

            // No field is focused here, because the failure concerns the registry profile and not
            // an input box.
            if (!this.CheckProfileName(ApplicationConst.PROFILE_NAME_2003))
            {
                MessageBox.Show(MessageConst.MSG_NOREGISTED_EX2003, string.Empty,
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }

            return true;

        }

        /// <summary>
        /// 入力項目チェック(パブリックフォルダーインポート)
        /// </summary>
        private bool CheckInputTextEmptyPublicFolderImport()
        {
            // Only the PST file and the public folder name are required, plus the registered 2013
            // profile.
            if (string.IsNullOrEmpty(this.txtPublicPstFilePath2013.Text))
            {
                MessageBox.Show(string.Format(MessageConst.MSG_INPUT_TEXT, MessageConst.MSG_PSTFILEPATH), string.Empty,
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                this.txtPublicPstFilePath2013.Focus();
                return false;
            }

            if (string.IsNullOrEmpty(this.txtPublicFolder2013.Text))
            {
                MessageBox.Show(string.Format(MessageConst.MSG_INPUT_TEXT, MessageConst.MSG_PUBLICFOLDER), string.Empty,
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                this.txtPublicFolder2013.Focus();
                return false;
            }

            if (!this.CheckProfileName(ApplicationConst.PROFILE_NAME_2013))
            {
                MessageBox.Show(MessageConst.MSG_NOREGISTED_EX2013, string.Empty,
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }

            return true;

        }

        /// <summary>
        /// プロファイルが存在しているかチェック
        /// </summary>
        private bool CheckProfileName(string strTargetProfile)
        {
            bool bolFlg = false;
            // Lists the profile names under the Outlook profiles registry key. An empty list makes
            // the method return false.
            string[] profileArray = RegistryEdit.GetSubKeyNames(ApplicationConst.REG_KEY_PROFILE);
            foreach (string profile in profileArray)
            {
                // Profile names are matched ignoring case, as the registry itself does, and the
                // loop does not stop at the first match.
                if (string.Equals(profile, strTargetProfile, StringComparison.OrdinalIgnoreCase))
                {
                    bolFlg = true;
                }
            }
            return bolFlg;
        }

        /// <summary>
        /// 入力項目ファイルパスチェック(パブリックフォルダーエクスポート)
        /// </summary>
        private bool CheckTextFilePathPublicFolderExport()
        {
            // Only the folder's existence is checked. The PST file name is built later from the
            // public folder name.
            if (!Directory.Exists(this.txtPublicPstFilePath2003.Text))
            {
                MessageBox.Show(string.Format(MessageConst.MSG_ERROR_INVALIDPATH, MessageConst.MSG_PSTFILEPATH), string.Empty,
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                this.txtPublicPstFilePath2003.Focus();
                return false;
            }

            return true;
        }

        /// <summary>
        /// 入力項目ファイルパスチェック(パブリックフォルダーインポート)
        /// </summary>
        private bool CheckTextFilePathPublicFolderImport()
        {
            // The path must name an existing file. A folder path fails this check.
            if (!File.Exists(this.txtPublicPstFilePath2013.Text))
            {
                MessageBox.Show(string.Format(MessageConst.MSG_ERROR_INVALIDPATH, MessageConst.MSG_PSTFILE), string.Empty,
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                this.txtPublicPstFilePath2013.Focus();
                return false;
            }

            return true;
        }

        /// <summary>
        /// PSTファイル格納フォルダのセキュリティをチェック
        /// </summary>
        /// <param name="strPath"></param>
        /// <returns></returns>
        private bool CheckSecurityAndAccessRule(string strPath)
        {

            // Reads both explicit and inherited rules (true, true), with identities translated to
            // NTAccount names. Only an Allow rule whose account name equals EDIT_EVERYONE and
            // whose rights string is exactly FULL_CONTROL counts. A rule granting a different
            // combination of rights does not match, even if it grants more.
            DirectorySecurity security = Directory.GetAccessControl(strPath);
            // コレクションとして現在のアクセス規則のセットを取得
            AuthorizationRuleCollection rules;
            rules = security.GetAccessRules(true, true, typeof(System.Security.Principal.NTAccount));

            for (int i = 0; i < rules.Count; i++)
            {
                // アクセス規則を読み込む
                FileSystemAccessRule rule = (FileSystemAccessRule)rules[i];

                // Everyoneにフルコントロールが許可されているか確認
                if (rule.AccessControlType.Equals(AccessControlType.Allow) &&
                    (rule.IdentityReference as System.Security.Principal.NTAccount).Value == ApplicationConst.EDIT_EVERYONE &&
                    rule.FileSystemRights.ToString() == ApplicationConst.FULL_CONTROL)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Counts the .pst files directly in the folder and returns false when there are none.
        /// Directory.GetFiles throws if the folder is missing.
        /// </summary>
        private bool Check2013ExistPstFile(string pstFolder)
        {
            //フォルダ内のPSTファイルを検索
            int count = 0;
            foreach (string strFullName in Directory.GetFiles(pstFolder, "*.pst"))
            {
                count++;
            }

            if (count == 0)
            {
                return false;
            }

            return true;
        }
        private bool Check2013UserMailBox(List<string[]> userList, ExchangeServer2013Information Info2013)
        {

            bool isOk = true;
            PSSession sess = null;

            // Every .ps1 file in the script folder is registered in the runspace as a script named
            // after its file name. The ShellCommandConst command names used below are run as
            // commands in this runspace.
            RunspaceConfiguration rsConfig = RunspaceConfiguration.Create();
            RunspaceConfigurationEntryCollection<ScriptConfigurationEntry> scripts = rsConfig.Scripts;

            //スクリプトを全て読み込む。
            foreach (string file in Directory.GetFiles(Path.Combine(GetAppPath(), ShellCommandConst.PATH_SHELLCOMMAND), "*.ps1"))
            {
                string strFileName = Path.GetFileNameWithoutExtension(file);
                string psCommand = string.Empty;

                using (StreamReader sr = new StreamReader(file))
                {
                    psCommand = sr.ReadToEnd();
                }
                scripts.Append(new ScriptConfigurationEntry(strFileName, psCommand));
            }

            // One runspace and one PowerShell object are reused for every call. Each call replaces
            // Commands and sets the Runspace again before Invoke.
            using (Runspace space = RunspaceFactory.CreateRunspace(rsConfig))
            {
                space.Open();

                using (PowerShell psh = PowerShell.Create())
                {
                    PSCommand psc;
                    psc = new PSCommand();
                    psc.AddCommand(ShellCommandConst.COMMAND_CREATE);
                    // The host parameter is URL_POWERSHELL formatted with the server name, and the
                    // user parameter is DOMAIN_FORMAT formatted with the domain and user name.
                    psc.AddParameter(ShellCommandConst.PARAM_HOST, string.Format(ApplicationConst.URL_POWERSHELL, Info2013.ServerName));
                    psc.AddParameter(ShellCommandConst.PARAM_USER, string.Format(ApplicationConst.DOMAIN_FORMAT, Info2013.DomainName, Info2013.UserName));
                    psc.AddParameter(ShellCommandConst.PARAM_PASSWORD, Info2013.UserPassword);
                    psh.Commands = psc;
                    psh.Runspace = space;
                    Collection<PSObject> ret;
                    ret = psh.Invoke();
                    // The first returned object is taken as the session. An empty result makes
                    // ret[0] throw, which ends this method with an exception rather than false.
                    sess = (PSSession)ret[0].BaseObject;

                    PSCommand psc2 = new PSCommand();

                    //リモート接続が5分経過すると切断された状態になるため
                    //チェック用Delay回数カウンタ初期化
                    int iCheckCount = 0;
                    for (int i = 1; i <= userList.Count; i++)
                    {
                        // The counter reaches TIMEOUT_LIMIT after 20 users. The session is then
                        // removed and recreated before the 21st user is checked, and again before
                        // the 42nd, so each session serves 21 users at most.
                        if (iCheckCount == TIMEOUT_LIMIT)
                        {
                            //チェック回数がTIMEOUT_LIMITに達した場合は
                            //リモートシェルを再接続する
                            psc2.AddCommand(ShellCommandConst.COMMAND_DELETE);
                            psc2.AddParameter(ShellCommandConst.PARAM_SESSION, sess);
                            psh.Commands = psc2;
                            psh.Runspace = space;
                            psh.Invoke();
                            psc2 = new PSCommand();

                            //待機
                            System.Threading.Thread.Sleep(TIME_CHECK);
                            psc = new PSCommand();
                            psc.AddCommand(ShellCommandConst.COMMAND_CREATE);
                            psc.AddParameter(ShellCommandConst.PARAM_HOST, string.Format(ApplicationConst.URL_POWERSHELL, Info2013.ServerName));
                            psc.AddParameter(ShellCommandConst.PARAM_USER, string.Format(ApplicationConst.DOMAIN_FORMAT, Info2013.DomainName, Info2013.UserName));
                            psc.AddParameter(ShellCommandConst.PARAM_PASSWORD, Info2013.UserPassword);
                            psh.Commands = psc;
                            psh.Runspace = space;
                            ret = psh.Invoke();
                            sess = (PSSession)ret[0].BaseObject;

                            iCheckCount = 0;
                        }
                        else
                        {
                            iCheckCount = iCheckCount + 1;
                        }

                        if (sess != null)
                        {

                            string user = userList[i - 1][0];
                            PSCommand psc1 = new PSCommand();
                            psc1.AddCommand(ShellCommandConst.COMMAND_CHECK);
                            psc1.AddParameter(ShellCommandConst.PARAM_SESSION, sess);
                            psc1.AddParameter(ShellCommandConst.PARAM_NAME, user);
                            psh.Commands = psc1;
                            psh.Runspace = space;
                            var check = psh.Invoke();

                            // The check command must return exactly two objects, and the second
                            // must equal the user name as a case-sensitive string. Any other
                            // result marks the user as missing and stops the loop, leaving later
                            // users unchecked.
                            if (check.Count != 2)
                            {
                                isOk = false;
                                clsMod.WriteLog(this.txt2013Log, user + LogConst.LOG_NO_EXIST);
                                FileLogTrace.WriteErrorLog(string.Format(LogConst.LOG_ALIAS, user, MessageConst.MSG_MAILBOX, MessageConst.MSG_NOUSER));
                                break;
                            }

                            if (check[1].ToString() != user)
                            {
                                isOk = false;
                                clsMod.WriteLog(this.txt2013Log, user + LogConst.LOG_NO_EXIST);
                                FileLogTrace.WriteErrorLog(string.Format(LogConst.LOG_ALIAS, user, MessageConst.MSG_MAILBOX, MessageConst.MSG_NOUSER));
                                break;
                            }
                            // A matching mailbox is only logged to the box, not to a file.
                            clsMod.WriteLog(this.txt2013Log, user + LogConst.LOG_OK);

                        }

                    }
                    // The last session is removed after the loop, whether it ended normally or by
                    // break.
                    if (sess != null)
                    {
                        psc2.AddCommand(ShellCommandConst.COMMAND_DELETE);
                        psc2.AddParameter(ShellCommandConst.PARAM_SESSION, sess);
                        psh.Commands = psc2;
                        psh.Runspace = space;
                        psh.Invoke();
                    }

                }
            }

            // True only if every listed user passed.
            return isOk;

        }

        /// <summary>
        /// PowerShell実行
        /// </summary>
        /// <param name="userList"></param>
        /// <param name="Info2013"></param>
        /// <param name="strFolder"></param>
        public void ExecuteRemoteShell(List<string[]> userList, ExchangeServer2013Information Info2013, string strFolder)
        {
            try
            {

                PSSession sess = null;

                // Scripts are loaded the same way as in the mailbox check, so the import and
                // status commands come from the same script folder.
                RunspaceConfiguration rsConfig = RunspaceConfiguration.Create();
                RunspaceConfigurationEntryCollection<ScriptConfigurationEntry> scripts = rsConfig.Scripts;

                //スクリプトを全て読み込む。
                foreach (string file in Directory.GetFiles(Path.Combine(GetAppPath(), ShellCommandConst.PATH_SHELLCOMMAND), "*.ps1"))
                {
                    string strFileName = Path.GetFileNameWithoutExtension(file);
                    string psCommand = string.Empty;

                    using (StreamReader sr = new StreamReader(file))
                    {
                        psCommand = sr.ReadToEnd();
                    }
                    scripts.Append(new ScriptConfigurationEntry(strFileName, psCommand));
                }

                using (Runspace space = RunspaceFactory.CreateRunspace(rsConfig))
                {
                    space.Open();

                    using (PowerShell psh = PowerShell.Create())
                    {

                        //リモートセッション取得
                        PSCommand psc;
                        psc = new PSCommand();
                        psc.AddCommand(ShellCommandConst.COMMAND_CREATE);
                        psc.AddParameter(ShellCommandConst.PARAM_HOST, string.Format(ApplicationConst.URL_POWERSHELL, Info2013.ServerName));
                        psc.AddParameter(ShellCommandConst.PARAM_USER, string.Format(ApplicationConst.DOMAIN_FORMAT, Info2013.DomainName, Info2013.UserName));
                        psc.AddParameter(ShellCommandConst.PARAM_PASSWORD, Info2013.UserPassword);
                        psh.Commands = psc;
                        psh.Runspace = space;
                        Collection<PSObject> ret;
                        ret = psh.Invoke();
                        // As in the mailbox check, an empty result here throws. The catch rethrows
                        // it to the click handler.
                        sess = (PSSession)ret[0].BaseObject;

                        PSCommand psc2 = new PSCommand();

                        //リモート接続が5分経過すると切断された状態になるため
                        //チェック用Delay回数カウンタ初期化
                        int iCheckCount = 0;
                        for (int i = 1; i <= userList.Count; i++)
                        {
                            // The same 21-users-per-session reconnect as the mailbox check. Since
                            // each user takes at least 60 seconds below, a session lasts at least
                            // 21 minutes of work.
                            if (iCheckCount == TIMEOUT_LIMIT)
                            {
                                //チェック回数がTIMEOUT_LIMITに達した場合は
                                //リモートシェルを再接続する
                                psc2.AddCommand(ShellCommandConst.COMMAND_DELETE);
                                psc2.AddParameter(ShellCommandConst.PARAM_SESSION, sess);
                                psh.Commands = psc2;
                                psh.Runspace = space;
                                psh.Invoke();
                                psc2 = new PSCommand();
                                //待機
                                System.Threading.Thread.Sleep(TIME_CHECK);

                                //リモートセッション再取得
                                psc = new PSCommand();
                                psc.AddCommand(ShellCommandConst.COMMAND_CREATE);
                                psc.AddParameter(ShellCommandConst.PARAM_HOST, string.Format(ApplicationConst.URL_POWERSHELL, Info2013.ServerName));
                                psc.AddParameter(ShellCommandConst.PARAM_USER, string.Format(ApplicationConst.DOMAIN_FORMAT, Info2013.DomainName, Info2013.UserName));
                                psc.AddParameter(ShellCommandConst.PARAM_PASSWORD, Info2013.UserPassword);
                                psh.Commands = psc;
                                psh.Runspace = space;
                                ret = psh.Invoke();
                                sess = (PSSession)ret[0].BaseObject;

                                iCheckCount = 0;
                            }
                            else
                            {
                                iCheckCount = iCheckCount + 1;
                            }

                            if (sess != null)
                            {

                                string user = userList[i - 1][0];
                                //UserLogに記載
                                clsMod.WriteLog(this.txt2013Log, user);
                                //ファイル格納パス
                                string strPstPath = strFolder + @"\" + user + ".pst";
                                //インポートコマンド
                                PSCommand psc1 = new PSCommand();
                                clsMod.WriteLog(this.txt2013Log, user + " インポート " + LogConst.LOG_START2);

                                //インポートコマンド作成
                                psc1.AddCommand(ShellCommandConst.COMMAND_IMPORT);
                                psc1.AddParameter(ShellCommandConst.PARAM_SESSION, sess);
                                psc1.AddParameter(ShellCommandConst.PARAM_MAILBOX, user);
                                psc1.AddParameter(ShellCommandConst.PARAM_PSTFILE, strPstPath);
                                psc1.AddParameter(ShellCommandConst.PARAM_NAME, user);
                                psh.Commands = psc1;
                                psh.Runspace = space;
                                // Submits the import request for this user. The output is not
                                // read, and progress is judged only by the status polls below.
                                psh.Invoke();

                                bool isEnd = false;
                                do
                                {
                                    // Each poll waits 60 seconds first, so every user takes at
                                    // least one minute even if the import finishes at once.
                                    SleepApplication(60);
                                    //GetStatusコマンド作成
                                    PSCommand psc_get_complete = new PSCommand();
                                    clsMod.WriteLog(this.txt2013Log, user + " インポート " + LogConst.LOG_INPROGRESS2);
                                    psc_get_complete.AddCommand(ShellCommandConst.COMMAND_GETSTATUS);
                                    psc_get_complete.AddParameter(ShellCommandConst.PARAM_NAME, user);
                                    // The first poll asks only for a request in the completed
                                    // status. An empty result means not completed yet.
                                    psc_get_complete.AddParameter(ShellCommandConst.PARAM_STATUS, ShellCommandConst.STATUS_COMLETE);
                                    psh.Commands = psc_get_complete;
                                    psh.Runspace = space;
                                    var status = psh.Invoke();


                                    // Not completed: check next for Failed, then for a request still
                                    // waiting or running, to decide between stopping and waiting again.
                                    if (status.Count == 0)
                                    {
                                        //GetStatusでcomplete以外が来るパターン
                                        PSCommand psc_get_unfinish = new PSCommand();
                                        psc_get_unfinish.AddCommand(ShellCommandConst.COMMAND_GETSTATUS);
                                        psc_get_unfinish.AddParameter(ShellCommandConst.PARAM_NAME, user);
                                        psc_get_unfinish.AddParameter(ShellCommandConst.PARAM_STATUS, ShellCommandConst.STATUS_FAILD);
                                        psh.Commands = psc_get_unfinish;
                                        psh.Runspace = space;
                                        var status_failed = psh.Invoke();

                                        // A failed request is removed, logged to the box and both
                                        // log files, and the import flag is cleared. The loop then
                                        // moves on to the next user without retrying this one.
                                        if (status_failed.Count != 0)
                                        {
                                            //Failedの場合もキューが残るため削除
                                            PSCommand psc_failed = new PSCommand();
                                            psc_failed.AddCommand(ShellCommandConst.COMMAND_REMOVE);
                                            psc_failed.AddParameter(ShellCommandConst.PARAM_NAME, user);
                                            psh.Commands = psc_failed;
                                            psh.Runspace = space;
                                            psh.Invoke();

                                            //同ユーザー複数回動かないように終了
                                            clsMod.WriteLog(this.txt2013Log, user + " インポート " + LogConst.LOG_FAILD);
                                            FileLogTrace.WriteErrorLog(string.Format(LogConst.LOG_ALIAS, user, MessageConst.MSG_STATUS, MessageConst.MSG_ERROR_IMPORT));

                                            isEnd = true;
                                            bolMigrationMailBoxImport = false;
                                            // The result log entry is numbered with the user's
                                            // 1-based position in the list.
                                            FileLogTrace.WriteResultLog(String.Format(LogConst.LOG_RESULT_FAILED, user, LogConst.LOG_RESULT_IMPORT), i);
                                            break;
                                        }

                                        PSCommand psc_get_queued = new PSCommand();
                                        psc_get_queued.AddCommand(ShellCommandConst.COMMAND_GETSTATUS);
                                        psc_get_queued.AddParameter(ShellCommandConst.PARAM_NAME, user);
                                        // Checks whether the request is still waiting or running
                                        // under any of these four status names. A non-empty result
                                        // sends the loop back to wait another 60 seconds.
                                        psc_get_queued.AddParameter(ShellCommandConst.PARAM_STATUS, new[] { "None", "Queued", "InProgress", "CompletionInProgress" });
                                        psh.Commands = psc_get_queued;
                                        psh.Runspace = space;
                                        var status_none = psh.Invoke();

                                        // No request is found waiting or running either, so the
                                        // user is treated as failed. If it is found, the loop
                                        // waits another 60 seconds and polls again.
                                        if (status_none.Count == 0)
                                        {
                                            //キューが残るため削除
                                            PSCommand psc_none = new PSCommand();
                                            psc_none.AddCommand(ShellCommandConst.COMMAND_REMOVE);
                                            psc_none.AddParameter(ShellCommandConst.PARAM_NAME, user);
                                            psh.Commands = psc_none;
                                            psh.Runspace = space;
                                            psh.Invoke();

                                            //同ユーザー複数回動かないように終了
                                            clsMod.WriteLog(this.txt2013Log, user + " インポート " + LogConst.LOG_FAILD);
                                            FileLogTrace.WriteErrorLog(string.Format(LogConst.LOG_ALIAS, user, MessageConst.MSG_STATUS, MessageConst.MSG_ERROR_IMPORT));

                                            isEnd = true;
                                            bolMigrationMailBoxImport = false;
                                            FileLogTrace.WriteResultLog(String.Format(LogConst.LOG_RESULT_FAILED, user, LogConst.LOG_RESULT_IMPORT), i);
                                            break;

                                        }
                                    }
                                    else
                                    {
                                        //コンプリート場合はキューが残るため削除
                                        PSCommand psc_complete = new PSCommand();
                                        // A completed request is removed as well, so only this
                                        // run's outcome decides the next status query for the same
                                        // user.
                                        psc_complete.AddCommand(ShellCommandConst.COMMAND_REMOVE);
                                        psc_complete.AddParameter(ShellCommandConst.PARAM_NAME, user);
                                        psh.Commands = psc_complete;
                                        psh.Runspace = space;
                                        psh.Invoke();

                                        clsMod.WriteLog(this.txt2013Log, user + " インポート " + LogConst.LOG_SUCCESS);
                                        // Success ends this user's loop and leaves the import flag
                                        // unchanged.
                                        isEnd = true;
                                        FileLogTrace.WriteResultLog(String.Format(LogConst.LOG_RESULT_SUCCESS, user, LogConst.LOG_RESULT_IMPORT), i);
                                    }

                                } while (!isEnd);
                            }
                        }
                        // The final session is removed after every user has been handled.
                        if (sess != null)
                        {
                            psc2.AddCommand(ShellCommandConst.COMMAND_DELETE);
                            psc2.AddParameter(ShellCommandConst.PARAM_SESSION, sess);
                            psh.Commands = psc2;
                            psh.Runspace = space;
                            psh.Invoke();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// PowerShellのログオンを実施
        /// </summary>
        private void CreateCredentialInfo(string strServerName, string strDomain, string strAdminName)
        {
            try
            {
                RunspaceConfiguration rsConfig = RunspaceConfiguration.Create();
                RunspaceConfigurationEntryCollection<ScriptConfigurationEntry> scripts = rsConfig.Scripts;
                // Only the single credential script is registered here, under its file name
                // without extension. That name is then run as the command.
                string strFullPath = Path.Combine(Path.Combine(GetAppPath(), ShellCommandConst.PATH_SHELLCOMMAND), ShellCommandConst.PS1_CREATE_CRED);

                string strFileName = Path.GetFileNameWithoutExtension(strFullPath);
                string psCommand = string.Empty;

                using (StreamReader sr = new StreamReader(strFullPath))
                {
                    psCommand = sr.ReadToEnd();
                }
                scripts.Append(new ScriptConfigurationEntry(strFileName, psCommand));

                using (Runspace space = RunspaceFactory.CreateRunspace(rsConfig))
                {
                    space.Open();

                    using (PowerShell psh = PowerShell.Create())
                    {
                        PSCommand psc;

                        psc = new PSCommand();
                        psc.AddCommand(strFileName);
                        // The raw server name is passed as the host, not the URL_POWERSHELL form
                        // used for Exchange 2013. The password is read trimmed from the 2003
                        // password box.
                        psc.AddParameter(ShellCommandConst.PARAM_HOST, strServerName);
                        psc.AddParameter(ShellCommandConst.PARAM_USER, string.Format(ApplicationConst.DOMAIN_FORMAT, strDomain, strAdminName));
                        psc.AddParameter(ShellCommandConst.PARAM_PASSWORD, this.txtEx2003AdminPassword.Text.Trim());
                        psh.Commands = psc;
                        psh.Runspace = space;
                        // The result is not inspected, so this step counts as done unless Invoke
                        // throws. Any exception goes to the click handler's catch.
                        psh.Invoke();

                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 2013の認証情報の整合性取得
        /// </summary>
        /// <returns></returns>
        private bool Check2013Information(ExchangeServer2013Information Info2013)
        {
            // The script loading below sits outside the try, so only the session steps are turned
            // into a false result.
            bool isOk = true;

            PSSession sess = null;

            RunspaceConfiguration rsConfig = RunspaceConfiguration.Create();
            RunspaceConfigurationEntryCollection<ScriptConfigurationEntry> scripts = rsConfig.Scripts;

            //スクリプトを全て読み込む。
            foreach (string file in Directory.GetFiles(Path.Combine(GetAppPath(), ShellCommandConst.PATH_SHELLCOMMAND), "*.ps1"))
            {
                string strFileName = Path.GetFileNameWithoutExtension(file);
                string psCommand = string.Empty;

                using (StreamReader sr = new StreamReader(file))
                {
                    psCommand = sr.ReadToEnd();
                }
                scripts.Append(new ScriptConfigurationEntry(strFileName, psCommand));
            }

            try
            {
                using (Runspace space = RunspaceFactory.CreateRunspace(rsConfig))
                {
                    space.Open();

                    using (PowerShell psh = PowerShell.Create())
                    {

                        PSCommand psc;
                        psc = new PSCommand();
                        psc.AddCommand(ShellCommandConst.COMMAND_CREATE);
                        psc.AddParameter(ShellCommandConst.PARAM_HOST, string.Format(ApplicationConst.URL_POWERSHELL, Info2013.ServerName));
                        psc.AddParameter(ShellCommandConst.PARAM_USER, string.Format(ApplicationConst.DOMAIN_FORMAT, Info2013.DomainName, Info2013.UserName));
                        psc.AddParameter(ShellCommandConst.PARAM_PASSWORD, Info2013.UserPassword);
                        psh.Commands = psc;
                        psh.Runspace = space;
                        Collection<PSObject> ret;
                        ret = psh.Invoke();
                        // A session that is created is removed at once. A null first object means
                        // failure, and so does an empty result, through the ret[0] exception
                        // caught below.
                        sess = (PSSession)ret[0].BaseObject;

                        if (sess != null)
                        {
                            PSCommand psc1 = new PSCommand();
                            psc1.AddCommand(ShellCommandConst.COMMAND_DELETE);
                            psc1.AddParameter(ShellCommandConst.PARAM_SESSION, sess);
                            psh.Commands = psc1;
                            psh.Runspace = space;
                            psh.Invoke();
                        }
                        else
                        {
                            isOk = false;
                        }
                    }
                }
            }
            catch
            {
                isOk = false;
            }


            return isOk;
        }

        /// <summary>
        /// PSTファイルサイズが変化していないかチェック
        /// </summary>
        /// <returns></returns>
        private bool CheckPstFileSize(List<string[]> userList, string profileName, int time)
        {
            bool isOk = true;
            // Each user's file is LocalApplicationData\Microsoft\Outlook\<mail address> -
            // <profile>.pst. For example, mail a@b and profile P1 give a@b - P1.pst. A missing
            // file keeps size 0 in both arrays, so it counts as unchanged.
            long[] before = new long[userList.Count];
            long[] after = new long[userList.Count];

            for (int i = 1; i <= userList.Count; i++)
            {
                string pst_filepath = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + @"\Microsoft\Outlook\" + userList[i - 1][1] + " - " + profileName + ".pst";
                if (File.Exists(pst_filepath))
                {
                    //比較用変数格納
                    var pstInfo = new FileInfo(pst_filepath);
                    before[i - 1] = pstInfo.Length;

                }

            }


            //指定回数（1秒間隔）比較
            for (int i = 1; i <= time; i++)
            {
                // One progress line is written per second of the wait.
                clsMod.WriteLog(this.txtImapLog, "PSTファイルサイズ確認" + " 進行中... ");

                SleepApplication(1);
                Application.DoEvents();

                for (int j = 1; j <= userList.Count; j++)
                {

                    string pst_filepath = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + @"\Microsoft\Outlook\" + userList[j - 1][1] + " - " + profileName + ".pst";
                    if (File.Exists(pst_filepath))
                    {
                        //比較用変数格納
                        var pstInfo = new FileInfo(pst_filepath);
                        after[j - 1] = pstInfo.Length;

                    }

                }

                for (int j = 1; j <= userList.Count; j++)
                {
                    if (before[j - 1] != after[j - 1])
                    {
                        return false;
                    }
                }
                
            }
            return isOk;

        }
        /// <summary>
        /// Single-file variant using half-second steps, so time counts half-seconds. A time of 10
        /// watches the file for 5 seconds.
        /// </summary>
        private bool CheckPstFileSize(string UserName, string profileName, int time)
        {
            bool isOk = true;
            long before = 0;
            long after = 0;

            string pst_filepath = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + @"\Microsoft\Outlook\" + UserName + " - " + profileName + ".pst";
            if (File.Exists(pst_filepath))
            {
                //比較用変数格納
                var pstInfo = new FileInfo(pst_filepath);
                before = pstInfo.Length;
            }


            //指定回数（0.5秒間隔）比較
            for (int i = 1; i <= time; i++)
            {
                clsMod.WriteLog(this.txtImapLog, "PSTファイルサイズ確認" + " 進行中... ");
                System.Threading.Thread.Sleep(TIME_CHECK);
                Application.DoEvents();

                pst_filepath = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + @"\Microsoft\Outlook\" + UserName + " - " + profileName + ".pst";
                if (File.Exists(pst_filepath))
                {
                    //比較用変数格納
                    var pstInfo = new FileInfo(pst_filepath);
                    after = pstInfo.Length;
                }
                // The comparison is again against the first sample, and a missing file stays at 0.
                if (before != after)
                {
                    return false;
                }
            }
            return isOk;
        }

        /// <summary>
        /// 指定秒数スリープさせる
        /// </summary>
        /// <param name="time"></param>
        private void SleepApplication(int time)
        {
            // Sleeps in TIME_CHECK (500 ms) steps, twice per second, pumping messages between
            // steps. SleepApplication(3) runs 6 steps, about 3 seconds. Zero or a negative value
            // returns at once.
            for (int i = 1; i <= time * 2; i++)
            {
                System.Threading.Thread.Sleep(TIME_CHECK);
                Application.DoEvents();
            }
        }

        /// <summary>
        /// オプション - 移行設定を読む
        /// </summary>
        private void GetOptionFormValue()
        {
            // All four options must parse as integers, or int.Parse throws. DownloadTime and
            // OutLookTime are used as seconds, and AccountCount as the number of accounts per
            // profile.
            this.DownloadTime = int.Parse(Properties.Settings.Default.Option_DownloadTimer);  //IMAPからの同期タイマ
            this.ExportTime = int.Parse(Properties.Settings.Default.Option_ExportTimer);      //PF/PSTエクスポート時間
            this.AccountCount = int.Parse(Properties.Settings.Default.Option_Account);        //アカウントの個数
            this.OutLookTime = int.Parse(Properties.Settings.Default.Option_OutLookTimer);    //アウトルックの待機時間
        }

        /// <summary>
        /// ImapServerに接続できるかテストします
        /// </summary>
        /// <param name="hostName"></param>
        /// <param name="portNumber"></param>
        /// <param name="userName"></param>
        /// <param name="password"></param>
        /// <returns>
        /// true：接続できる
        /// false：接続できない
        /// </returns>
        private bool ConnectImapServer(string hostName, decimal portNumber, string userName, string password) 
        {

            // A failed connection makes Connect throw a SocketException, which this method does
            // not catch. Only a connection whose response contains OK_LOGIN returns true.
            string strResponse = string.Empty;
            using (TcpClient client = new TcpClient())
            {
                // The decimal port is turned into an int through its string form. For example, 143
                // becomes "143" and then 143.
                client.Connect(hostName, int.Parse(portNumber.ToString()));

                if (client.Connected)
                {
                    //ネットワークストリーム取得
                    using (NetworkStream stream = client.GetStream())
                    {
                        //読み込みタイムアウトを設定(10秒)
                        stream.ReadTimeout = 10000;

                        //接続情報を取得
                        WriteNetworkStream(stream, ApplicationConst.IMAP_COMMAND_CAPABILITY);

                        //ログイン文を作成
                        WriteNetworkStream(stream, string.Format(ApplicationConst.IMAP_COMMAND_LOGIN, EscapeImapQuotedString(userName), EscapeImapQuotedString(password)));

                        //コマンドの応答
                        strResponse = ReadNetworkStream(stream);

                        //ログアウト文を作成
                        WriteNetworkStream(stream, ApplicationConst.IMAP_COMMAND_LOGOUT);
                    }
                }

            }

            // The result is decided only by the text collected before LOGOUT is sent. The LOGOUT
            // response is never read.
            if (this.clsMod.SearchString(strResponse, ApplicationConst.OK_LOGIN))
            {
                //チェック成功
                return true;
            }

            //チェック失敗
            return false;
        }

        /// <summary>
        /// IMAPの引用文字列用にエスケープします
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        private string EscapeImapQuotedString(string value)
        {
            // A null value becomes an empty string. Backslashes are doubled before quotes are
            // escaped, so the backslash added for a quote is not doubled again. For example, a"b\c
            // becomes a\"b\\c.
            if (value == null)
            {
                return string.Empty;
            }
            return value.Replace(@"\", @"\\").Replace(@"""", @"\""");
        }

        /// <summary>
        /// 受信データを取得
        /// </summary>
        /// <returns></returns>
        private string ReadNetworkStream(NetworkStream stream)
        {
            // Reads in 1 KB chunks and decodes each as ASCII. AppendLine adds a line break after
            // every chunk. The loop ends when Read returns 0 (stream closed) or when an
            // IOException from the read timeout breaks out, keeping what was collected.
            string strReceiveData = string.Empty;
            //読み取りに利用できるか
            if (stream.CanRead)
            {
                //1KのBufferを作成
                Byte[] bytes = new Byte[1024];
                //文字列のバッファを作成
                StringBuilder data = new StringBuilder();

                //Int型変数を初期化
                int NumberOfBytesRead = 0;

                do
                {
                    try
                    {
                        //受けとったデータの長さを取得
                        NumberOfBytesRead = stream.Read(bytes, 0, bytes.Length);
                        //データがある場合のみ追加
                        if (NumberOfBytesRead > 0)
                        {
                            data.AppendLine(System.Text.Encoding.ASCII.GetString(bytes, 0, NumberOfBytesRead));
                        }
                    }
                    //読み取りタイムアウトエラー
                    catch (IOException)
                    {
                        break;
                    }

                    //受け取ったデータがなくなるまでループ
                } while (NumberOfBytesRead > 0);

                strReceiveData = data.ToString();
            }
            return strReceiveData;
        }

        /// <summary>
        /// 送信データを送る
        /// </summary>
        /// <param name="stream"></param>
        /// <param name="contents"></param>
        private void WriteNetworkStream(NetworkStream stream, string contents)
        {
            //送信に利用できるか
            if (stream.CanWrite)
            {
                //文字列をバイト配列に変換
                Byte[] sendBytes = System.Text.Encoding.ASCII.GetBytes(contents);

                //データを送信
                stream.Write(sendBytes, 0, sendBytes.Length);

                // Flush pushes the command out before the caller writes the next one or starts
                // reading.
                stream.Flush();
            }
        }

 
        /// <summary>
        /// Win32 imports used by the Outlook window helpers above to change the show state, bring a
        /// window to the front and test for a maximized window.
        /// </summary>
        [DllImport("USER32.DLL")]
        private static extern int ShowWindow(IntPtr hWnd, int nCmdShow);
        [DllImport("USER32.DLL")]
        private static extern bool SetForegroundWindow(IntPtr hWnd);
        [DllImport("user32.dll")]
        private static extern bool IsZoomed(IntPtr hWnd);
    }
}
