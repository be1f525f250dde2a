#!/bin/sh
# Starts PRILEDOR with its stand-ins: two switches (stubs/switch) on 127.0.0.2 and 127.0.0.3 and the
# two outside web services (stubs/web) as the program's HTTP proxy on 127.0.0.1:8080. The switches'
# state lives in $TMPDIR/priledor-standins, so what `wr` saves survives a restart.
# LATEST_VERSION=1.0 ./start.sh makes the version service report a newer version than 0.9.
set -e
cd "$(dirname "$0")"
for p in src/PRILEDOR.csproj stubs/switch/StandInSwitch.csproj stubs/web/StandInWeb.csproj; do
    dotnet build "$p" -nologo -v q
done
state=${TMPDIR:-/tmp}/priledor-standins
mkdir -p "$state"
for sw in sw1 sw2; do
    [ -f "$state/$sw.txt" ] || cp "stubs/switch/$sw.txt" "$state/"
done
mono stubs/switch/bin/Debug/net48/StandInSwitch.exe 127.0.0.2 "$state/sw1.txt" &
mono stubs/switch/bin/Debug/net48/StandInSwitch.exe 127.0.0.3 "$state/sw2.txt" &
mono stubs/web/bin/Debug/net48/StandInWeb.exe 8080 "${LATEST_VERSION:-0.9}" &
trap 'kill $(jobs -p) 2>/dev/null' EXIT
export http_proxy=http://127.0.0.1:8080 no_proxy=127.0.0.2,127.0.0.3
if [ -n "$DISPLAY" ]; then
    mono src/bin/Debug/net48/PRILEDOR.exe
else
    xvfb-run -a mono src/bin/Debug/net48/PRILEDOR.exe
fi
