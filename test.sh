#!/bin/bash
# Builds the tests and runs them under mono on a display of their own, with a window manager.
set -e
cd "$(dirname "$0")"
dotnet build tests -v q -nologo
Xvfb :57 -screen 0 1024x768x24 & XVFB=$!
sleep 1
DISPLAY=:57 metacity 2>/dev/null & WM=$!
sleep 1
set +e
DISPLAY=:57 mono "${NUGET_PACKAGES:-$HOME/.nuget/packages}/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe" tests/bin/Debug/net48/DorroRia.Controls.Tests.dll
CODE=$?
kill $WM $XVFB
exit $CODE
