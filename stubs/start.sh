#!/usr/bin/env bash
# Starts the stand-ins for what this machine lacks, then returns:
# - builds the program, the shaker chain stand-in (ShakerChain/) and the modem-line shim
#   (ptymodem.c, preloaded into mono with LD_PRELOAD=$PWD/stubs/libptymodem.so);
# - the printer: CUPS with its PDF queue "PDF" as the default; a printed page lands in ~/PDF;
# - with arguments, the chain in the background on the pseudo-terminal /dev/ttyUSB9, e.g.
#   "stubs/start.sh 3" or "stubs/start.sh 2 old notemp=2" (see ShakerChain/Program.cs).
set -e
cd "$(dirname "$0")"
gcc -shared -fPIC -O2 -o libptymodem.so ptymodem.c -ldl
dotnet build -v q -nologo ../src >/dev/null
dotnet build -v q -nologo ShakerChain -o ShakerChain/bin/out >/dev/null

if lpstat -r | grep -q "not running"; then
	cupsd
	sleep 1
fi
lpadmin -p PDF -v cups-pdf:/ -E -P /usr/share/ppd/cups-pdf/CUPS-PDF_opt.ppd 2>/dev/null
lpoptions -d PDF >/dev/null

if [ $# -gt 0 ]; then
	pkill -f "link=/dev/ttyUSB9" || true
	socat PTY,raw,echo=0,link=/dev/ttyUSB9 EXEC:"mono $PWD/ShakerChain/bin/out/ShakerChain.exe $*" &
	sleep 1
fi
