#!/usr/bin/env bash
# Builds the program and starts it (under Xvfb where there is no display).
set -eu -o pipefail
cd "$(dirname "$0")"
dotnet build 014_WinForm/WinForm.csproj -nologo -v q -clp:ErrorsOnly
cd bin
export MONO_IOMAP=all
if [ -n "${DISPLAY:-}" ]; then exec mono WinForm.exe "$@"; fi
exec xvfb-run -a -s "-screen 0 1280x1024x24" mono WinForm.exe "$@"
