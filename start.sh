#!/usr/bin/env bash
# Starts the program here: builds it, starts the SQL Server stand-in where this machine's name and
# SQL Server's default port reach it, with the database from db/ (first run only), prepares the
# settings files in run/ and runs the main window with mono (under xvfb-run when there is no
# display).
set -euo pipefail
cd "$(dirname "$0")"
host=$(hostname)
port=${SQL_PORT:-1433}
password='Pos#Stand1n'
dotnet build POS.csproj -c Release -o out/pos -v q -nologo
dotnet build stubs/SqlServer -c Release -o out/sqlserver -v q -nologo
mkdir -p run
# In the program's working folder, as an installed SQL Server shares the program's disk: a backup
# path the program names (D:\POSDB....bak, a plain file name under mono) is the same file for both.
(cd run && exec dotnet ../out/sqlserver/SqlServerStandIn.dll --all-addresses --port "$port" --data data --user sa --password "$password" \
  --init POSDB=../db/schema.sql --init POSDB=../db/procedures.sql --init POSDB=../db/seed.sql \
  --init QUERYSERVER=../stubs/QueryServer/queries.sql) >run/sqlserver.log 2>&1 &
trap 'kill $(jobs -p) 2>/dev/null' EXIT
until grep -q listening run/sqlserver.log; do sleep 1; done
# The SMS and WhatsApp gateways' stand-in keeps the requests it gets in run/gateway.log. It is also
# the program's HTTP proxy (below), which answers its reachability check of http://www.google.com.
gateway=http://127.0.0.1:14517
python3 stubs/SmsGateway/sms_gateway.py 14517 run/gateway.log &
# The installation's rows for this machine (LOCAL_DB) and the gateway addresses (AUTO_SMSAPI), as
# db/Installation.cs writes them.
csharp -r:System.Data.dll db/Installation.cs <(echo "Installation.Write(\"$host,$port\", \"POSDB\", \"sa\", \"$password\", \"QUERYSERVER\", \"$gateway\");")
# The program mails through smtp.gmail.com and automates web.whatsapp.com; once
# stubs/LocalTls/setup.sh (as root) has mapped them to this machine, the stand-ins answer there
# and keep what they get in run/mail and run/whatsapp.
if [ -f out/tls/server.crt ]; then
  python3 stubs/MailServer/smtp_server.py 587 run/mail out/tls/server.crt out/tls/server.key >run/mail.log 2>&1 &
  python3 stubs/WhatsAppWeb/whatsapp_web.py 443 run/whatsapp out/tls/server.crt out/tls/server.key >run/whatsapp.log 2>&1 &
fi
cd run
# Under mono the program's C:\ZENTETRA\... paths are plain file names in this folder.
terminal='C:\ZENTETRA\TerminalInfo.txt'
[ -f "$terminal" ] || csharp -r:../out/pos/POS.exe -e "print(POS.DataLAccess.Encrypt(\"POSDB,$host,sa,$password,$port,1,1,1,1,1\"));" >"$terminal"
# The settings file; its licence and update servers (GCONN, MYSCONN) point at a port on this
# machine where nothing answers.
# PATH, the folder exports go to, is this one by its full path: the WhatsApp automation's browser
# uploads an exported bill by that path.
[ -f 'C:\ZENTETRA\SETTING.ini' ] || { cp ../SETTING.ini 'C:\ZENTETRA\SETTING.ini'; echo "PATH=$PWD/" >>'C:\ZENTETRA\SETTING.ini'; }
mkdir -p GSTR1 GSTR2 GSTR3B BILLMERGE MERGEBILL
# The send buttons' pictures the message screen loads from the installation folder.
for img in textmessageimage whatsappimage; do
  [ -f "C:\\ZENTETRA\\$img.jpg" ] || cp ../src/Resources/blank.png "C:\\ZENTETRA\\$img.jpg"
done
# The program's HTTP goes through the gateway stand-in; the browser driver's own traffic stays local.
export http_proxy=$gateway no_proxy=127.0.0.1,localhost
if [ -n "${DISPLAY:-}" ]; then mono ../out/pos/POS.exe; else xvfb-run -a mono ../out/pos/POS.exe; fi
