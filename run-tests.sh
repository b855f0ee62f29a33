#!/bin/sh
# Builds dmx, the common library and the tests, runs every test under mono on the stand-ins of
# stubs/ (libFTD2XX.so preloaded; each device test starts the toolbox stand-in itself) and prints
# "N passed, N failed". Exits non-zero when a test fails.
# The runner is timed out and, without results.xml, run once more: mono can hang in libgdiplus on exit.
set -e
top=$(cd "$(dirname "$0")" && pwd)
packages=${NUGET_PACKAGES:-$HOME/.nuget/packages}
dotnet build "$top/MoonsCommon35/example/AppSessionExample.csproj" -nologo -v q
dotnet build "$top/tests/dmx.Tests/dmx.Tests.csproj" -nologo -v q
cd "$top/tests/dmx.Tests/bin/Debug/net48"
gcc -shared -fPIC -o libFTD2XX.so "$top/stubs/libFTD2XX.c" -ldl
rm -f results.xml
# A home of its own keeps the user's Dmx folder (Configure.dat, SceneFiles) out of the tests.
runner() {
    HOME=$(mktemp -d) LD_PRELOAD=$PWD/libFTD2XX.so xvfb-run -a timeout -k 10 300 mono "$packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe" dmx.Tests.dll -noshadow -xml results.xml || true
}
runner
[ -f results.xml ] || runner
python3 - <<'PY'
import sys, xml.etree.ElementTree as ET
try:
    a = ET.parse('results.xml').getroot().find('assembly')
    passed, failed = int(a.get('passed')), int(a.get('failed')) + int(a.get('errors'))
except Exception:
    passed, failed = 0, 1
print('%d passed, %d failed' % (passed, failed))
sys.exit(1 if failed else 0)
PY
