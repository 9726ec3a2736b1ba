#!/usr/bin/env bash
# Builds the program, the stand-ins in stubs/ and the tests, and runs the tests under Xvfb.
set -euo pipefail
cd "$(dirname "$0")"
bash stubs/build.sh
LD_PRELOAD="$PWD/stubs/bin/libptyioctl.so" xvfb-run -a dotnet test tests/LorvoTo.Tests
