#!/usr/bin/env bash
# Set-up shared by test.sh and start.sh: Debian packages, PostgreSQL with user planner and both databases, schema,
# then builds the web app and procs/aprocesosgeneralesops into web/bin.
set -euo pipefail
cd "$(dirname "$0")/.."
missing=()
for p in mono-complete mono-fastcgi-server4 nginx-light postgresql; do
   dpkg-query -W -f='${Status}' "$p" 2>/dev/null | grep -q 'ok installed' || missing+=("$p")
done
if [ ${#missing[@]} -gt 0 ]; then
   apt-get update -qq
   DEBIAN_FRONTEND=noninteractive apt-get install -y -qq "${missing[@]}"
fi
ver=$(ls /etc/postgresql | sort -n | tail -1)
pg_isready -q || pg_ctlcluster "$ver" main start
psql_pg() { runuser -u postgres -- psql -v ON_ERROR_STOP=1 -qtA -c "$1"; }
[ "$(psql_pg "SELECT 1 FROM pg_roles WHERE rolname='planner'")" = 1 ] || psql_pg "CREATE ROLE planner LOGIN PASSWORD 'planner'"
for db in planner auditoriasbi; do
   [ "$(psql_pg "SELECT 1 FROM pg_database WHERE datname='$db'")" = 1 ] || psql_pg "CREATE DATABASE $db OWNER planner"
   if [ -f "db/$db.sql" ]; then PGPASSWORD=planner psql -q -v ON_ERROR_STOP=1 -h 127.0.0.1 -U planner -d "$db" -f "db/$db.sql" >/dev/null; fi
done
for proj in src/plannerseguimientoindividual.csproj procs/aprocesosgeneralesops/aprocesosgeneralesops.csproj; do
   dotnet build "$proj" -nologo -v q
done
