#!/bin/sh
# Starts the rebound hammer stand-in (a socat pty pair and HammerSimulator as MODEL, answering
# with the records in INFO and PARTS) and the program with its port pointed at the pty.
# Usage: stubs/Instrument/start.sh [MODEL [INFO PARTS]]
#   MODEL: HT225D (default), HT75D, HT75W, HT20D, HT224D, HT224E; INFO and PARTS default to
#   data/MODEL.info and data/MODEL.parts (one record a line, without its "\n").
set -e
here=$(cd "$(dirname "$0")" && pwd)
root=$(dirname "$(dirname "$here")")
model=${1:-HT225D}
info=$(realpath "${2:-$here/data/$model.info}")
parts=$(realpath "${3:-$here/data/$model.parts}")
app=$root/src/bin/Debug/net48
sim=$here/bin/Debug/net48/HammerSimulator.exe
port=/tmp/rebounder-hammer

[ -f "$here/libnullmodem.so" ] || gcc -shared -fPIC -o "$here/libnullmodem.so" "$here/nullmodem.c" -ldl
[ -f "$sim" ] || dotnet build "$here/Instrument.csproj"
[ -f "$app/Rebounder.exe" ] || dotnet build "$root/src"

# The program reads its port from Rebounder.exe.config: point it at the pty for this run only.
config=$app/Rebounder.exe.config
cp "$config" "$config.saved"
trap 'mv "$config.saved" "$config"; kill $simulator $socat 2>/dev/null' EXIT
trap 'exit 130' INT TERM
sed -i "s|key=\"PortName\" value=\"[^\"]*\"|key=\"PortName\" value=\"$port\"|" "$config"

socat pty,link=$port,raw,echo=0 pty,link=$port-device,raw,echo=0 &
socat=$!
while [ ! -e $port ] || [ ! -e $port-device ]; do sleep 0.1; done
mono "$sim" $port-device "$model" "$info" "$parts" >/dev/null &
simulator=$!

cd "$app"
if [ -n "$DISPLAY" ]; then
    LD_PRELOAD=$here/libnullmodem.so MONO_IOMAP=all mono Rebounder.exe
else
    xvfb-run -a env LD_PRELOAD=$here/libnullmodem.so MONO_IOMAP=all mono Rebounder.exe
fi
