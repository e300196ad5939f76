# Exchange 2013 へのリモートセッションを作成し、Exchange のコマンドを取り込む。出力の先頭はセッション。
param([string]$hostname, [string]$username, [string]$passwd)

$secure = ConvertTo-SecureString $passwd -AsPlainText -Force
$cred = New-Object System.Management.Automation.PSCredential($username, $secure)
$sess = New-PSSession -ConfigurationName Microsoft.Exchange -ConnectionUri $hostname -Authentication Kerberos -Credential $cred -ErrorAction SilentlyContinue
if ($sess) {
    Import-Module (Import-PSSession $sess -AllowClobber -DisableNameChecking) -Global | Out-Null
    $sess
}
