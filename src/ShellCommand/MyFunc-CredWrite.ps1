# サーバーの認証情報を資格情報マネージャーに登録する。
param([string]$hostname, [string]$username, [string]$passwd)

cmdkey /add:$hostname /user:$username /pass:$passwd
