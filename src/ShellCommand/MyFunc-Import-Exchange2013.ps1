# PST ファイルをメールボックスへインポートする要求を作成する。
param($sess, [string]$mailboxname, [string]$pstpath, [string]$name)

Invoke-Command -Session $sess -ScriptBlock {
    param($m, $p, $n)
    New-MailboxImportRequest -Mailbox $m -FilePath $p -Name $n
} -ArgumentList $mailboxname, $pstpath, $name
