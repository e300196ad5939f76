namespace MigrationTool
{
    partial class MigrationToolForm
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MigrationToolForm));
            this.tabMain = new System.Windows.Forms.TabControl();
            this.tabPageImapMailExport = new System.Windows.Forms.TabPage();
            this.txtImapLog = new System.Windows.Forms.TextBox();
            this.btnExecuteImap = new System.Windows.Forms.Button();
            this.label10 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label5 = new System.Windows.Forms.Label();
            this.btnImapSelectFolder = new System.Windows.Forms.Button();
            this.txtImapPstFilePath = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.btnImapSelectFile = new System.Windows.Forms.Button();
            this.txtImapTargetFilePath = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.txtImapPassword = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.numImapServerPort = new System.Windows.Forms.NumericUpDown();
            this.label1 = new System.Windows.Forms.Label();
            this.txtImapServerName = new System.Windows.Forms.TextBox();
            this.tabPage2013MailImport = new System.Windows.Forms.TabPage();
            this.btnExecute2013 = new System.Windows.Forms.Button();
            this.label31 = new System.Windows.Forms.Label();
            this.txt2013Log = new System.Windows.Forms.TextBox();
            this.groupBox9 = new System.Windows.Forms.GroupBox();
            this.label6 = new System.Windows.Forms.Label();
            this.btn2013SelectFolder = new System.Windows.Forms.Button();
            this.txt2013PstFilePath = new System.Windows.Forms.TextBox();
            this.label29 = new System.Windows.Forms.Label();
            this.groupBox8 = new System.Windows.Forms.GroupBox();
            this.txtEx2013User = new System.Windows.Forms.TextBox();
            this.label24 = new System.Windows.Forms.Label();
            this.txtEx2013Password = new System.Windows.Forms.TextBox();
            this.label25 = new System.Windows.Forms.Label();
            this.txtEx2013Domain = new System.Windows.Forms.TextBox();
            this.label26 = new System.Windows.Forms.Label();
            this.txtEx2013ServerName = new System.Windows.Forms.TextBox();
            this.label27 = new System.Windows.Forms.Label();
            this.tabPagePublicEx2003Export = new System.Windows.Forms.TabPage();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.btnSelectPublicFolder2003 = new System.Windows.Forms.Button();
            this.txtPublicPstFilePath2003 = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.txtPublicFolder2003 = new System.Windows.Forms.TextBox();
            this.txtPfLog2003 = new System.Windows.Forms.TextBox();
            this.btnExecutePf2003 = new System.Windows.Forms.Button();
            this.label14 = new System.Windows.Forms.Label();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.txtEx2003Domain = new System.Windows.Forms.TextBox();
            this.label20 = new System.Windows.Forms.Label();
            this.txtEx2003AdminPassword = new System.Windows.Forms.TextBox();
            this.label17 = new System.Windows.Forms.Label();
            this.txtEx2003AdminUser = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.txtEx2003ServerFullName = new System.Windows.Forms.TextBox();
            this.label18 = new System.Windows.Forms.Label();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.txtPfLog2013 = new System.Windows.Forms.TextBox();
            this.label28 = new System.Windows.Forms.Label();
            this.btnExecutePf2013 = new System.Windows.Forms.Button();
            this.groupBox11 = new System.Windows.Forms.GroupBox();
            this.label8 = new System.Windows.Forms.Label();
            this.btnSelectPublicFolder2013 = new System.Windows.Forms.Button();
            this.txtPublicPstFilePath2013 = new System.Windows.Forms.TextBox();
            this.label22 = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.txtPublicFolder2013 = new System.Windows.Forms.TextBox();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.btnClose = new System.Windows.Forms.Button();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.toolStripContainer1 = new System.Windows.Forms.ToolStripContainer();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.menuTool = new System.Windows.Forms.ToolStripMenuItem();
            this.menuToolOption = new System.Windows.Forms.ToolStripMenuItem();
            this.tabMain.SuspendLayout();
            this.tabPageImapMailExport.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numImapServerPort)).BeginInit();
            this.tabPage2013MailImport.SuspendLayout();
            this.groupBox9.SuspendLayout();
            this.groupBox8.SuspendLayout();
            this.tabPagePublicEx2003Export.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.groupBox11.SuspendLayout();
            this.toolStripContainer1.ContentPanel.SuspendLayout();
            this.toolStripContainer1.TopToolStripPanel.SuspendLayout();
            this.toolStripContainer1.SuspendLayout();
            this.menuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabMain
            // 
            this.tabMain.Controls.Add(this.tabPageImapMailExport);
            this.tabMain.Controls.Add(this.tabPage2013MailImport);
            this.tabMain.Controls.Add(this.tabPagePublicEx2003Export);
            this.tabMain.Controls.Add(this.tabPage1);
            this.tabMain.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.tabMain.Location = new System.Drawing.Point(10, 10);
            this.tabMain.Name = "tabMain";
            this.tabMain.Padding = new System.Drawing.Point(6, 6);
            this.tabMain.RightToLeftLayout = true;
            this.tabMain.SelectedIndex = 0;
            this.tabMain.Size = new System.Drawing.Size(1002, 666);
            this.tabMain.TabIndex = 0;
            // 
            // tabPageImapMailExport
            // 
            this.tabPageImapMailExport.Controls.Add(this.txtImapLog);
            this.tabPageImapMailExport.Controls.Add(this.btnExecuteImap);
            this.tabPageImapMailExport.Controls.Add(this.label10);
            this.tabPageImapMailExport.Controls.Add(this.groupBox2);
            this.tabPageImapMailExport.Controls.Add(this.groupBox1);
            this.tabPageImapMailExport.Location = new System.Drawing.Point(4, 30);
            this.tabPageImapMailExport.Name = "tabPageImapMailExport";
            this.tabPageImapMailExport.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageImapMailExport.Size = new System.Drawing.Size(994, 632);
            this.tabPageImapMailExport.TabIndex = 0;
            this.tabPageImapMailExport.Text = "IMAP / Exchange2003 からのメールエクスポート";
            this.tabPageImapMailExport.UseVisualStyleBackColor = true;
            // 
            // txtImapLog
            // 
            this.txtImapLog.Location = new System.Drawing.Point(10, 293);
            this.txtImapLog.Multiline = true;
            this.txtImapLog.Name = "txtImapLog";
            this.txtImapLog.ReadOnly = true;
            this.txtImapLog.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtImapLog.Size = new System.Drawing.Size(969, 327);
            this.txtImapLog.TabIndex = 4;
            // 
            // btnExecuteImap
            // 
            this.btnExecuteImap.Location = new System.Drawing.Point(904, 254);
            this.btnExecuteImap.Name = "btnExecuteImap";
            this.btnExecuteImap.Size = new System.Drawing.Size(75, 23);
            this.btnExecuteImap.TabIndex = 3;
            this.btnExecuteImap.Text = "実行";
            this.btnExecuteImap.UseVisualStyleBackColor = true;
            this.btnExecuteImap.Click += new System.EventHandler(this.btnExecuteImap_Click);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(7, 275);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(25, 15);
            this.label10.TabIndex = 7;
            this.label10.Text = "ログ";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.label5);
            this.groupBox2.Controls.Add(this.btnImapSelectFolder);
            this.groupBox2.Controls.Add(this.txtImapPstFilePath);
            this.groupBox2.Controls.Add(this.label4);
            this.groupBox2.Controls.Add(this.btnImapSelectFile);
            this.groupBox2.Controls.Add(this.txtImapTargetFilePath);
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Location = new System.Drawing.Point(10, 146);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(969, 102);
            this.groupBox2.TabIndex = 2;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "エクスポート設定";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(193, 82);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(614, 15);
            this.label5.TabIndex = 8;
            this.label5.Text = "※「Exchange2013 へのインポート」タブ内の「サーバー名 (FQDN)」を入力するとネットワークフォルダへの参照が可能になります。";
            // 
            // btnImapSelectFolder
            // 
            this.btnImapSelectFolder.Location = new System.Drawing.Point(745, 55);
            this.btnImapSelectFolder.Name = "btnImapSelectFolder";
            this.btnImapSelectFolder.Size = new System.Drawing.Size(28, 23);
            this.btnImapSelectFolder.TabIndex = 3;
            this.btnImapSelectFolder.Text = "...";
            this.btnImapSelectFolder.UseVisualStyleBackColor = true;
            this.btnImapSelectFolder.Click += new System.EventHandler(this.btnImapSelectFolder_Click);
            // 
            // txtImapPstFilePath
            // 
            this.txtImapPstFilePath.Location = new System.Drawing.Point(196, 56);
            this.txtImapPstFilePath.Name = "txtImapPstFilePath";
            this.txtImapPstFilePath.Size = new System.Drawing.Size(543, 23);
            this.txtImapPstFilePath.TabIndex = 2;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(14, 58);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(123, 15);
            this.label4.TabIndex = 7;
            this.label4.Text = "PSTファイル格納フォルダ";
            // 
            // btnImapSelectFile
            // 
            this.btnImapSelectFile.Location = new System.Drawing.Point(745, 28);
            this.btnImapSelectFile.Name = "btnImapSelectFile";
            this.btnImapSelectFile.Size = new System.Drawing.Size(28, 23);
            this.btnImapSelectFile.TabIndex = 1;
            this.btnImapSelectFile.Text = "...";
            this.btnImapSelectFile.UseVisualStyleBackColor = true;
            this.btnImapSelectFile.Click += new System.EventHandler(this.btnImapSelectFile_Click);
            // 
            // txtImapTargetFilePath
            // 
            this.txtImapTargetFilePath.Location = new System.Drawing.Point(196, 28);
            this.txtImapTargetFilePath.Name = "txtImapTargetFilePath";
            this.txtImapTargetFilePath.Size = new System.Drawing.Size(543, 23);
            this.txtImapTargetFilePath.TabIndex = 0;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(14, 31);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(129, 15);
            this.label3.TabIndex = 4;
            this.label3.Text = "対象ユーザー定義ファイル";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.txtImapPassword);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.numImapServerPort);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.txtImapServerName);
            this.groupBox1.Location = new System.Drawing.Point(10, 10);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(969, 124);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "移行元メールサーバー（IMAP）情報";
            // 
            // txtImapPassword
            // 
            this.txtImapPassword.Location = new System.Drawing.Point(196, 82);
            this.txtImapPassword.Name = "txtImapPassword";
            this.txtImapPassword.Size = new System.Drawing.Size(169, 23);
            this.txtImapPassword.TabIndex = 2;
            this.txtImapPassword.UseSystemPasswordChar = true;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(14, 84);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(53, 15);
            this.label7.TabIndex = 3;
            this.label7.Text = "パスワード";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(14, 58);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(35, 15);
            this.label2.TabIndex = 3;
            this.label2.Text = "ポート";
            // 
            // numImapServerPort
            // 
            this.numImapServerPort.Location = new System.Drawing.Point(196, 55);
            this.numImapServerPort.Maximum = new decimal(new int[] {
            9999,
            0,
            0,
            0});
            this.numImapServerPort.Name = "numImapServerPort";
            this.numImapServerPort.Size = new System.Drawing.Size(67, 23);
            this.numImapServerPort.TabIndex = 1;
            this.numImapServerPort.Value = new decimal(new int[] {
            143,
            0,
            0,
            0});
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(14, 31);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(148, 15);
            this.label1.TabIndex = 1;
            this.label1.Text = "サーバー名 (またはIPアドレス)";
            // 
            // txtImapServerName
            // 
            this.txtImapServerName.Location = new System.Drawing.Point(196, 28);
            this.txtImapServerName.Name = "txtImapServerName";
            this.txtImapServerName.Size = new System.Drawing.Size(358, 23);
            this.txtImapServerName.TabIndex = 0;
            // 
            // tabPage2013MailImport
            // 
            this.tabPage2013MailImport.Controls.Add(this.btnExecute2013);
            this.tabPage2013MailImport.Controls.Add(this.label31);
            this.tabPage2013MailImport.Controls.Add(this.txt2013Log);
            this.tabPage2013MailImport.Controls.Add(this.groupBox9);
            this.tabPage2013MailImport.Controls.Add(this.groupBox8);
            this.tabPage2013MailImport.Location = new System.Drawing.Point(4, 30);
            this.tabPage2013MailImport.Name = "tabPage2013MailImport";
            this.tabPage2013MailImport.Size = new System.Drawing.Size(994, 632);
            this.tabPage2013MailImport.TabIndex = 3;
            this.tabPage2013MailImport.Text = "Exchange2013 へのメールインポート";
            this.tabPage2013MailImport.UseVisualStyleBackColor = true;
            // 
            // btnExecute2013
            // 
            this.btnExecute2013.Location = new System.Drawing.Point(904, 254);
            this.btnExecute2013.Name = "btnExecute2013";
            this.btnExecute2013.Size = new System.Drawing.Size(75, 23);
            this.btnExecute2013.TabIndex = 9;
            this.btnExecute2013.Text = "実行";
            this.btnExecute2013.UseVisualStyleBackColor = true;
            this.btnExecute2013.Click += new System.EventHandler(this.btnExecute2013_Click);
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.Location = new System.Drawing.Point(7, 275);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(25, 15);
            this.label31.TabIndex = 8;
            this.label31.Text = "ログ";
            // 
            // txt2013Log
            // 
            this.txt2013Log.Location = new System.Drawing.Point(10, 293);
            this.txt2013Log.Multiline = true;
            this.txt2013Log.Name = "txt2013Log";
            this.txt2013Log.ReadOnly = true;
            this.txt2013Log.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txt2013Log.Size = new System.Drawing.Size(969, 327);
            this.txt2013Log.TabIndex = 5;
            // 
            // groupBox9
            // 
            this.groupBox9.Controls.Add(this.label6);
            this.groupBox9.Controls.Add(this.btn2013SelectFolder);
            this.groupBox9.Controls.Add(this.txt2013PstFilePath);
            this.groupBox9.Controls.Add(this.label29);
            this.groupBox9.Location = new System.Drawing.Point(10, 146);
            this.groupBox9.Name = "groupBox9";
            this.groupBox9.Size = new System.Drawing.Size(969, 102);
            this.groupBox9.TabIndex = 3;
            this.groupBox9.TabStop = false;
            this.groupBox9.Text = "インポート設定";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(193, 55);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(410, 15);
            this.label6.TabIndex = 9;
            this.label6.Text = "※「サーバー名 (FQDN)」を入力するとネットワークフォルダへの参照が可能になります。";
            // 
            // btn2013SelectFolder
            // 
            this.btn2013SelectFolder.Location = new System.Drawing.Point(745, 28);
            this.btn2013SelectFolder.Name = "btn2013SelectFolder";
            this.btn2013SelectFolder.Size = new System.Drawing.Size(28, 23);
            this.btn2013SelectFolder.TabIndex = 3;
            this.btn2013SelectFolder.Text = "...";
            this.btn2013SelectFolder.UseVisualStyleBackColor = true;
            this.btn2013SelectFolder.Click += new System.EventHandler(this.btn2013SelectFolder_Click);
            // 
            // txt2013PstFilePath
            // 
            this.txt2013PstFilePath.Location = new System.Drawing.Point(196, 28);
            this.txt2013PstFilePath.Name = "txt2013PstFilePath";
            this.txt2013PstFilePath.Size = new System.Drawing.Size(543, 23);
            this.txt2013PstFilePath.TabIndex = 2;
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Location = new System.Drawing.Point(14, 31);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(123, 15);
            this.label29.TabIndex = 7;
            this.label29.Text = "PSTファイル格納フォルダ";
            // 
            // groupBox8
            // 
            this.groupBox8.Controls.Add(this.txtEx2013User);
            this.groupBox8.Controls.Add(this.label24);
            this.groupBox8.Controls.Add(this.txtEx2013Password);
            this.groupBox8.Controls.Add(this.label25);
            this.groupBox8.Controls.Add(this.txtEx2013Domain);
            this.groupBox8.Controls.Add(this.label26);
            this.groupBox8.Controls.Add(this.txtEx2013ServerName);
            this.groupBox8.Controls.Add(this.label27);
            this.groupBox8.Location = new System.Drawing.Point(10, 10);
            this.groupBox8.Name = "groupBox8";
            this.groupBox8.Size = new System.Drawing.Size(969, 124);
            this.groupBox8.TabIndex = 2;
            this.groupBox8.TabStop = false;
            this.groupBox8.Text = "移行先メールサーバー（Exchange2013）情報";
            // 
            // txtEx2013User
            // 
            this.txtEx2013User.Location = new System.Drawing.Point(473, 54);
            this.txtEx2013User.Name = "txtEx2013User";
            this.txtEx2013User.Size = new System.Drawing.Size(251, 23);
            this.txtEx2013User.TabIndex = 2;
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(453, 62);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(14, 15);
            this.label24.TabIndex = 7;
            this.label24.Text = "\\";
            // 
            // txtEx2013Password
            // 
            this.txtEx2013Password.Location = new System.Drawing.Point(196, 80);
            this.txtEx2013Password.Name = "txtEx2013Password";
            this.txtEx2013Password.Size = new System.Drawing.Size(169, 23);
            this.txtEx2013Password.TabIndex = 3;
            this.txtEx2013Password.UseSystemPasswordChar = true;
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(14, 31);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(107, 15);
            this.label25.TabIndex = 1;
            this.label25.Text = "サーバー名 (FQDN)";
            // 
            // txtEx2013Domain
            // 
            this.txtEx2013Domain.Location = new System.Drawing.Point(196, 54);
            this.txtEx2013Domain.Name = "txtEx2013Domain";
            this.txtEx2013Domain.Size = new System.Drawing.Size(251, 23);
            this.txtEx2013Domain.TabIndex = 1;
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Location = new System.Drawing.Point(16, 83);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(159, 15);
            this.label26.TabIndex = 5;
            this.label26.Text = "パスワード（システムアカウント）";
            // 
            // txtEx2013ServerName
            // 
            this.txtEx2013ServerName.Location = new System.Drawing.Point(196, 28);
            this.txtEx2013ServerName.Name = "txtEx2013ServerName";
            this.txtEx2013ServerName.Size = new System.Drawing.Size(358, 23);
            this.txtEx2013ServerName.TabIndex = 0;
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Location = new System.Drawing.Point(16, 57);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(170, 15);
            this.label27.TabIndex = 6;
            this.label27.Text = "ドメイン\\システムアカウントユーザー";
            // 
            // tabPagePublicEx2003Export
            // 
            this.tabPagePublicEx2003Export.Controls.Add(this.groupBox5);
            this.tabPagePublicEx2003Export.Controls.Add(this.txtPfLog2003);
            this.tabPagePublicEx2003Export.Controls.Add(this.btnExecutePf2003);
            this.tabPagePublicEx2003Export.Controls.Add(this.label14);
            this.tabPagePublicEx2003Export.Controls.Add(this.groupBox6);
            this.tabPagePublicEx2003Export.Location = new System.Drawing.Point(4, 30);
            this.tabPagePublicEx2003Export.Name = "tabPagePublicEx2003Export";
            this.tabPagePublicEx2003Export.Padding = new System.Windows.Forms.Padding(3);
            this.tabPagePublicEx2003Export.Size = new System.Drawing.Size(994, 632);
            this.tabPagePublicEx2003Export.TabIndex = 1;
            this.tabPagePublicEx2003Export.Text = "Exchange2003 からのPFエクスポート";
            this.tabPagePublicEx2003Export.UseVisualStyleBackColor = true;
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.btnSelectPublicFolder2003);
            this.groupBox5.Controls.Add(this.txtPublicPstFilePath2003);
            this.groupBox5.Controls.Add(this.label16);
            this.groupBox5.Controls.Add(this.label12);
            this.groupBox5.Controls.Add(this.txtPublicFolder2003);
            this.groupBox5.Location = new System.Drawing.Point(10, 146);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(969, 102);
            this.groupBox5.TabIndex = 14;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "エクスポート設定";
            // 
            // btnSelectPublicFolder2003
            // 
            this.btnSelectPublicFolder2003.Location = new System.Drawing.Point(745, 28);
            this.btnSelectPublicFolder2003.Name = "btnSelectPublicFolder2003";
            this.btnSelectPublicFolder2003.Size = new System.Drawing.Size(28, 23);
            this.btnSelectPublicFolder2003.TabIndex = 1;
            this.btnSelectPublicFolder2003.Text = "...";
            this.btnSelectPublicFolder2003.UseVisualStyleBackColor = true;
            this.btnSelectPublicFolder2003.Click += new System.EventHandler(this.btnSelectPublicFolder2003_Click);
            // 
            // txtPublicPstFilePath2003
            // 
            this.txtPublicPstFilePath2003.Location = new System.Drawing.Point(196, 28);
            this.txtPublicPstFilePath2003.Name = "txtPublicPstFilePath2003";
            this.txtPublicPstFilePath2003.Size = new System.Drawing.Size(543, 23);
            this.txtPublicPstFilePath2003.TabIndex = 0;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(14, 31);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(123, 15);
            this.label16.TabIndex = 13;
            this.label16.Text = "PSTファイル格納フォルダ";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(14, 58);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(95, 15);
            this.label12.TabIndex = 10;
            this.label12.Text = "パブリックフォルダ名";
            // 
            // txtPublicFolder2003
            // 
            this.txtPublicFolder2003.Location = new System.Drawing.Point(196, 56);
            this.txtPublicFolder2003.Name = "txtPublicFolder2003";
            this.txtPublicFolder2003.Size = new System.Drawing.Size(290, 23);
            this.txtPublicFolder2003.TabIndex = 9;
            // 
            // txtPfLog2003
            // 
            this.txtPfLog2003.Location = new System.Drawing.Point(10, 293);
            this.txtPfLog2003.Multiline = true;
            this.txtPfLog2003.Name = "txtPfLog2003";
            this.txtPfLog2003.ReadOnly = true;
            this.txtPfLog2003.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtPfLog2003.Size = new System.Drawing.Size(969, 327);
            this.txtPfLog2003.TabIndex = 12;
            // 
            // btnExecutePf2003
            // 
            this.btnExecutePf2003.Location = new System.Drawing.Point(904, 254);
            this.btnExecutePf2003.Name = "btnExecutePf2003";
            this.btnExecutePf2003.Size = new System.Drawing.Size(75, 23);
            this.btnExecutePf2003.TabIndex = 11;
            this.btnExecutePf2003.Text = "実行";
            this.btnExecutePf2003.UseVisualStyleBackColor = true;
            this.btnExecutePf2003.Click += new System.EventHandler(this.btnExecutePf2003_Click);
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(7, 275);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(25, 15);
            this.label14.TabIndex = 13;
            this.label14.Text = "ログ";
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.txtEx2003Domain);
            this.groupBox6.Controls.Add(this.label20);
            this.groupBox6.Controls.Add(this.txtEx2003AdminPassword);
            this.groupBox6.Controls.Add(this.label17);
            this.groupBox6.Controls.Add(this.txtEx2003AdminUser);
            this.groupBox6.Controls.Add(this.label13);
            this.groupBox6.Controls.Add(this.txtEx2003ServerFullName);
            this.groupBox6.Controls.Add(this.label18);
            this.groupBox6.Location = new System.Drawing.Point(10, 10);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(969, 124);
            this.groupBox6.TabIndex = 8;
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = "移行元メールサーバー（Exchange2003）情報";
            // 
            // txtEx2003Domain
            // 
            this.txtEx2003Domain.Location = new System.Drawing.Point(196, 55);
            this.txtEx2003Domain.Name = "txtEx2003Domain";
            this.txtEx2003Domain.Size = new System.Drawing.Size(251, 23);
            this.txtEx2003Domain.TabIndex = 1;
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(453, 59);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(14, 15);
            this.label20.TabIndex = 11;
            this.label20.Text = "\\";
            // 
            // txtEx2003AdminPassword
            // 
            this.txtEx2003AdminPassword.Location = new System.Drawing.Point(196, 82);
            this.txtEx2003AdminPassword.Name = "txtEx2003AdminPassword";
            this.txtEx2003AdminPassword.Size = new System.Drawing.Size(169, 23);
            this.txtEx2003AdminPassword.TabIndex = 3;
            this.txtEx2003AdminPassword.UseSystemPasswordChar = true;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(14, 84);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(129, 15);
            this.label17.TabIndex = 10;
            this.label17.Text = "サーバー認証用パスワード";
            // 
            // txtEx2003AdminUser
            // 
            this.txtEx2003AdminUser.Location = new System.Drawing.Point(473, 55);
            this.txtEx2003AdminUser.Name = "txtEx2003AdminUser";
            this.txtEx2003AdminUser.Size = new System.Drawing.Size(251, 23);
            this.txtEx2003AdminUser.TabIndex = 2;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(14, 58);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(100, 15);
            this.label13.TabIndex = 8;
            this.label13.Text = "ドメイン\\ユーザー名";
            // 
            // txtEx2003ServerFullName
            // 
            this.txtEx2003ServerFullName.Location = new System.Drawing.Point(196, 28);
            this.txtEx2003ServerFullName.Name = "txtEx2003ServerFullName";
            this.txtEx2003ServerFullName.Size = new System.Drawing.Size(358, 23);
            this.txtEx2003ServerFullName.TabIndex = 0;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(14, 31);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(107, 15);
            this.label18.TabIndex = 3;
            this.label18.Text = "サーバー名 (FQDN)";
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.txtPfLog2013);
            this.tabPage1.Controls.Add(this.label28);
            this.tabPage1.Controls.Add(this.btnExecutePf2013);
            this.tabPage1.Controls.Add(this.groupBox11);
            this.tabPage1.Location = new System.Drawing.Point(4, 30);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Size = new System.Drawing.Size(994, 632);
            this.tabPage1.TabIndex = 4;
            this.tabPage1.Text = "Exchange2013 へのPFインポート";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // txtPfLog2013
            // 
            this.txtPfLog2013.Location = new System.Drawing.Point(10, 293);
            this.txtPfLog2013.Multiline = true;
            this.txtPfLog2013.Name = "txtPfLog2013";
            this.txtPfLog2013.ReadOnly = true;
            this.txtPfLog2013.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtPfLog2013.Size = new System.Drawing.Size(969, 327);
            this.txtPfLog2013.TabIndex = 18;
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Location = new System.Drawing.Point(7, 275);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(25, 15);
            this.label28.TabIndex = 17;
            this.label28.Text = "ログ";
            // 
            // btnExecutePf2013
            // 
            this.btnExecutePf2013.Location = new System.Drawing.Point(904, 254);
            this.btnExecutePf2013.Name = "btnExecutePf2013";
            this.btnExecutePf2013.Size = new System.Drawing.Size(75, 23);
            this.btnExecutePf2013.TabIndex = 16;
            this.btnExecutePf2013.Text = "実行";
            this.btnExecutePf2013.UseVisualStyleBackColor = true;
            this.btnExecutePf2013.Click += new System.EventHandler(this.btnExecutePf2013_Click);
            // 
            // groupBox11
            // 
            this.groupBox11.Controls.Add(this.label8);
            this.groupBox11.Controls.Add(this.btnSelectPublicFolder2013);
            this.groupBox11.Controls.Add(this.txtPublicPstFilePath2013);
            this.groupBox11.Controls.Add(this.label22);
            this.groupBox11.Controls.Add(this.label23);
            this.groupBox11.Controls.Add(this.txtPublicFolder2013);
            this.groupBox11.Location = new System.Drawing.Point(10, 10);
            this.groupBox11.Name = "groupBox11";
            this.groupBox11.Size = new System.Drawing.Size(969, 102);
            this.groupBox11.TabIndex = 15;
            this.groupBox11.TabStop = false;
            this.groupBox11.Text = "インポート設定";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(193, 82);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(498, 15);
            this.label8.TabIndex = 14;
            this.label8.Text = "※「Exchange2003 からのPFエクスポート」タブ内の「パブリックフォルダ名」と同じ名称を指定してください。";
            // 
            // btnSelectPublicFolder2013
            // 
            this.btnSelectPublicFolder2013.Location = new System.Drawing.Point(745, 28);
            this.btnSelectPublicFolder2013.Name = "btnSelectPublicFolder2013";
            this.btnSelectPublicFolder2013.Size = new System.Drawing.Size(28, 23);
            this.btnSelectPublicFolder2013.TabIndex = 1;
            this.btnSelectPublicFolder2013.Text = "...";
            this.btnSelectPublicFolder2013.UseVisualStyleBackColor = true;
            this.btnSelectPublicFolder2013.Click += new System.EventHandler(this.btnSelectPublicFolder2013_Click);
            // 
            // txtPublicPstFilePath2013
            // 
            this.txtPublicPstFilePath2013.Location = new System.Drawing.Point(196, 28);
            this.txtPublicPstFilePath2013.Name = "txtPublicPstFilePath2013";
            this.txtPublicPstFilePath2013.Size = new System.Drawing.Size(543, 23);
            this.txtPublicPstFilePath2013.TabIndex = 0;
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(14, 31);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(64, 15);
            this.label22.TabIndex = 13;
            this.label22.Text = "PSTファイル";
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(14, 58);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(95, 15);
            this.label23.TabIndex = 10;
            this.label23.Text = "パブリックフォルダ名";
            // 
            // txtPublicFolder2013
            // 
            this.txtPublicFolder2013.Location = new System.Drawing.Point(196, 56);
            this.txtPublicFolder2013.Name = "txtPublicFolder2013";
            this.txtPublicFolder2013.Size = new System.Drawing.Size(290, 23);
            this.txtPublicFolder2013.TabIndex = 9;
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(918, 682);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 1;
            this.btnClose.Text = "閉じる";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // toolStripContainer1
            // 
            // 
            // toolStripContainer1.ContentPanel
            // 
            this.toolStripContainer1.ContentPanel.Controls.Add(this.btnClose);
            this.toolStripContainer1.ContentPanel.Controls.Add(this.tabMain);
            this.toolStripContainer1.ContentPanel.Size = new System.Drawing.Size(1018, 712);
            this.toolStripContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.toolStripContainer1.Location = new System.Drawing.Point(0, 0);
            this.toolStripContainer1.Name = "toolStripContainer1";
            this.toolStripContainer1.Size = new System.Drawing.Size(1018, 738);
            this.toolStripContainer1.TabIndex = 2;
            this.toolStripContainer1.Text = "toolStripContainer1";
            // 
            // toolStripContainer1.TopToolStripPanel
            // 
            this.toolStripContainer1.TopToolStripPanel.Controls.Add(this.menuStrip1);
            // 
            // menuStrip1
            // 
            this.menuStrip1.Dock = System.Windows.Forms.DockStyle.None;
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuTool});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(1018, 26);
            this.menuStrip1.TabIndex = 0;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // menuTool
            // 
            this.menuTool.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuToolOption});
            this.menuTool.Name = "menuTool";
            this.menuTool.ShortcutKeyDisplayString = "";
            this.menuTool.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.T | System.Windows.Forms.Keys.Alt)));
            this.menuTool.Size = new System.Drawing.Size(78, 22);
            this.menuTool.Text = "ツール (T)";
            // 
            // menuToolOption
            // 
            this.menuToolOption.Image = global::MigrationTool.Properties.Resources.properties_16xLG;
            this.menuToolOption.Name = "menuToolOption";
            this.menuToolOption.ShortcutKeyDisplayString = "";
            this.menuToolOption.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.O | System.Windows.Forms.Keys.Control) 
            | System.Windows.Forms.Keys.Alt)));
            this.menuToolOption.Size = new System.Drawing.Size(210, 22);
            this.menuToolOption.Text = "オプション";
            this.menuToolOption.Click += new System.EventHandler(this.menuToolOption_Click);
            // 
            // MigrationToolForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1018, 738);
            this.ControlBox = false;
            this.Controls.Add(this.toolStripContainer1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStrip1;
            this.MaximizeBox = false;
            this.Name = "MigrationToolForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Exchange 移行ツール";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MigrationToolForm_FormClosing);
            this.Load += new System.EventHandler(this.MigrationToolForm_Load);
            this.tabMain.ResumeLayout(false);
            this.tabPageImapMailExport.ResumeLayout(false);
            this.tabPageImapMailExport.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numImapServerPort)).EndInit();
            this.tabPage2013MailImport.ResumeLayout(false);
            this.tabPage2013MailImport.PerformLayout();
            this.groupBox9.ResumeLayout(false);
            this.groupBox9.PerformLayout();
            this.groupBox8.ResumeLayout(false);
            this.groupBox8.PerformLayout();
            this.tabPagePublicEx2003Export.ResumeLayout(false);
            this.tabPagePublicEx2003Export.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.groupBox11.ResumeLayout(false);
            this.groupBox11.PerformLayout();
            this.toolStripContainer1.ContentPanel.ResumeLayout(false);
            this.toolStripContainer1.TopToolStripPanel.ResumeLayout(false);
            this.toolStripContainer1.TopToolStripPanel.PerformLayout();
            this.toolStripContainer1.ResumeLayout(false);
            this.toolStripContainer1.PerformLayout();
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.TabControl tabMain;
        private System.Windows.Forms.TabPage tabPagePublicEx2003Export;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.TabPage tabPageImapMailExport;
        private System.Windows.Forms.TextBox txtImapLog;
        private System.Windows.Forms.Button btnExecuteImap;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Button btnImapSelectFolder;
        private System.Windows.Forms.TextBox txtImapPstFilePath;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Button btnImapSelectFile;
        private System.Windows.Forms.TextBox txtImapTargetFilePath;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TextBox txtImapPassword;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.NumericUpDown numImapServerPort;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtImapServerName;
        private System.Windows.Forms.ToolStripContainer toolStripContainer1;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem menuTool;
        private System.Windows.Forms.ToolStripMenuItem menuToolOption;
        private System.Windows.Forms.TextBox txtPfLog2003;
        private System.Windows.Forms.Button btnExecutePf2003;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.GroupBox groupBox6;
        private System.Windows.Forms.TextBox txtEx2003ServerFullName;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.TextBox txtEx2003AdminUser;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Button btnSelectPublicFolder2003;
        private System.Windows.Forms.TextBox txtPublicPstFilePath2003;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.TextBox txtEx2003AdminPassword;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.TextBox txtEx2003Domain;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.TabPage tabPage2013MailImport;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.TextBox txt2013Log;
        private System.Windows.Forms.GroupBox groupBox9;
        private System.Windows.Forms.Button btn2013SelectFolder;
        private System.Windows.Forms.TextBox txt2013PstFilePath;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.GroupBox groupBox8;
        private System.Windows.Forms.TextBox txtEx2013User;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.TextBox txtEx2013Password;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.TextBox txtEx2013Domain;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.TextBox txtEx2013ServerName;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.Button btnExecute2013;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TextBox txtPfLog2013;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.Button btnExecutePf2013;
        private System.Windows.Forms.GroupBox groupBox11;
        private System.Windows.Forms.Button btnSelectPublicFolder2013;
        private System.Windows.Forms.TextBox txtPublicPstFilePath2013;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox txtPublicFolder2013;
        private System.Windows.Forms.TextBox txtPublicFolder2003;
        private System.Windows.Forms.Label label8;
    }
}
