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
set +e
xvfb-run -a mono xunit.console.exe Tests.dll -noshadow -parallel none "$@" | tee xunit.out
rc=${PIPESTATUS[0]}
# The plain closing line: "N passed, N failed".
sed -n 's/.*Total: \([0-9]*\), Errors: \([0-9]*\), Failed: \([0-9]*\), Skipped: \([0-9]*\).*/\1 \2 \3 \4/p' xunit.out |
  awk '{ printf "%d passed, %d failed, %d skipped\n", $1 - $2 - $3 - $4, $2 + $3, $4 }'
exit $rc
