#!/usr/bin/env bash
# Builds the solution and runs the tests under Mono; prints "N passed, N failed".
set -euo pipefail
cd "$(dirname "$0")/.."
dotnet build Enterprise.slnx -nologo -v q -clp:ErrorsOnly
runner="$(dotnet nuget locals global-packages -l | sed 's/^global-packages: //')xunit.runner.console/2.9.3/tools/net48/xunit.console.exe"
result="$PWD/tests/bin/TestResults.xml"
export MONO_IOMAP=all
set +e
(cd tests/bin/Debug/net48 && mono "$runner" Tests.dll -noshadow -xml "$result")
code=$?
set -e
python3 - "$result" <<'PY'
import sys, xml.etree.ElementTree as ET
a = ET.parse(sys.argv[1]).getroot().find("assembly")
print(f"{a.get('passed')} passed, {int(a.get('failed')) + int(a.get('errors') or 0)} failed, {a.get('skipped')} skipped")
PY
exit $code
