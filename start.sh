#!/bin/sh
# Builds dmx and starts it. Without a display, run it as: xvfb-run -a ./start.sh
set -e
cd "$(dirname "$0")"
dotnet build 001_dmx/dmx.csproj -nologo -v q
cd 001_dmx/bin/Debug/net48
mono dmx.exe
