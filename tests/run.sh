#!/usr/bin/env bash
# Builds the native stand-ins and runs the tests with them loaded: the modem-line shim through
# LD_PRELOAD and libuser32.so through LD_LIBRARY_PATH, on an X display of their own where none is set.
set -e
cd "$(dirname "$0")/.."
make -s -C stubs
export LD_PRELOAD=$PWD/stubs/build/libmodemshim.so LD_LIBRARY_PATH=$PWD/stubs/build MONO_IOMAP=all
if [ -z "${DISPLAY:-}" ]; then
    exec xvfb-run -a dotnet test tests "$@"
fi
exec dotnet test tests "$@"
