#!/usr/bin/env bash
# Starts ObroRix here: builds the solution and the stand-ins, starts the CAN bus stand-in with its ECU (and the implement
# steering unit when IMPLEMENT_ECU names its application type, e.g. DISKSTEERING), links a
# socat pty pair (/dev/ttyUSB90 <-> /dev/ttyUSB91), starts the NmeaSimulator program (choose /dev/ttyUSB90 in its
# port list and press Start), the map server stand-in (ObroRix's http_proxy) and then ObroRix on a copy of the sample
# settings (-m Sample: the NmeaSimulator receiver on /dev/ttyUSB91). Uses $DISPLAY, or Xvfb when there is none. The stand-ins stop when ObroRix exits.
set -euo pipefail
cd "$(dirname "$0")/.."
top=$PWD
bash stubs/ptyshim/build.sh
bash stubs/axdrv32/build.sh
dotnet build ObroRix.sln -c Debug -nologo -v q

run=$(mktemp -d /tmp/obrorix.XXXXXX)
cp -r ObroRix/settings/. "$run/"
export MIVATIX_ROOT=$run
export AXDRV_STATE=$run/axdrv.state
printf 'AI 0 0 2.5 0 0 0 2.5 0\nAO 0 0\nDO 0\n' > "$AXDRV_STATE"   # input 6 starts at its released level (README)
export MIVATIX_DIGI_ROUTER=127.0.0.1:29580
export MONO_IOMAP=all
export FONTCONFIG_FILE=$top/stubs/fonts/fonts.conf
pids=()
cleanup() { for p in "${pids[@]}"; do kill "$p" 2>/dev/null || true; done; }
trap cleanup EXIT INT TERM

if [ -z "${DISPLAY:-}" ]; then
  Xvfb :91 -screen 0 1024x768x24 & pids+=($!)
  export DISPLAY=:91
  sleep 1
fi
mono stubs/CanBus/bin/Debug/net48/CanBus.exe -ecu ${IMPLEMENT_ECU:+-implement $IMPLEMENT_ECU} & pids+=($!)
mono stubs/MapServer/bin/Debug/net48/MapServer.exe & pids+=($!)
socat pty,raw,echo=0,link=/dev/ttyUSB90 pty,raw,echo=0,link=/dev/ttyUSB91 & pids+=($!)
sleep 1
LD_PRELOAD=$top/stubs/ptyshim/ptyshim.so mono NmeaSimulator/bin/Debug/net48/NmeaSimulator.exe & pids+=($!)
cd ObroRix/bin/Debug/net48
http_proxy=http://127.0.0.1:29582 no_proxy=127.0.0.1,localhost LD_PRELOAD=$top/stubs/ptyshim/ptyshim.so mono ObroRix.exe -m Sample
