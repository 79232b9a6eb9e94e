#!/usr/bin/env bash
# Starts the program under Mono against the radio module stand-in: builds the program and the
# native stand-ins, starts stubs/module.py (its options pass through, e.g. --port /dev/ttyUSB1),
# runs the program with the modem-line shim and libuser32.so loaded, and stops the stand-in when
# the program ends.
set -e
cd "$(dirname "$0")/.."
make -s -C stubs
dotnet build -nologo -v q src/Program.csproj
python3 stubs/module.py "$@" &
module=$!
trap 'kill $module' EXIT
sleep 1
LD_PRELOAD=$PWD/stubs/build/libmodemshim.so LD_LIBRARY_PATH=$PWD/stubs/build MONO_IOMAP=all \
    mono src/bin/Debug/net48/Program.exe
