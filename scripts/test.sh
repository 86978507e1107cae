#!/usr/bin/env bash
# Installs what is needed, builds the solution and runs the tests.
# The last line printed is "N passed, N failed".
set -uo pipefail
cd "$(dirname "$0")/.."
bash scripts/install.sh || exit 1
bash scripts/db.sh start || exit 1
export MONO_IOMAP=all
dotnet build Metcal.sln -nologo -v q || exit 1
log=$(mktemp)
dotnet test tests/Metcal.Tests.csproj --no-build -nologo 2>&1 | tee "$log"
status=${PIPESTATUS[0]}
line=$(grep -E '(Passed|Failed)! +- +Failed: +[0-9]+, Passed: +[0-9]+' "$log" | tail -1)
passed=$(echo "$line" | sed -E 's/.*Passed: +([0-9]+).*/\1/')
failed=$(echo "$line" | sed -E 's/.*Failed: +([0-9]+),.*/\1/')
rm -f "$log"
echo "${passed:-0} passed, ${failed:-0} failed"
exit $status
