using System.ComponentModel;
using System.Configuration;

namespace MigrationTool.Properties
{
    /// <summary>
    /// 設定クラス
    /// </summary>
    internal sealed partial class Settings
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public Settings()
        {
            this.SettingsSaving += this.Settings_SettingsSaving;
        }

        /// <summary>
        /// 設定保存前イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Settings_SettingsSaving(object sender, CancelEventArgs e)
        {
            // Mono's settings provider writes a user setting that still holds its default as an
            // empty value, which int.Parse then refuses on the next start; assigning each user
            // setting its own value makes the provider write the value itself.
            foreach (SettingsProperty property in this.Properties)
            {
                if (property.Attributes[typeof(UserScopedSettingAttribute)] != null)
                {
                    this[property.Name] = this[property.Name];
                }
            }
        }
    }
}
