# メールボックスの存在確認。存在する場合は ID と名前の 2 つを出力する。
param($sess, [string]$name)

$mb = Invoke-Command -Session $sess -ScriptBlock { param($n) Get-Mailbox -Identity $n -ErrorAction SilentlyContinue } -ArgumentList $name
if ($mb) {
    $mb.Identity.ToString()
    $mb.Name
}
