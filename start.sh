#!/usr/bin/env bash
# Starts the program against the gauge stand-in, whose port is /dev/ttyUSB0 unless GAUGE_PORT
# names another. Under Xvfb when there is no display.
set -euo pipefail
root=$(cd "$(dirname "$0")" && pwd)
cd "$root"
dotnet build src -nologo -v q
gcc -shared -fPIC -O2 -o stubs/gauge/ptyserial.so stubs/gauge/ptyserial.c -ldl
python3 stubs/gauge/gauge.py --port "${GAUGE_PORT:-/dev/ttyUSB0}" & pids=$!
trap 'kill $pids' EXIT
if [ -z "${DISPLAY:-}" ]; then
  export DISPLAY=:98
  Xvfb :98 -screen 0 2000x1400x24 -noreset & pids="$pids $!"
  sleep 2
  echo "Xft.dpi: 192" | xrdb -merge
fi
sleep 1
cd src/bin/Debug/net48
LD_PRELOAD="$root/stubs/gauge/ptyserial.so" mono ZaldeNor.01.exe
