#!/usr/bin/env bash
# Starts the server stand-in on 127.0.0.1:5180 (unless it already answers), then the client;
# under Xvfb only when there is no display.
set -euo pipefail
cd "$(dirname "$0")"
dotnet build DrawingManagement.sln -c Release -nologo -v q
PORT=5180
if ! curl -s -o /dev/null -X POST "http://127.0.0.1:$PORT/api/CHECK_CONNECT" -H 'Content-Type: application/json' -d '{}'; then
  dotnet stubs/Server/bin/Release/net10.0/Server.dll --urls "http://127.0.0.1:$PORT" > /tmp/dm-server.log 2>&1 &
  trap "kill $! 2>/dev/null || true" EXIT
  for i in $(seq 1 100); do
    curl -s -o /dev/null -X POST "http://127.0.0.1:$PORT/api/CHECK_CONNECT" -H 'Content-Type: application/json' -d '{}' && break
    sleep 0.2
  done
fi
export MONO_IOMAP=all
EXE=src/bin/Release/net48/DrawingManagement.exe
if [ -z "${DISPLAY:-}" ]; then
  xvfb-run -a mono "$EXE" "$@"
else
  mono "$EXE" "$@"
fi
