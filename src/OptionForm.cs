/*
 * Shows four stored migration options in numeric boxes and writes them back. Loading parses each
 * saved string setting into its box. OK rejects zero values, stores the boxes as strings and saves
 * the settings before closing with DialogResult.OK. Cancel closes without saving, so DialogResult
 * tells whether anything was saved.
 */
using System;
using System.Windows.Forms;

namespace MigrationTool
{
    /// <summary>
    /// オプション - 移行設定画面
    /// </summary>
    public partial class OptionForm : Form
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public OptionForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 画面ロードイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OptionForm_Load(object sender, EventArgs e)
        {
            // 保存されている設定値を表示
            this.numDownloadTimer.Value = int.Parse(Properties.Settings.Default.Option_DownloadTimer);
            // Here and on the line above, int.Parse throws FormatException when a saved setting is
            // empty or not an integer. Setting Value outside the designer's range of 0 to 9999
            // throws ArgumentOutOfRangeException.
            this.numExportTimer.Value = int.Parse(Properties.Settings.Default.Option_ExportTimer);
            this.numAccount.Value = int.Parse(Properties.Settings.Default.Option_Account);
            this.numOutLookTimer.Value = int.Parse(Properties.Settings.Default.Option_OutLookTimer);
        }

        /// <summary>
        /// OKボタンクリックイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOK_Click(object sender, EventArgs e)
        {
            // 0秒の時間は設定できない
            if (this.numDownloadTimer.Value == 0 || this.numExportTimer.Value == 0 || this.numOutLookTimer.Value == 0)
            {
                // The boxes cannot go below 0, so zero is the only value to reject. Returning
                // before DialogResult is set keeps the dialog open with nothing saved.
                MessageBox.Show(MessageConst.MSG_LIMIT_TEXT, string.Empty,
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // 0アカウントは設定できない
            if (this.numAccount.Value == 0)
            {
                MessageBox.Show(MessageConst.MSG_PROFILE_TEXT, string.Empty,
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                // Focus goes to the account box because it is the only box that can fail this
                // check.
                this.numAccount.Focus();
                return;
            }

            // 設定値を保存
            Properties.Settings.Default.Option_DownloadTimer = this.numDownloadTimer.Value.ToString();
            Properties.Settings.Default.Option_ExportTimer = this.numExportTimer.Value.ToString();
            Properties.Settings.Default.Option_Account = this.numAccount.Value.ToString();
            Properties.Settings.Default.Option_OutLookTimer = this.numOutLookTimer.Value.ToString();
            // Each value is saved in the form that Load parses back, for example 30m becomes "30".
            Properties.Settings.Default.Save();

            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// キャンセルボタンクリックイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // The designer makes this the CancelButton, so Esc also lands here, and the settings
            // stay untouched.
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }
    }
}
