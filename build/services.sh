#!/usr/bin/env bash
# Starts or stops, in the background, the licence service host (DORBETRA.Elrerio.HaspAPI) on 127.0.0.1:8733 and the mail server (Debian's
# python3-aiosmtpd) on 127.0.0.1:25, which keeps each message it receives as a file under run/mail (Maildir: run/mail/new).
# Usage: bash build/services.sh start|stop
set -euo pipefail
cd "$(dirname "$0")/.."
run="$PWD/run"; mkdir -p "$run"; pid="$run/haspapi.pid"; mail="$run/mail.pid"
if [ "${1:-start}" = stop ]; then
  for f in "$pid" "$mail"; do [ -f "$f" ] && kill "$(cat "$f")" 2>/dev/null || true; rm -f "$f"; done; exit 0
fi
wait_port() {   # port, log, name
  for _ in $(seq 60); do
    (echo > /dev/tcp/127.0.0.1/$1) 2>/dev/null && return 0
    sleep 0.5
  done
  cat "$2" >&2; echo "$3 did not start" >&2; exit 1
}
if ! { [ -f "$mail" ] && kill -0 "$(cat "$mail")" 2>/dev/null; }; then
  nohup aiosmtpd -n -l 127.0.0.1:25 -c aiosmtpd.handlers.Mailbox "$run/mail" > "$run/mail.log" 2>&1 &
  echo $! > "$mail"
  wait_port 25 "$run/mail.log" "mail server"
fi
[ -f "$pid" ] && kill -0 "$(cat "$pid")" 2>/dev/null && exit 0
exe=DORBETRA.Elrerio.HaspAPI/Host/bin/Debug/net48/HaspApiHost.exe
[ -f "$exe" ] || dotnet build DORBETRA.Elrerio.HaspAPI/Host/HaspApiHost.csproj -nologo -v q -clp:ErrorsOnly
nohup mono "$exe" > "$run/haspapi.log" 2>&1 &
echo $! > "$pid"
wait_port 8733 "$run/haspapi.log" "licence service"
