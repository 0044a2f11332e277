#!/usr/bin/env bash
# Starts the Configurator with the sample machine "Sample" and the CAN bus stand-in (with its steering ECU, and the
# implement steering unit when IMPLEMENT_ECU names its application type, e.g. MATROSOV_SIDESHIFTSTEERING).
# Settings live in a root of their own (ObroRixConfigurator/run, copied from ObroRix/settings on first start).
# Uses the user's display, or Xvfb when there is none.
set -euo pipefail
cd "$(dirname "$0")/.."
export MIVATIX_ROOT="$PWD/ObroRixConfigurator/run" MONO_IOMAP=all AXDRV_STATE="$PWD/ObroRixConfigurator/run/axdrv.state" MIVATIX_DIGI_ROUTER=127.0.0.1:29580
[ -d "$MIVATIX_ROOT/MIVATIX" ] || { mkdir -p "$MIVATIX_ROOT"; cp -r ObroRix/settings/MIVATIX "$MIVATIX_ROOT/"; }
bash stubs/axdrv32/build.sh
bash stubs/ptyshim/build.sh
export LD_PRELOAD="$PWD/stubs/ptyshim/ptyshim.so"   # serial ports on ptys (README)
dotnet build ObroRix.sln -nologo -v q
LD_PRELOAD= mono stubs/CanBus/bin/Debug/net48/CanBus.exe -ecu ${IMPLEMENT_ECU:+-implement $IMPLEMENT_ECU} &
bus=$!
trap 'kill $bus' EXIT
exe=ObroRixConfigurator/bin/Debug/net48/ObroRixConfigurator.exe
if [ -n "${DISPLAY:-}" ]; then mono "$exe" -m Sample; else xvfb-run -a -s "-screen 0 1024x768x24" mono "$exe" -m Sample; fi
