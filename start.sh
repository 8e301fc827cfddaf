#!/bin/bash
# Starts a logger stand-in on COM5 and then the program, both in the folder run/.
# Arguments go to the stand-in (see stubs/LoggerStub/Program.cs), e.g. --fw 1.1 or --bootloader.
set -eu
root="$(cd "$(dirname "$0")" && pwd)"
mkdir -p "$root/run"
cd "$root/run"
socat pty,link=COM5,raw,echo=0 \
    EXEC:"mono $root/stubs/LoggerStub/bin/Debug/net48/LoggerStub.exe --port COM5 $*" 2>>logger.log &
trap 'kill $! 2>/dev/null' EXIT
while [ ! -e COM5 ]; do sleep 0.2; done
LD_PRELOAD="$root/stubs/modemlines.so" FONTCONFIG_FILE="$root/fonts.conf" mono "$root/src/bin/Debug/net48/assistant_tool_v2.exe"
