#!/usr/bin/env bash
# Builds every part into install/ and runs the tests under Mono and Xvfb.
# Extra arguments go to the xunit console runner (e.g. -class Tests.LauncherTests).
set -euo pipefail
cd "$(dirname "$0")"
exec 9>/tmp/lgnas-build.lock
flock 9
dotnet build tests/Tests.csproj -nologo -v q
export MONO_IOMAP=all
cd tests/bin
xvfb-run -a mono xunit.console.exe Tests.dll -parallel none "$@"
