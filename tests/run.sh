#!/usr/bin/env bash
# Builds the program and its tests, starts the SQL Server stand-in (stubs/SqlServer) where this
# machine's name and SQL Server's default port reach it, with the database from db/, runs the
# tests under Xvfb and prints "N passed, N failed" last.
set -uo pipefail
cd "$(dirname "$0")/.."
port=${SQL_PORT:-1433}
data=$(mktemp -d)
dotnet build stubs/SqlServer -c Release -o "$data/srv" -v q -nologo >"$data/srv.log" 2>&1 || { cat "$data/srv.log"; echo "0 passed, 1 failed"; exit 1; }
# In the folder the tests run the program from, so a backup path is the same file for both.
mkdir -p tests/POS.Tests/bin/Debug/net48
(cd tests/POS.Tests/bin/Debug/net48 && exec dotnet "$data/srv/SqlServerStandIn.dll" --all-addresses --port "$port" --data "$data/db" --user sa --password 'Pos#Stand1n' \
  --init POSDB="$OLDPWD/db/schema.sql" --init POSDB="$OLDPWD/db/procedures.sql" --init POSDB="$OLDPWD/db/seed.sql" \
  --init QUERYSERVER="$OLDPWD/stubs/QueryServer/queries.sql") >"$data/sql.log" 2>&1 &
srv=$!
trap 'kill $srv 2>/dev/null' EXIT
for i in $(seq 1 60); do grep -q listening "$data/sql.log" && break; sleep 1; done
export SQL_PORT=$port
xvfb-run -a dotnet test tests/POS.Tests --logger "trx;LogFileName=results.trx" --results-directory "$data/results" 2>&1 | tee "$data/test.log" | tail -40
trx=$(ls "$data"/results/*.trx 2>/dev/null | head -1)
if [ -n "$trx" ]; then
  passed=$(grep -o 'passed="[0-9]*"' "$trx" | head -1 | tr -dc 0-9)
  failed=$(grep -o 'failed="[0-9]*"' "$trx" | head -1 | tr -dc 0-9)
else
  passed=0; failed=1
fi
echo "${passed:-0} passed, ${failed:-0} failed"
[ "${failed:-1}" = 0 ] && [ "${passed:-0}" -gt 0 ]
