#!/usr/bin/env bash
# Starts the controller stand-in in the background on 127.0.0.1 and the example against it
# (under xvfb-run where there is no display). Arguments: [port] [model], default 12321 ARIES.
set -euo pipefail
cd "$(dirname "$0")"
port=${1:-12321}
model=${2:-ARIES}
dotnet build examples/StageControlDemo/StageControlDemo.csproj -v q -nologo
dotnet build stubs/ControllerStandIn/ControllerStandIn.csproj -v q -nologo
mono stubs/ControllerStandIn/bin/Debug/net48/ControllerStandIn.exe --port "$port" --model "$model" &
standin=$!
trap 'kill $standin 2>/dev/null' EXIT
sleep 1
if [ -n "${DISPLAY:-}" ]; then
  mono examples/StageControlDemo/bin/Debug/net48/StageControlDemo.exe 127.0.0.1 "$port"
else
  xvfb-run -a mono examples/StageControlDemo/bin/Debug/net48/StageControlDemo.exe 127.0.0.1 "$port"
fi
