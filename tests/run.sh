#!/usr/bin/env bash
# Builds everything and runs all the tests under Mono inside Xvfb. HOME is a fresh folder, as Mono
# takes it for the Documents folder of the saved runs; LD_PRELOAD carries stubs/modemlines.so so
# that SerialPort opens the stand-in's pseudo-terminal.
set -e
cd "$(dirname "$0")/.."
dotnet build ThrustStand.slnx
gcc -shared -fPIC -o stubs/modemlines.so stubs/modemlines.c -ldl
runner=$(dotnet nuget locals global-packages -l | sed 's/^global-packages: //')/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe
HOME=$(mktemp -d) LD_PRELOAD=$PWD/stubs/modemlines.so xvfb-run -a mono "$runner" tests/bin/Debug/net48/Tests.dll
