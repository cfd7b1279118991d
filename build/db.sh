#!/usr/bin/env bash
# Starts or stops the database: PostgreSQL 15 on 127.0.0.1:55432 with the database "Elrerio" (db/*.sql loaded in name
# order when it is first made) and the SQL Server stand-in (stubs/SqlServer) on 127.0.0.1:1433, in the background.
# Usage: bash build/db.sh start|stop      (ports: PGPORT, TDSPORT)
set -euo pipefail
cd "$(dirname "$0")/.."
top="$PWD"; run="$top/run"; bin=/usr/lib/postgresql/15/bin
port=${PGPORT:-55432}; tport=${TDSPORT:-1433}
mkdir -p "$run"
exec 9> "$run/db.lock"; flock 9   # one start at a time (test fixtures start it side by side)
as_pg() { if [ "$(id -u)" = 0 ]; then runuser -u postgres -- "$@"; else "$@"; fi; }
pgdir="$run"
# PostgreSQL refuses root: the cluster belongs to the user postgres, who must reach the folder.
if [ "$(id -u)" = 0 ] && ! runuser -u postgres -- test -x "$run"; then pgdir="/var/tmp/elrerio-$(echo "$top" | md5sum | cut -c1-8)"; fi
data="$pgdir/pg"; sock="$pgdir/pgsock"
if [ "${1:-start}" = stop ]; then
  if [ -f "$run/sqlserver.pid" ]; then kill "$(cat "$run/sqlserver.pid")" 2>/dev/null || true; rm -f "$run/sqlserver.pid"; fi
  if [ -f "$data/postmaster.pid" ]; then as_pg "$bin/pg_ctl" -D "$data" -m fast stop >/dev/null || true; fi
  exit 0
fi
mkdir -p "$data" "$sock"
[ "$(id -u)" = 0 ] && chown postgres: "$data" "$sock" && chmod 700 "$data"
[ -f "$data/PG_VERSION" ] || as_pg "$bin/initdb" -D "$data" -U postgres --auth=trust -E UTF8 --locale=C.UTF-8 >/dev/null
# A server already answering on the port (this tree's or another's) is used as it is.
if ! as_pg "$bin/pg_ctl" -D "$data" status >/dev/null 2>&1 && ! "$bin/pg_isready" -q -h 127.0.0.1 -p "$port"; then
  as_pg "$bin/pg_ctl" -D "$data" -l "$data/server.log" -w -o "-h 127.0.0.1 -p $port -k $sock" start >/dev/null 9>&-
fi
psql=("$bin/psql" -h 127.0.0.1 -p "$port" -U postgres -v ON_ERROR_STOP=1 -q)
# The database is made anew when it is missing or db/*.sql changed since it was loaded.
sum=$( (cat db/*.sql 2>/dev/null || true) | md5sum | cut -c1-32)
# (another tree's server, found answering on the port, keeps its database as it is).
own=0; as_pg "$bin/pg_ctl" -D "$data" status >/dev/null 2>&1 && own=1
if [ -z "$("${psql[@]}" -d postgres -tAc "SELECT 1 FROM pg_database WHERE datname = 'Elrerio'")" ] || { [ $own = 1 ] && [ "$(cat "$pgdir/db.md5" 2>/dev/null)" != "$sum" ]; }; then
  "${psql[@]}" -d postgres -c 'DROP DATABASE IF EXISTS "Elrerio" WITH (FORCE)' -c 'CREATE DATABASE "Elrerio"'
  for f in db/*.sql stubs/SqlServer/Init.sql; do
    [ -f "$f" ] || continue
    "${psql[@]}" -d Elrerio -f "$f" >/dev/null || { "${psql[@]}" -d postgres -c 'DROP DATABASE "Elrerio"'; echo "$f failed" >&2; exit 1; }
  done
  echo "$sum" > "$pgdir/db.md5"
  # this tree's stand-in held connections to the old database: start it anew
  if [ -f "$run/sqlserver.pid" ] && kill "$(cat "$run/sqlserver.pid")" 2>/dev/null; then
    while kill -0 "$(cat "$run/sqlserver.pid")" 2>/dev/null; do sleep 0.2; done
  fi
fi
(echo > "/dev/tcp/127.0.0.1/$tport") 2>/dev/null && exit 0
dotnet build stubs/SqlServer/SqlServer.csproj -nologo -v q -clp:ErrorsOnly >/dev/null
nohup dotnet stubs/SqlServer/bin/Debug/net10.0/SqlServerStandIn.dll "$tport" \
  "Host=127.0.0.1;Port=$port;Username=postgres;Database=Elrerio;Include Error Detail=true" > "$run/sqlserver.log" 2>&1 9>&- &
echo $! > "$run/sqlserver.pid"
for _ in $(seq 60); do
  (echo > "/dev/tcp/127.0.0.1/$tport") 2>/dev/null && exit 0
  kill -0 "$(cat "$run/sqlserver.pid")" 2>/dev/null || break
  sleep 0.5
done
cat "$run/sqlserver.log" >&2; echo "SQL Server stand-in did not start" >&2; exit 1
