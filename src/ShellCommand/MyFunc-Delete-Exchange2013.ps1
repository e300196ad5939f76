# リモートセッションを閉じる。
param($sess)

Remove-PSSession -Session $sess
