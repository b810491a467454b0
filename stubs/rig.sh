#!/usr/bin/env bash
# Starts the stand-in for the test stand (stubs/Rig, built with the solution) behind a
# pseudo-terminal that socat links at a port name Mono lists, /dev/ttyUSB0 unless RIG_PORT says
# another, and builds stubs/modemlines.so, which the program needs in LD_PRELOAD to open the pty.
# Arguments: the grams on the scale, then the run number stored in each slot, e.g. 250 12 0 15
set -e
here=$(cd "$(dirname "$0")" && pwd)
[ "$here/modemlines.so" -nt "$here/modemlines.c" ] || gcc -shared -fPIC -o "$here/modemlines.so" "$here/modemlines.c" -ldl
exec socat pty,link="${RIG_PORT:-/dev/ttyUSB0}",raw,echo=0 exec:"mono $here/Rig/bin/Debug/net48/Rig.exe $*"
