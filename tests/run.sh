#!/usr/bin/env bash
# Builds everything and runs all tests under Mono; prints "N passed, N failed" at the end.
set -uo pipefail
cd "$(dirname "$0")/.."
if [ -z "${DISPLAY:-}" ]; then exec xvfb-run -a -s "-screen 0 1280x1024x24" bash "$0" "$@"; fi
export MONO_IOMAP=all
dotnet build tests/Tests.csproj -nologo -v q || exit 1
runner=$(ls ~/.nuget/packages/xunit.runner.console/2.9.3/tools/net48*/xunit.console.exe 2>/dev/null | head -1)
[ -n "$runner" ] || runner=$(ls ~/.nuget/packages/xunit.runner.console/2.9.3/tools/net4*/xunit.console.exe | tail -1)
export HOME="${TEST_HOME:-$(mktemp -d)}"
mono "$runner" bin/Tests.dll -noshadow -parallel none -xml bin/TestResults.xml "$@"
rc=$?
python3 - <<'PY'
import xml.etree.ElementTree as ET
a = ET.parse('bin/TestResults.xml').getroot().find('assembly')
print(f"{a.get('passed')} passed, {a.get('failed')} failed, {a.get('skipped')} skipped")
PY
exit $rc
