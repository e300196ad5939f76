# 指定した名前と状態のインポート要求を出力する。
param([string]$name, [string]$status)

Get-MailboxImportRequest -Name $name -Status $status
