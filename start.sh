#!/usr/bin/env bash
# Builds and starts PictoRoam under Mono with the desktop stand-in's sample layout, on a new
# virtual X display (Xvfb, 1280x800) unless DISPLAY names one that is already running.
set -euo pipefail
cd "$(dirname "$0")"
dotnet build src/PictoRoam.csproj -c Release -nologo -v q -clp:ErrorsOnly
export PICTOROAM_DESKTOP_LAYOUT="${PICTOROAM_DESKTOP_LAYOUT:-$PWD/stubs/desktop/layout.txt}"
if [ -z "${DISPLAY:-}" ]; then
  exec xvfb-run -a -s "-screen 0 1280x800x24" mono src/bin/Release/net48/PictoRoam.exe
fi
exec mono src/bin/Release/net48/PictoRoam.exe
