#!/bin/bash
# Starts LorvoTo on Linux (Mono, X display from $DISPLAY, e.g. Xvfb) against the stand-in UPS:
# builds the program and stubs/, links a socat pty pair as /dev/ttyUSB0 (the program's port scan
# finds it) <-> $RUN/ups-tty, runs stubs/bin/UpsStandIn.exe on the far end, then the program in its
# output folder. The stand-in and socat are stopped when the program exits.
#
# The stand-in's standard input is the FIFO $RUN/ups-in (RUN=/tmp/lorvoto unless LORVOTO_RUN is set);
# change its state while it runs with, e.g.
#   echo "set UPS_NOK" > /tmp/lorvoto/ups-in
# (commands: top of stubs/UpsStandIn/Program.cs). Its answers go to $RUN/ups.log.
# Needs root (for /dev/ttyUSB0), mono, socat, gcc, libx11-dev, libxss-dev and the dotnet SDK.
set -e
ROOT="$(cd "$(dirname "$0")" && pwd)"
RUN="${LORVOTO_RUN:-/tmp/lorvoto}"
STUBS="$ROOT/stubs/bin"
# /dev/ttyUSB0 is one name for the whole machine: one run at a time holds it
# (dotnet gets 9>&-: its build servers outlive the run).
exec 9>/tmp/lorvoto-ttyUSB0.lock
flock 9

dotnet build "$ROOT/src/LorvoTo" 9>&-
"$ROOT/stubs/build.sh" 9>&-

mkdir -p "$RUN"
rm -f "$RUN/ups-in"
mkfifo "$RUN/ups-in"

socat pty,raw,echo=0,link=/dev/ttyUSB0 pty,raw,echo=0,link="$RUN/ups-tty" &
SOCAT=$!
trap 'kill $UPS $SOCAT 2>/dev/null; wait' EXIT
for i in $(seq 50); do
    [ -e /dev/ttyUSB0 ] && [ -e "$RUN/ups-tty" ] && break
    sleep 0.1
done

LD_PRELOAD="$STUBS/libptyioctl.so" mono "$STUBS/UpsStandIn.exe" "$RUN/ups-tty" <> "$RUN/ups-in" > "$RUN/ups.log" 2>&1 &
UPS=$!

cd "$ROOT/src/LorvoTo/bin/Debug/net48"
LD_PRELOAD="$STUBS/libptyioctl.so" LD_LIBRARY_PATH="$STUBS${LD_LIBRARY_PATH:+:$LD_LIBRARY_PATH}" MONO_IOMAP=all mono LorvoTo.exe "$@"
