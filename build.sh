#!/bin/bash
# Builds the program, the stand-ins and the tests, then runs the tests under Xvfb.
set -e
cd "$(dirname "$0")"
gcc -shared -fPIC -o stubs/winmm/libwinmm.so stubs/winmm/winmm.c
dotnet build tests/SoftPhone.Tests -nologo -v q
# The engine's call history and log of the tests' calls stay out of the user's own; ALSA's
# complaints about the missing sound card are left out of the output.
XDG_DATA_HOME=$(mktemp -d) xvfb-run -a mono ~/.nuget/packages/xunit.runner.console/2.9.3/tools/net472/xunit.console.exe \
    tests/SoftPhone.Tests/bin/Debug/net48/SoftPhone.Tests.dll -noshadow 2> >(grep -v '^ALSA lib' >&2)
