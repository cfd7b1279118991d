#!/usr/bin/env bash
# Starts or stops the licence service host (010 HaspAPI) on 127.0.0.1:8733 in the background.
# Usage: bash build/services.sh start|stop
set -euo pipefail
cd "$(dirname "$0")/.."
run="$PWD/run"; mkdir -p "$run"; pid="$run/haspapi.pid"
if [ "${1:-start}" = stop ]; then
  [ -f "$pid" ] && kill "$(cat "$pid")" 2>/dev/null; rm -f "$pid"; exit 0
fi
[ -f "$pid" ] && kill -0 "$(cat "$pid")" 2>/dev/null && exit 0
exe=010_DORBETRAElrerioHaspAPI/Host/bin/Debug/net48/HaspApiHost.exe
[ -f "$exe" ] || dotnet build 010_DORBETRAElrerioHaspAPI/Host/HaspApiHost.csproj -nologo -v q -clp:ErrorsOnly
nohup mono "$exe" > "$run/haspapi.log" 2>&1 &
echo $! > "$pid"
for _ in $(seq 60); do
  (echo > /dev/tcp/127.0.0.1/8733) 2>/dev/null && exit 0
  sleep 0.5
done
cat "$run/haspapi.log" >&2; echo "licence service did not start" >&2; exit 1
