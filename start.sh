#!/usr/bin/env bash
# Starts the program here: builds it, starts the SQL Server stand-in on 127.0.0.1 with the
# database from db/ (first run only), prepares the settings files in run/ and runs the main
# window with mono (under xvfb-run when there is no display).
set -euo pipefail
cd "$(dirname "$0")"
port=${SQL_PORT:-14333}
password='Pos#Stand1n'
dotnet build POS.csproj -c Release -o out/pos -v q -nologo
dotnet build stubs/SqlServer -c Release -o out/sqlserver -v q -nologo
mkdir -p run
dotnet out/sqlserver/SqlServerStandIn.dll --port "$port" --data run/data --user sa --password "$password" \
  --init POSDB=db/schema.sql --init POSDB=db/procedures.sql --init POSDB=db/seed.sql >run/sqlserver.log 2>&1 &
trap 'kill $! 2>/dev/null' EXIT
until grep -q listening run/sqlserver.log; do sleep 1; done
cd run
# Under mono the program's C:\ZENTETRA\... paths are plain file names in this folder.
terminal='C:\ZENTETRA\TerminalInfo.txt'
[ -f "$terminal" ] || csharp -r:../out/pos/POS.exe -e "print(POS.DataLAccess.Encrypt(\"POSDB,127.0.0.1,sa,$password,$port,1,1,1,1,1\"));" >"$terminal"
# The licence and update servers (GCONN, MYSCONN) point at a port on this machine where nothing answers.
[ -f 'C:\ZENTETRA\SETTING.ini' ] || printf '[SP]\nALOGINTEXT=POS\nGCONN=Data Source=127.0.0.1,1;Initial Catalog=X;User ID=x;Password=x;Connect Timeout=2\nMYSCONN=Data Source=127.0.0.1,1;Initial Catalog=X;User ID=x;Password=x;Connect Timeout=2\nMOBNOLEN=10\n' >'C:\ZENTETRA\SETTING.ini'
# The program reads and writes dates as dd/MM/yyyy with the machine's culture.
export LANG=en_GB.UTF-8
if [ -n "${DISPLAY:-}" ]; then mono ../out/pos/POS.exe; else xvfb-run -a mono ../out/pos/POS.exe; fi
