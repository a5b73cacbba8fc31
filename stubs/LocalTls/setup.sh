#!/usr/bin/env bash
# Not part of the program: makes this machine answer for the outside hosts that the program's
# code names and that can't be reached from here (smtp.gmail.com for mail, web.whatsapp.com for
# the WhatsApp Web automation). It maps those names to 127.0.0.1 in /etc/hosts, makes a
# certificate authority of this machine's own with a server certificate for the names (in DIR:
# ca.crt, server.crt, server.key) and has the system, mono and chromium trust that authority,
# so the stand-ins stubs/MailServer and stubs/WhatsAppWeb answer there over TLS. Needs root.
# Usage: setup.sh DIR
set -euo pipefail
dir=$1
names="smtp.gmail.com web.whatsapp.com"
mkdir -p "$dir"
cd "$dir"
for n in $names; do
  grep -q "[[:space:]]$n\b" /etc/hosts || echo "127.0.0.1 $n" >>/etc/hosts
done
if [ ! -f server.crt ]; then
  openssl req -x509 -newkey rsa:2048 -nodes -keyout ca.key -out ca.crt -days 3650 -subj "/CN=POS stand-in CA $(openssl rand -hex 4)" \
    -addext "basicConstraints=critical,CA:TRUE" -addext "keyUsage=critical,keyCertSign,cRLSign" 2>/dev/null
  openssl req -newkey rsa:2048 -nodes -keyout server.key -out server.csr -subj "/CN=${names%% *}" 2>/dev/null
  printf 'subjectAltName=%s\nextendedKeyUsage=serverAuth\nbasicConstraints=CA:FALSE\n' \
    "$(printf 'DNS:%s,' $names | sed 's/,$//')" >server.ext
  openssl x509 -req -in server.csr -CA ca.crt -CAkey ca.key -CAcreateserial -out server.crt -days 825 \
    -extfile server.ext 2>/dev/null
fi
cp ca.crt /usr/local/share/ca-certificates/pos-stand-in-ca.crt
update-ca-certificates >/dev/null 2>&1
# cert-sync makes mono's store match the bundle it is given: the whole system bundle.
cert-sync --quiet /etc/ssl/certs/ca-certificates.crt >/dev/null
mkdir -p "$HOME/.pki/nssdb"
[ -f "$HOME/.pki/nssdb/cert9.db" ] || certutil -d "sql:$HOME/.pki/nssdb" -N --empty-password
certutil -d "sql:$HOME/.pki/nssdb" -A -t "C,," -n "$(openssl x509 -in ca.crt -noout -subject -nameopt multiline | sed -n "s/ *commonName *= //p")" -i ca.crt
