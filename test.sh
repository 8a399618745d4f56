#!/usr/bin/env bash
# Builds every part into install/ and runs the tests under Mono and Xvfb.
# Each test class runs in its own runner process: the programs under test end their process
# (Application.Exit, Environment.Exit) and keep static state, as they do when run by a user.
# Extra arguments go to the xunit console runner instead (e.g. -class Tests.LauncherTests).
set -euo pipefail
cd "$(dirname "$0")"
exec 9>/tmp/lgnas-build.lock
flock 9
dotnet build tests/Tests.csproj -nologo -v q 9>&-
export MONO_IOMAP=all
cd tests/bin
if [ $# -gt 0 ]; then
  runs=("$*")
else
  runs=($(sed -n 's/^ *public class \([A-Za-z]*Tests\)\b.*/-class Tests.\1/p' ../*.cs | tr ' ' '='))
fi
rc=0
: > xunit.out
for run in "${runs[@]}"; do
  set +e
  timeout 900 xvfb-run -a mono xunit.console.exe Tests.dll -noshadow -noappdomain -parallel none ${run//=/ } 9>&- | tee xunit.run
  status=${PIPESTATUS[0]}
  set -e
  cat xunit.run >> xunit.out
  # A run that ended without its summary (the process was ended under it) counts as failed.
  if [ $status -ne 0 ] || ! grep -q 'Total:' xunit.run; then rc=1; echo "FAILED RUN: $run"; fi
done
# The plain closing line: "N passed, N failed".
sed -n 's/.*Total: \([0-9]*\), Errors: \([0-9]*\), Failed: \([0-9]*\), Skipped: \([0-9]*\).*/\1 \2 \3 \4/p' xunit.out |
  awk '{ t += $1; e += $2; f += $3; s += $4 } END { printf "%d passed, %d failed, %d skipped\n", t - e - f - s, e + f, s }'
exit $rc
