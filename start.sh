#!/usr/bin/env bash
# Starts the program here: builds it, puts the Windows stand-in (stubs/winapi) on LD_LIBRARY_PATH with a
# Mono config that sends kernel32 to it, and runs JALLAVAN.exe on $DISPLAY, or under Xvfb when there is none.
# KBD_MODEL (GK1050 or GK1100) picks the emulated keyboard; WINAPI_LOG gets its reports; lines written to
# WINAPI_CTL ("unplug", "plug", ...) act on it during the run.
set -euo pipefail
cd "$(dirname "$0")"
make -s -C stubs/winapi
dotnet build JALLAVAN.slnx -nologo -v q -clp:ErrorsOnly
export LD_LIBRARY_PATH="$PWD/stubs/winapi${LD_LIBRARY_PATH:+:$LD_LIBRARY_PATH}" MONO_CONFIG="$PWD/stubs/winapi/mono.config" MONO_IOMAP=all
export KBD_MODEL="${KBD_MODEL:-GK1050}" WINAPI_LOG="${WINAPI_LOG:-/tmp/winapi.log}" WINAPI_CTL="${WINAPI_CTL:-/tmp/winapi.ctl}"
: > "$WINAPI_CTL"
exe=001_JALLAVAN/bin/Debug/net48/JALLAVAN.exe
if [ -n "${DISPLAY:-}" ]; then exec mono "$exe"; else exec xvfb-run -a -s "-screen 0 1400x900x24" mono "$exe"; fi
