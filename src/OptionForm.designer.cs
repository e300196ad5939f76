namespace MigrationTool
{
    partial class OptionForm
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
            this.lblDownloadTimer = new System.Windows.Forms.Label();
            this.numDownloadTimer = new System.Windows.Forms.NumericUpDown();
            this.lblExportTimer = new System.Windows.Forms.Label();
            this.numExportTimer = new System.Windows.Forms.NumericUpDown();
            this.lblAccount = new System.Windows.Forms.Label();
            this.numAccount = new System.Windows.Forms.NumericUpDown();
            this.lblOutLookTimer = new System.Windows.Forms.Label();
            this.numOutLookTimer = new System.Windows.Forms.NumericUpDown();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.numDownloadTimer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numExportTimer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numAccount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numOutLookTimer)).BeginInit();
            this.SuspendLayout();
            // 
            // lblDownloadTimer
            // 
            this.lblDownloadTimer.AutoSize = true;
            this.lblDownloadTimer.Location = new System.Drawing.Point(14, 23);
            this.lblDownloadTimer.Name = "lblDownloadTimer";
            this.lblDownloadTimer.TabIndex = 0;
            this.lblDownloadTimer.Text = "IMAPからの同期タイマ（秒）";
            // 
            // numDownloadTimer
            // 
            this.numDownloadTimer.Location = new System.Drawing.Point(200, 20);
            this.numDownloadTimer.Maximum = new decimal(new int[] {
            9999,
            0,
            0,
            0});
            this.numDownloadTimer.Name = "numDownloadTimer";
            this.numDownloadTimer.Size = new System.Drawing.Size(80, 19);
            this.numDownloadTimer.TabIndex = 1;
            // 
            // lblExportTimer
            // 
            this.lblExportTimer.AutoSize = true;
            this.lblExportTimer.Location = new System.Drawing.Point(14, 55);
            this.lblExportTimer.Name = "lblExportTimer";
            this.lblExportTimer.TabIndex = 2;
            this.lblExportTimer.Text = "PF/PSTエクスポート時間（秒）";
            // 
            // numExportTimer
            // 
            this.numExportTimer.Location = new System.Drawing.Point(200, 52);
            this.numExportTimer.Maximum = new decimal(new int[] {
            9999,
            0,
            0,
            0});
            this.numExportTimer.Name = "numExportTimer";
            this.numExportTimer.Size = new System.Drawing.Size(80, 19);
            this.numExportTimer.TabIndex = 3;
            // 
            // lblAccount
            // 
            this.lblAccount.AutoSize = true;
            this.lblAccount.Location = new System.Drawing.Point(14, 87);
            this.lblAccount.Name = "lblAccount";
            this.lblAccount.TabIndex = 4;
            this.lblAccount.Text = "アカウントの個数";
            // 
            // numAccount
            // 
            this.numAccount.Location = new System.Drawing.Point(200, 84);
            this.numAccount.Maximum = new decimal(new int[] {
            9999,
            0,
            0,
            0});
            this.numAccount.Name = "numAccount";
            this.numAccount.Size = new System.Drawing.Size(80, 19);
            this.numAccount.TabIndex = 5;
            // 
            // lblOutLookTimer
            // 
            this.lblOutLookTimer.AutoSize = true;
            this.lblOutLookTimer.Location = new System.Drawing.Point(14, 119);
            this.lblOutLookTimer.Name = "lblOutLookTimer";
            this.lblOutLookTimer.TabIndex = 6;
            this.lblOutLookTimer.Text = "Outlookの待機時間（秒）";
            // 
            // numOutLookTimer
            // 
            this.numOutLookTimer.Location = new System.Drawing.Point(200, 116);
            this.numOutLookTimer.Maximum = new decimal(new int[] {
            9999,
            0,
            0,
            0});
            this.numOutLookTimer.Name = "numOutLookTimer";
            this.numOutLookTimer.Size = new System.Drawing.Size(80, 19);
            this.numOutLookTimer.TabIndex = 7;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(124, 152);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 8;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(205, 152);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 9;
            this.btnCancel.Text = "キャンセル";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // OptionForm
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(300, 190);
            this.Controls.Add(this.lblDownloadTimer);
            this.Controls.Add(this.numDownloadTimer);
            this.Controls.Add(this.lblExportTimer);
            this.Controls.Add(this.numExportTimer);
            this.Controls.Add(this.lblAccount);
            this.Controls.Add(this.numAccount);
            this.Controls.Add(this.lblOutLookTimer);
            this.Controls.Add(this.numOutLookTimer);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "OptionForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "オプション";
            this.Load += new System.EventHandler(this.OptionForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.numDownloadTimer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numExportTimer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numAccount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numOutLookTimer)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblDownloadTimer;
        private System.Windows.Forms.NumericUpDown numDownloadTimer;
        private System.Windows.Forms.Label lblExportTimer;
        private System.Windows.Forms.NumericUpDown numExportTimer;
        private System.Windows.Forms.Label lblAccount;
        private System.Windows.Forms.NumericUpDown numAccount;
        private System.Windows.Forms.Label lblOutLookTimer;
        private System.Windows.Forms.NumericUpDown numOutLookTimer;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
    }
}
