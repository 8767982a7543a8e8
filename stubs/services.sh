#!/usr/bin/env bash
# Installs (where missing) and starts what the service needs on this machine, each made anew:
# a Firebird server with the PK stand-in database (stubs/pk), PostgreSQL with the PioneerRx and
# RXData stand-in databases (stubs/sql), and the SQL Server stand-in (stubs/TdsStandIn) on
# 127.0.0.1:1433. Run as root; safe to run again.
set -euo pipefail
here=$(cd "$(dirname "$0")" && pwd)
cd /  # the servers' own users may not enter the checkout: they get its files on standard input
PK_DB=/var/lib/firebird/3.0/data/altavel_pk.fdb

need=""
command -v mono >/dev/null || need="$need mono-complete"
command -v xvfb-run >/dev/null || need="$need xvfb xauth"
command -v isql-fb >/dev/null || need="$need firebird3.0-server firebird3.0-utils"
[ -x /usr/lib/postgresql/15/bin/postgres ] || need="$need postgresql"
if [ -n "$need" ]; then
  apt-get update -q
  DEBIAN_FRONTEND=noninteractive apt-get install -y -q $need
fi

wait_port() { for _ in $(seq 1 150); do (echo >/dev/tcp/127.0.0.1/$1) 2>/dev/null && return 0; sleep 0.2; done; echo "port $1 did not open" >&2; return 1; }

# Firebird, restarted so that no connection holds the database: SYSDBA's password is set while the
# server is stopped, then fbguard runs as firebird.
pkill -x fbguard 2>/dev/null || true
for _ in $(seq 1 50); do pgrep -x fbguard >/dev/null || pgrep -x firebird >/dev/null || break; sleep 0.1; done
pkill -9 -x firebird 2>/dev/null || true
echo "create or alter user SYSDBA password 'masterkey' using plugin Srp; commit;" |
  runuser -u firebird -- isql-fb -q -user SYSDBA /var/lib/firebird/3.0/system/security3.fdb
install -d -o firebird -g firebird -m 0770 /var/run/firebird3.0 /tmp/firebird
setpriv --reuid=firebird --regid=firebird --init-groups /usr/sbin/fbguard -forever -pidfile /var/run/firebird3.0/firebird.pid >/dev/null 2>&1 &
wait_port 3050
rm -f "$PK_DB"
{ echo "create database '127.0.0.1:$PK_DB' user 'SYSDBA' password 'masterkey';"
  cat "$here/pk/schema.sql" "$here/pk/seed.sql"; } | isql-fb -q -user SYSDBA -password masterkey

# PostgreSQL (Debian's cluster 15/main) with the stand-in databases, made anew.
pg_ctlcluster 15 main status >/dev/null 2>&1 || pg_ctlcluster 15 main start
wait_port 5432
psql_pg() { PGOPTIONS="-c client_min_messages=warning" runuser -u postgres -- psql -q -v ON_ERROR_STOP=1 "$@"; }
psql_pg -c "alter user postgres password 'postgres'"
for db in pioneerpharmacysystem pioneercentral rxdata; do
  psql_pg -c "drop database if exists $db with (force)" -c "create database $db"
  psql_pg -d $db < "$here/sql/tsql.sql"
done
for db in pioneerpharmacysystem pioneercentral; do psql_pg -d $db < "$here/sql/pioneer-schema.sql"; done
psql_pg -d pioneerpharmacysystem < "$here/sql/pioneer-seed.sql"
cat "$here/sql/rxdata-schema.sql" "$here/sql/rxdata-seed.sql" | psql_pg -d rxdata

# The SQL Server stand-in on 127.0.0.1:1433, restarted.
dotnet build "$here/TdsStandIn/TdsStandIn.csproj" -nologo -v q -o "$here/TdsStandIn/bin/out" >/dev/null
pkill -f TdsStandIn.dll 2>/dev/null || true
for _ in $(seq 1 50); do pgrep -f TdsStandIn.dll >/dev/null || break; sleep 0.1; done
setsid dotnet "$here/TdsStandIn/bin/out/TdsStandIn.dll" 1433 >/tmp/tds-stand-in.log 2>&1 < /dev/null &
wait_port 1433
