#!/bin/bash
# Builds the program, the stand-ins and the tests, then runs the tests under Xvfb.
set -e
cd "$(dirname "$0")"
gcc -shared -fPIC -o stubs/winmm/libwinmm.so stubs/winmm/winmm.c
dotnet build tests/SoftPhone.Tests -nologo -v q
# The engine's call history and log of the tests' calls stay out of the user's own.
XDG_DATA_HOME=$(mktemp -d) xvfb-run -a mono ~/.nuget/packages/xunit.runner.console/2.9.3/tools/net472/xunit.console.exe \
    tests/SoftPhone.Tests/bin/Debug/net48/SoftPhone.Tests.dll -noshadow
