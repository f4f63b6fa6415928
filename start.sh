#!/usr/bin/env bash
# Builds and starts K145 Monitor against the K145 stand-in on COM1 (sensors at the temperatures given,
# default 21.5 19.25 -3.5) and the update site stand-in on 127.0.0.1:8145, reached through http_proxy.
# A line "N T" typed here sets sensor N to T. The stand-ins stop when the program exits.
set -e
cd "$(dirname "$0")"
gcc -shared -fPIC -o stubs/k145/modemlines.so stubs/k145/modemlines.c -ldl
dotnet build src/RS232Tester
stubs="$PWD/stubs"
cd src/RS232Tester/bin/Debug/net48
python3 "$stubs/k145/k145.py" --port 1 ${*:-21.5 19.25 -3.5} <&0 &
kit=$!
python3 "$stubs/k145monitor.example/serve.py" 8145 &
site=$!
trap 'kill $kit $site' EXIT
while [ ! -e COM1 ]; do sleep 0.1; done
http_proxy=http://127.0.0.1:8145 LD_PRELOAD="$stubs/k145/modemlines.so" mono RS232Tester.exe
