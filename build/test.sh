#!/usr/bin/env bash
# Builds the solution and runs the tests under Mono; prints "N passed, N failed".
set -euo pipefail
cd "$(dirname "$0")/.."
dotnet build Enterprise.slnx -nologo -v q -clp:ErrorsOnly
bash build/services.sh start   # the licence service and the mail server the tests' jobs reach
runner="$(dotnet nuget locals global-packages -l | sed 's/^global-packages: //')xunit.runner.console/2.9.3/tools/net48/xunit.console.exe"
result="$PWD/tests/bin/TestResults.xml"
export MONO_IOMAP=all
export TZDIR="$PWD/build/zoneinfo"   # the Windows zone name the code asks for (as start.sh)
rm -f "$result"
# The runner has been seen to stay idle after writing its results: the results file decides, and the runner is ended
# a minute after it is written (or after 30 minutes in all).
(cd tests/bin/Debug/net48 && exec mono "$runner" Tests.dll -noshadow -xml "$result") &
pid=$!
left=1800
while kill -0 $pid 2>/dev/null && [ $left -gt 0 ]; do
  [ -s "$result" ] && [ $left -gt 60 ] && left=60
  sleep 1; left=$((left - 1))
done
kill $pid 2>/dev/null || true
wait $pid 2>/dev/null || true
python3 - "$result" <<'PY'
import sys, xml.etree.ElementTree as ET
a = ET.parse(sys.argv[1]).getroot().find("assembly")
failed = int(a.get('failed')) + int(a.get('errors') or 0)
print(f"{a.get('passed')} passed, {failed} failed, {a.get('skipped')} skipped")
sys.exit(1 if failed or int(a.get('total')) == 0 else 0)
PY
