#!/usr/bin/env bash
# Builds every part into install/ and runs the tests under Mono and Xvfb.
set -euo pipefail
cd "$(dirname "$0")"
dotnet build tests/Tests.csproj -nologo -v q
export MONO_IOMAP=all
cd tests/bin
xvfb-run -a mono xunit.console.exe Tests.dll -parallel none "$@"
