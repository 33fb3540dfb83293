#!/usr/bin/env bash
# Builds the program and its tests and runs the tests under Mono; needs a display (xvfb-run -a).
# The tests get a fresh HOME, so the Mono registry starts from the program's defaults.
set -u
cd "$(dirname "$0")/.."
dotnet build tests/FindInMidi.Tests.csproj -nologo -v q || { echo "0 passed, 1 failed"; exit 1; }
runner="$(dotnet nuget locals global-packages -l | sed 's/^global-packages: //')/xunit.runner.console/2.9.3/tools/net472/xunit.console.exe"
out=$(mktemp)
HOME=$(mktemp -d) MONO_IOMAP=all mono "$runner" tests/bin/Debug/net48/FindInMidi.Tests.dll -noshadow -parallel none 2>&1 | tee "$out"
summary=$(grep -E "Total: [0-9]+, Errors: [0-9]+, Failed: [0-9]+, Skipped: [0-9]+" "$out" | tail -n 1)
if [ -n "$summary" ]; then
    read -r total errors failed skipped < <(sed -E 's/.*Total: ([0-9]+), Errors: ([0-9]+), Failed: ([0-9]+), Skipped: ([0-9]+).*/\1 \2 \3 \4/' <<<"$summary")
else
    total=$(grep -c "\[FAIL\]" "$out"); errors=0; failed=$((total > 0 ? total : 1)); skipped=0; total=$failed
fi
failed=$((failed + errors))
echo "$((total - failed - skipped)) passed, $failed failed"
[ "$failed" -eq 0 ] && [ "$total" -gt 0 ]
