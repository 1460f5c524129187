#!/usr/bin/env bash
# Builds the program and its tests, then runs the tests under Mono and Xvfb.
# Ends with a line "N passed, N failed"; exits non-zero when a test fails.
set -u
cd "$(dirname "$0")/.."
dotnet build tests/RRocket.Tests/RRocket.Tests.csproj -nologo -v q || exit 1
runner=$(ls ~/.nuget/packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe)
out=$(mktemp); home=$(mktemp -d)
(cd tests/RRocket.Tests/bin/Debug/net48 && HOME=$home timeout 1200 xvfb-run -a -s "-screen 0 1280x1024x24" mono "$runner" RRocket.Tests.dll -parallel none -noappdomain) | tee "$out"
code=${PIPESTATUS[0]}
read -r total failed skipped < <(grep -oE 'Total: [0-9]+, Errors: [0-9]+, Failed: [0-9]+, Skipped: [0-9]+' "$out" | tail -1 | awk -F'[:,] *' '{print $2, $4+$6, $8}')
rm -rf "$out" "$home"
echo "$(( ${total:-0} - ${failed:-0} - ${skipped:-0} )) passed, ${failed:-1} failed"
[ "$code" -eq 0 ] && [ -n "${total:-}" ]
