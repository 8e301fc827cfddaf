#!/bin/bash
# Builds the program, the stand-ins in stubs/ and the tests, then runs the tests under Xvfb.
set -euo pipefail
cd "$(dirname "$0")"
dotnet build -nologo -v q assistant_tool_v2.slnx
gcc -shared -fPIC -O2 -o stubs/modemlines.so stubs/modemlines.c -ldl
runner="$(dotnet nuget locals global-packages -l | sed 's/^global-packages: //')/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe"
cd tests/bin/Debug/net48
# The run is bounded, in case a window left open keeps the runner up after its summary, and it is
# judged by the summary line.
summary=$(mktemp)
timeout 900 xvfb-run -a -s "-screen 0 1280x1024x24" env LD_PRELOAD="$OLDPWD/stubs/modemlines.so" FONTCONFIG_FILE="$OLDPWD/fonts.conf" \
    mono "$runner" assistant_tool_v2.Tests.dll -parallel none -noshadow -noappdomain "$@" | tee "$summary" || true
grep -E "Total: [1-9][0-9]*, Errors: 0, Failed: 0" "$summary"
