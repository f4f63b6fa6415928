#!/usr/bin/env bash
# Builds the K145 stand-in's modem-line shim, then runs every test under Xvfb with the shim preloaded.
set -e
cd "$(dirname "$0")"
gcc -shared -fPIC -o stubs/k145/modemlines.so stubs/k145/modemlines.c -ldl
LD_PRELOAD="$PWD/stubs/k145/modemlines.so" xvfb-run -a dotnet test tests/RS232Tester.Tests
