#!/bin/sh
# Builds dmx and starts it against the stand-ins in stubs/: the FTDI driver stand-in
# (libFTD2XX.so, preloaded), and the toolbox stand-in on a pseudo-terminal that socat links as
# COM3 (DMX_PORT names another) in the directory dmx runs in. The stand-in's log goes to
# standin.log there; it is stopped when dmx exits. Without a display: xvfb-run -a ./start.sh
set -e
top=$(cd "$(dirname "$0")" && pwd)
dotnet build "$top/dmx/dmx.csproj" -nologo -v q
cd "$top/dmx/bin/Debug/net48"
[ libFTD2XX.so -nt "$top/stubs/libFTD2XX.c" ] || gcc -shared -fPIC -o libFTD2XX.so "$top/stubs/libFTD2XX.c" -ldl
port=${DMX_PORT:-COM3}
socat PTY,link=$port,raw,echo=0 EXEC:"python3 $top/stubs/toolbox_standin.py" 2>>standin.log &
standin=$!
while [ ! -e "$port" ]; do sleep 0.1; done
LD_PRELOAD=$PWD/libFTD2XX.so mono dmx.exe || true
kill $standin 2>/dev/null || true
