#!/usr/bin/env bash
# Starts the services stand-in on 127.0.0.1 and the device with the app pointed at it; the
# stand-in stops when the device quits.
set -euo pipefail
cd "$(dirname "$0")"
port="${PORT:-8085}"
dotnet build NorriDor.sln -v q -nologo >/dev/null
mono stubs/NorriDorServices/bin/Debug/net48/NorriDorServices.exe "$port" > services.log 2>&1 &
services=$!
trap 'kill $services 2>/dev/null' EXIT
sleep 1
NORRIDOR_SERVICES="http://127.0.0.1:$port/" mono stubs/Android/bin/Debug/net48/Android.StandIn.exe NorriDor.Android/bin/Debug/net48/NorriDor.Android.dll
