#!/usr/bin/env bash
# Builds everything and runs all tests under Mono; prints "N passed, N failed" at the end.
# Each test class runs in a Mono process of its own (Mono's Windows Forms on X11 now and then
# crashes natively after many windows); a class whose process crashed or hung past 5 minutes is run once more.
set -uo pipefail
cd "$(dirname "$0")/.."
if [ -z "${DISPLAY:-}" ]; then exec xvfb-run -a -s "-screen 0 1280x1024x24" bash "$0" "$@"; fi
export MONO_IOMAP=all
dotnet build tests/Tests.csproj -nologo -v q || exit 1
runner=$(ls ~/.nuget/packages/xunit.runner.console/2.9.3/tools/net48*/xunit.console.exe 2>/dev/null | head -1)
[ -n "$runner" ] || runner=$(ls ~/.nuget/packages/xunit.runner.console/2.9.3/tools/net4*/xunit.console.exe | tail -1)
export HOME="${TEST_HOME:-$(mktemp -d)}"
mkdir -p "$HOME/Desktop"   # where Mono's file dialogs open
rm -f bin/TestResults-*.xml
missing=0
if [ $# -gt 0 ]; then
  mono "$runner" bin/Tests.dll -noshadow -parallel none -xml bin/TestResults-args.xml "$@"
else
  for class in $(grep -ho "^public class [A-Za-z]*Tests" tests/*.cs | cut -d' ' -f3); do
    for try in 1 2; do
      timeout -k 10 300 mono "$runner" bin/Tests.dll -noshadow -parallel none -class "$class" -xml "bin/TestResults-$class.xml" && break
      [ -f "bin/TestResults-$class.xml" ] && break
      echo "$class: Mono crashed or hung, running the class once more"
    done
    [ -f "bin/TestResults-$class.xml" ] || { echo "$class: no results"; missing=1; }
  done
fi
python3 - <<'PY'
import glob, sys, xml.etree.ElementTree as ET
n = {'passed': 0, 'failed': 0, 'skipped': 0}
for f in glob.glob('bin/TestResults-*.xml'):
    for a in ET.parse(f).getroot().iter('assembly'):
        for k in n: n[k] += int(a.get(k))
print(f"{n['passed']} passed, {n['failed']} failed, {n['skipped']} skipped")
sys.exit(1 if n['failed'] or n['passed'] == 0 else 0)
PY
[ $? = 0 ] && [ $missing = 0 ]
