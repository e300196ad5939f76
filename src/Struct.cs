/*
 * Plain data holders with no logic. The two Exchange classes hold a server, domain, user name and
 * password. The IMAP class holds a server name, a port and a password, and its port is typed as
 * decimal.
 */
namespace MigrationTool
{
    #region Exchange2003情報クラス
    public class ExchangeServer2003Information
    {
        public string ServerName { get; set; }
        public string DomainName { get; set; }
        public string UserName { get; set; }
        public string UserPassword { get; set; }

    }
    #endregion
    #region Exchange2013情報クラス
    public class ExchangeServer2013Information
    {
        public string ServerName { get; set; }
        public string DomainName { get; set; }
        public string UserName { get; set; }
        public string UserPassword { get; set; }

    }
    #endregion


    #region IMAPサーバ情報クラス
    public class ImapServerInformation
    {
        public string ServerName { get; set; }
        public decimal PortNumber { get; set; }
        public string UserPassword { get; set; }

    }
    #endregion
}
