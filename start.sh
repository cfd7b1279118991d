#!/usr/bin/env bash
# Starts one site on 127.0.0.1: builds it if needed, starts the database (PostgreSQL and the SQL
# Server stand-in), the licence service, fastcgi-mono-server4 and nginx, and prints the address.
# Usage: bash start.sh main|gi|helper     (bash start.sh stop ends them all)
set -euo pipefail
cd "$(dirname "$0")"
top="$PWD"
run="$top/run"
mkdir -p "$run"
if [ "${1:-}" = stop ]; then
  for f in "$run"/*.pid; do [ -f "$f" ] && { kill "$(cat "$f")" 2>/dev/null || true; }; rm -f "$f"; done
  [ -f build/db.sh ] && bash build/db.sh stop || true
  exit 0
fi
case "${1:-}" in
  main)   project=ZalviTor/ZalviTor.csproj; root=ZalviTor/src; port=8081 ;;
  gi)     project=DORBETRA.Elrerio.GestionInteractive/GestionInteractive.csproj; root=DORBETRA.Elrerio.GestionInteractive/src; port=8082 ;;
  helper) project=DORBETRA.Elrerio.Helper/Helper.csproj; root=DORBETRA.Elrerio.Helper/src; port=8083 ;;
  *) echo "usage: bash start.sh main|gi|helper|stop" >&2; exit 2 ;;
esac
site="$1"
[ -d "$root/bin" ] || dotnet build "$project" -nologo -v q -clp:ErrorsOnly
[ -f build/db.sh ] && bash build/db.sh start
[ -f build/services.sh ] && bash build/services.sh start
export MONO_IOMAP=all
export TZDIR="$top/build/zoneinfo"   # Mono finds zones by file name: the Windows name the code asks for, linked to its zone
fport=$((port + 1000))
[ -f "$run/fastcgi-$site.pid" ] && kill "$(cat "$run/fastcgi-$site.pid")" 2>/dev/null || true
nohup fastcgi-mono-server4 /applications=/:"$top/$root/" /socket=tcp:127.0.0.1:$fport \
  > "$run/fastcgi-$site.log" 2>&1 &
echo $! > "$run/fastcgi-$site.pid"
mkdir -p "$run/nginx-$site"
cat > "$run/nginx-$site/nginx.conf" <<CONF
pid $run/nginx-$site/nginx.pid;
error_log $run/nginx-$site/error.log;
events {}
http {
  access_log $run/nginx-$site/access.log;
  client_body_temp_path $run/nginx-$site;
  fastcgi_temp_path $run/nginx-$site;
  server {
    listen 127.0.0.1:$port;
    root $top/$root;
    location / {
      fastcgi_pass 127.0.0.1:$fport;
      include /etc/nginx/fastcgi_params;
      fastcgi_param PATH_INFO "";
      fastcgi_param SCRIPT_FILENAME \$document_root\$fastcgi_script_name;
    }
  }
}
CONF
[ -f "$run/nginx-$site/nginx.pid" ] && kill "$(cat "$run/nginx-$site/nginx.pid")" 2>/dev/null && sleep 0.5 || true
nginx -c "$run/nginx-$site/nginx.conf" -p "$run/nginx-$site"
cp "$run/nginx-$site/nginx.pid" "$run/nginx-$site.pid"
echo "http://127.0.0.1:$port/"
