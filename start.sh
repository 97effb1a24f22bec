#!/usr/bin/env bash
# Builds the program and starts it (under Xvfb where there is no display).
set -eu -o pipefail
cd "$(dirname "$0")"
dotnet build 014_WinForm/WinForm.csproj -nologo -v q -clp:ErrorsOnly
# The example projects (home page, Examples) go to the user's project folder, as installing would.
mkdir -p "$HOME/SWBST Project Files"
for f in data/examples/*.xml; do [ -e "$HOME/SWBST Project Files/${f##*/}" ] || cp "$f" "$HOME/SWBST Project Files/"; done
cd bin
export MONO_IOMAP=all
if [ -n "${DISPLAY:-}" ]; then exec mono WinForm.exe "$@"; fi
exec xvfb-run -a -s "-screen 0 1280x1024x24" mono WinForm.exe "$@"
