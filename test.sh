#!/usr/bin/env bash
# Builds, starts what the tests need (start.sh), runs the xunit tests under Mono, stops it all.
# Ends with a line "N passed, N failed"; exits non-zero on any failure.
cd "$(dirname "$0")"
trap './stop.sh' EXIT
SITE_ONLY=1 ./start.sh || { echo "0 passed, 1 failed"; exit 1; }
export INSURANCE_SITE_URL="http://127.0.0.1:${INSURANCE_SITE_PORT:-5080}/"
runner=$(ls -d ~/.nuget/packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe)
mono "$runner" tests/bin/Debug/net48/Insurance.Tests.dll -noshadow -xml run/tests.xml
rc=$?
total=$(grep -o 'total="[0-9]*"' run/tests.xml | head -1 | tr -dc 0-9)
failed=$(grep -o 'failed="[0-9]*"' run/tests.xml | head -1 | tr -dc 0-9)
errors=$(grep -o 'errors="[0-9]*"' run/tests.xml | head -1 | tr -dc 0-9)
skipped=$(grep -o 'skipped="[0-9]*"' run/tests.xml | head -1 | tr -dc 0-9)
failed=$(( ${failed:-0} + ${errors:-0} ))
echo "$(( ${total:-0} - failed - ${skipped:-0} )) passed, $failed failed"
[ "$rc" -eq 0 ] && [ "$failed" -eq 0 ] && [ "${total:-0}" -gt 0 ]
