#!/usr/bin/env bash
# Builds everything and runs every test under Mono, with a display from Xvfb.
# Closes with a line "N passed, N failed"; exits non-zero when a test fails.
set -u
cd "$(dirname "$0")"
export MONO_IOMAP=all
dotnet build tests/Tests.csproj -nologo -v q || exit 1
runner=$(ls ~/.nuget/packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe)
log=$(mktemp)
xvfb-run -a -s "-screen 0 1280x1024x24" mono "$runner" tests/bin/Debug/net48/Tests.dll -parallel none 2>&1 | tee "$log"
code=${PIPESTATUS[0]}
summary=$(grep -oE "Total: [0-9]+, Errors: [0-9]+, Failed: [0-9]+, Skipped: [0-9]+" "$log" | tail -1)
read -r total errors failed skipped <<< "$(echo "$summary" | grep -oE "[0-9]+" | tr '\n' ' ')"
echo "$(( ${total:-0} - ${errors:-0} - ${failed:-0} - ${skipped:-0} )) passed, $(( ${errors:-0} + ${failed:-0} )) failed"
[ -n "$summary" ] && [ "$code" -eq 0 ]
