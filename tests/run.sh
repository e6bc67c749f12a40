#!/usr/bin/env bash
# Builds the program, the desktop stand-in, the sprite exporter and the tests, then runs every
# test under Mono on a virtual X display.
set -euo pipefail
cd "$(dirname "$0")/.."
dotnet build tests/PictoRoam.Tests.csproj -c Release -nologo -v q -clp:ErrorsOnly
dotnet build tools/SpriteExporter -c Release -nologo -v q -clp:ErrorsOnly
out=tests/bin/Release/net48
# Settings and licence files go to a fresh per-user folder, never the real one.
export XDG_DATA_HOME="$(mktemp -d)"
runner="${NUGET_PACKAGES:-$HOME/.nuget/packages}/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe"
xvfb-run -a -s "-screen 0 1280x800x24" mono "$runner" "$out/PictoRoam.Tests.dll" -noshadow -parallel none -xml "$out/results.xml"
sed -n 's/.*<assembly [^>]*passed="\([0-9]*\)" failed="\([0-9]*\)".*/\1 passed, \2 failed/p' "$out/results.xml"
