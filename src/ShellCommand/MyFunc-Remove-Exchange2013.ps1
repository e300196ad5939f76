# 指定した名前のインポート要求を削除する。
param([string]$name)

Get-MailboxImportRequest -Name $name | Remove-MailboxImportRequest -Confirm:$false
