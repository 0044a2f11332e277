#!/usr/bin/env bash
# Builds the pty shim (stand-in for a serial device's modem lines): use it as LD_PRELOAD=<dir>/ptyshim.so.
set -e
cd "$(dirname "$0")"
gcc -shared -fPIC -O2 -o ptyshim.so ptyshim.c -ldl
