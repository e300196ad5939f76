# 指定した名前のインポート要求のうち、指定した状態(複数可)のものを出力する。
param([string]$name, [string[]]$status)

foreach ($s in $status) {
    Get-MailboxImportRequest -Name $name -Status $s
}
