namespace MigrationTool
{
    /// <summary>
    /// アプリケーション定数
    /// </summary>
    public static class ApplicationConst
    {
        /// <summary>
        /// PSTファイルのフルパス
        /// (0)pstパス
        /// (1)ユーザー名
        /// </summary>
        public const string PATH_PSTFILE = @"{0}\{1}.pst";

        /// <summary>
        /// PSTファイル展開フォルダ
        /// (0)pstパス
        /// (1)ユーザー名
        /// </summary>
        public const string PATH_PSTFOLDER = "{0}\\{1}";

        /// <summary>
        /// プロファイルファイルのフルパス
        /// (0)pstパス
        /// (1)ユーザー名
        /// </summary>
        public const string PATH_PRFFILE = @"{0}\{1}.prf";

        /// <summary>
        /// PSTファイルのデフォルトパス
        /// (0)ユーザー名
        /// (1)ドメイン名
        /// (2)ユーザー名
        /// (3)ドメイン名
        /// </summary>
        public const string OUTLOOK_DEFAULT_PATH
            = @"C:\Users\{0}.{1}\AppData\Local\Microsoft\Outlook\{2} - {3}.pst";

        /// <summary>
        /// デフォルトプロファイル
        /// </summary>
        public const string DEFAULT_PROFILE = "Outlook";
        
        /// <summary>
        /// OUTLOOKプロセス
        /// </summary>
        public const string OUTLOOK = "OUTLOOK";

        /// <summary>
        /// Outlookオブジェクト
        /// </summary>
        public const string OUTLOOK_APP = "Outlook.Application";

        /// <summary>
        /// outlookアプリケーション
        /// </summary>
        public const string APP_OUTLOOK = "outlook.exe";

        /// <summary>
        /// outlook起動オプション
        /// (0)プロファイル名
        /// </summary>
        public const string APP_OPTION = "/profile {0}";

        /// <summary>
        /// outlook起動オプション
        /// (0)プロファイル名
        /// </summary>
        public const string APP_OPTION_SAFE = "/profile {0} /safe";

        /// <summary>
        /// プロファイル名
        /// (0)オペレーション番号
        /// </summary>
        public const string PROFILE_NAME = "MigrationProfile{0}";

        /// <summary>
        /// Exchange2003マイグレーション用プロファイル
        /// </summary>
        public const string PROFILE_NAME_2003 = "Ex2003Migration";

        /// <summary>
        /// Exchange2013マイグレーション用プロファイル
        /// </summary>
        public const string PROFILE_NAME_2013 = "Ex2013Migration";

        /// <summary>
        /// プロファイルファイル格納先のフォルダ
        /// </summary>
        public const string PATH_PRFFORDER = ".\\PrfFiles";

        /// <summary>
        /// Exchange2013プロファイル登録レジストリパス
        /// </summary>
        public const string REG_KEY_PROFILE = @"Software\Microsoft\Windows NT\CurrentVersion\Windows Messaging Subsystem\Profiles";

        /// <summary>
        /// Exchange2013プロファイル登録レジストリパス
        /// </summary>
        public const string REG_KEY_ACCOUNT = @"9375CFF0413111d3B88A00104B2A6676";

        /// <summary>
        /// IMAPユーザー名
        /// </summary>
        public const string REG_IMAPUSER = "IMAP User";

        /// <summary>
        /// IMAPパスワード
        /// </summary>
        public const string REG_IMAPPASSWORD = "IMAP Password";

        /// <summary>
        /// ログインコマンド
        /// (0)ユーザー名
        /// (1)パスワード
        /// </summary>
        public const string IMAP_COMMAND_LOGIN = "? LOGIN \"{0}\" \"{1}\"\r\n";

        /// <summary>
        /// ログアウトコマンド
        /// </summary>
        public const string IMAP_COMMAND_LOGOUT = "? LOGOUT\r\n";

        /// <summary>
        /// CAPABILITYコマンド
        /// </summary>
        public const string IMAP_COMMAND_CAPABILITY = "? CAPABILITY\r\n";

        /// <summary>
        /// MAPI
        /// </summary>
        public const string MAPI = "MAPI";

        /// <summary>
        /// OK返却値
        /// </summary>
        public const string OK_LOGIN = "OK LOGIN";

        /// <summary>
        /// IMAPテンプレートプロファイルファイル
        /// </summary>
        public const string TEMPLATE_PRF_IMAP = @".\PrfTemplate\TemplateImap.prf";

        /// <summary>
        /// Exchangeテンプレートプロファイルファイル
        /// </summary>
        public const string TEMPLATE_PRF_EXCHANGE= @".\PrfTemplate\TemplateExchange.prf";

        /// <summary>
        /// Exchange2013 PowerShellのリモートアクセスURL
        /// (0)アクセスポイント
        /// </summary>
        public const string URL_POWERSHELL = "http://{0}/PowerShell/";

        /// <summary>
        /// ドメイン⇔アドレス変換のフォーマット
        /// (0)ドメイン
        /// (1)アドレス
        /// </summary>
        public const string DOMAIN_FORMAT = @"{0}\{1}";

        /// <summary>
        /// 迷惑メールフォルダ名
        /// </summary>
        public const string MEIWAKU_FOLDER = "迷惑";

        /// <summary>
        /// フルコントロールに表示される文字
        /// </summary>
        public const string EDIT_EVERYONE = "Everyone";

        /// <summary>
        /// 共有フォルダのCACLEdit表示記号
        /// </summary>
        public const string FULL_CONTROL = "FullControl";

    }
}
