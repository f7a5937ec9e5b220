#!/usr/bin/env bash
# Builds the Windows stand-in (stubs/winapi), the program, its device library, the stubs and the tests,
# then runs the tests under Xvfb with the stand-in libraries on LD_LIBRARY_PATH and a home of their own.
set -euo pipefail
cd "$(dirname "$0")"
make -C stubs/winapi
dotnet build JALLAVAN.slnx -nologo -v q -clp:ErrorsOnly
export LD_LIBRARY_PATH="$PWD/stubs/winapi${LD_LIBRARY_PATH:+:$LD_LIBRARY_PATH}" MONO_CONFIG="$PWD/stubs/winapi/mono.config" MONO_IOMAP=all
export WINAPI_CTL="${TMPDIR:-/tmp}/jallavan-tests.ctl" WINAPI_LOG="${TMPDIR:-/tmp}/jallavan-tests.log"; : > "$WINAPI_CTL"
# The tests get a home of their own: the program's data folder and Mono's registry live under it
home=$(mktemp -d); trap 'rm -rf "$home"' EXIT
HOME="$home" xvfb-run -a dotnet test JALLAVAN.slnx --no-build -nologo
