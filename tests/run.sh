#!/usr/bin/env bash
# Builds the solution and runs the xunit tests under Mono and Xvfb; prints "N passed, N failed".
set -euo pipefail
cd "$(dirname "$0")/.."
export MONO_IOMAP=all
bash stubs/ptyshim/build.sh
bash stubs/axdrv32/build.sh
dotnet build ObroRix.sln -c Debug -nologo -v q
out=tests/bin/Debug/net48
runner=~/.nuget/packages/xunit.runner.console/2.9.3/tools/net472/xunit.console.exe
mkdir -p testresults; rm -f testresults/results.xml
set +e
LD_PRELOAD=$PWD/stubs/ptyshim/ptyshim.so xvfb-run -a -s "-screen 0 1024x768x24" mono "$runner" "$out/Tests.dll" -noappdomain -xml testresults/results.xml
rc=$?
set -e
attr() { grep -o "<assembly [^>]*>" testresults/results.xml | grep -o " $1=\"[0-9]*\"" | grep -o '[0-9]*' | awk '{s+=$1} END {print s+0}'; }
echo "$(attr passed) passed, $(( $(attr failed) + $(attr errors) )) failed"
exit $rc
