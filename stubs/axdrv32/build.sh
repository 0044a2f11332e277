#!/usr/bin/env bash
# Builds the axDrv32 stand-in (axdrv32.c) into libaxDrv32.so beside this script; Mivatix.csproj copies it to the outputs.
set -e
cd "$(dirname "$0")"
gcc -shared -fPIC -O2 -Wall -Wno-unused-result -o libaxDrv32.so axdrv32.c
