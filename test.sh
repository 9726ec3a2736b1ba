#!/usr/bin/env bash
# Builds the program, the stand-ins in stubs/ and the tests, and runs the tests under Xvfb.
set -euo pipefail
cd "$(dirname "$0")"
# /dev/ttyUSB0 is one name for the whole machine: one run at a time holds it
# (dotnet gets 9>&-: its build servers outlive the run).
exec 9>/tmp/lorvoto-ttyUSB0.lock
flock 9
bash stubs/build.sh 9>&-
LD_PRELOAD="$PWD/stubs/bin/libptyioctl.so" LD_LIBRARY_PATH="$PWD/stubs/bin" xvfb-run -a dotnet test tests/LorvoTo.Tests 9>&-
