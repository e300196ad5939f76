#!/bin/bash
# Test IMAP server: Debian's courier-imap on 127.0.0.1:143, users migtest1 and migtest2 sharing
# the password below, each with the Maildir messages of tests/imap/mail/<user>/<folder>/*.eml.
set -e
PASSWORD='Passw0rd!'
HERE=$(cd "$(dirname "$0")" && pwd)

sed -i 's/^ADDRESS=.*/ADDRESS=127.0.0.1/; s/^PORT=.*/PORT=143/' /etc/courier/imapd
for user in migtest1 migtest2; do
    id "$user" >/dev/null 2>&1 || useradd -m "$user"
    echo "$user:$PASSWORD" | chpasswd
    maildir=/home/$user/Maildir
    rm -rf "$maildir"
    for folder in "$HERE/mail/$user"/*; do
        name=$(basename "$folder")
        target=$maildir
        [ "$name" = INBOX ] || target=$maildir/.$name
        mkdir -p "$target/cur" "$target/new" "$target/tmp"
        n=0
        for eml in "$folder"/*.eml; do
            n=$((n + 1))
            cp "$eml" "$target/cur/17000000$n.M${n}P1.test:2,S"
        done
    done
    printf 'Sent\nWork\n' | sed 's/^/INBOX./' > "$maildir/courierimapsubscribed"
    chown -R "$user:$user" "$maildir"
done

# A restart right after the stop fails to bind, so stop, wait, then start.
/etc/init.d/courier-imap stop >/dev/null || true
/etc/init.d/courier-authdaemon stop >/dev/null || true
sleep 2
/etc/init.d/courier-authdaemon start >/dev/null
/etc/init.d/courier-imap start >/dev/null
for i in $(seq 1 20); do
    (exec 3<>/dev/tcp/127.0.0.1/143) 2>/dev/null && exit 0
    sleep 0.5
done
echo "courier-imap did not start" >&2
exit 1
