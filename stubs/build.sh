#!/bin/bash
# Builds the stand-ins used to run LorvoTo on Linux into stubs/bin/ (not part of the program):
#   libptyioctl.so  (ptyioctl.c)   LD_PRELOAD: modem-line ioctls for a pty, so SerialPort opens it;
#                                  reads of a hung-up pty fail, as a removed port's do
#   libuser32.so    (user32.c)     what Mono loads for DllImport("user32.dll"), via LD_LIBRARY_PATH
#   UpsStandIn.exe  (UpsStandIn/)  the UPS on the far end of the pty pair
# Needs gcc, libx11-dev, libxss-dev and the dotnet SDK.
set -e
cd "$(dirname "$0")"
mkdir -p bin
gcc -shared -fPIC -O2 -Wall -o bin/libptyioctl.so ptyioctl.c -ldl
gcc -shared -fPIC -O2 -Wall -o bin/libuser32.so user32.c -lXss -lX11
dotnet build UpsStandIn -o bin --nologo -v q
