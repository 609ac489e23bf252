#!/usr/bin/env bash
# Builds everything, starts the server stand-in on 127.0.0.1:5180, runs the xunit tests
# under Mono in Xvfb, stops the server and prints "N passed, N failed".
set -euo pipefail
cd "$(dirname "$0")"
dotnet build DrawingManagement.sln -c Release -nologo -v q "$@"

PORT=${DM_PORT:-5180}
export DM_TEST_SERVER="127.0.0.1:$PORT"
if curl -s -o /dev/null -X POST "http://127.0.0.1:$PORT/api/CHECK_CONNECT" -H 'Content-Type: application/json' -d '{}'; then
  echo "port $PORT already answers: stop that server first (or set DM_PORT)"; exit 1
fi
dotnet stubs/Server/bin/Release/net10.0/Server.dll --urls "http://127.0.0.1:$PORT" > "/tmp/dm-server-$PORT.log" 2>&1 &
SERVER=$!
trap 'kill $SERVER 2>/dev/null || true' EXIT
for i in $(seq 1 100); do
  curl -s -o /dev/null -X POST "http://127.0.0.1:$PORT/api/CHECK_CONNECT" -H 'Content-Type: application/json' -d '{}' && break
  sleep 0.2
done
if ! kill -0 $SERVER 2>/dev/null; then
  echo "the server stand-in did not start:"; cat "/tmp/dm-server-$PORT.log"; exit 1
fi

RUNNER=$(ls "$(dotnet nuget locals global-packages -l | sed 's/^global-packages: //')"/xunit.runner.console/2.9.3/tools/net472/xunit.console.exe)
RESULTS=$(mktemp --suffix=.xml)
export MONO_IOMAP=all
# the tests get a home of their own: Mono's file dialog opens in the folder of the user's last one
# (~/.mono/mwf_config) and, where that holds images, deadlocks making their thumbnails as a test answers it
export HOME=$(mktemp -d)
status=0
xvfb-run -a timeout -k 10 1800 mono "$RUNNER" tests/bin/Release/net48/DrawingManagement.Tests.dll -noshadow -parallel none -xml "$RESULTS" || status=$?
python3 - "$RESULTS" <<'PY'
import sys, xml.etree.ElementTree as ET
a = ET.parse(sys.argv[1]).getroot().find('assembly')
print(f"{int(a.get('passed'))} passed, {int(a.get('failed')) + int(a.get('errors', 0))} failed, {a.get('skipped')} skipped")
PY
exit $status
