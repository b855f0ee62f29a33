#!/bin/sh
# Builds dmx, the common library and the tests, runs every test under mono and prints
# "N passed, N failed". Exits non-zero when a test fails.
set -e
cd "$(dirname "$0")"
packages=${NUGET_PACKAGES:-$HOME/.nuget/packages}
dotnet build tests/dmx.Tests/dmx.Tests.csproj -nologo -v q
cd tests/dmx.Tests/bin/Debug/net48
rm -f results.xml
# A home of its own keeps the user's Dmx folder (Configure.dat, SceneFiles) out of the tests.
HOME=$(mktemp -d) mono "$packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe" dmx.Tests.dll -noshadow -xml results.xml || true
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
