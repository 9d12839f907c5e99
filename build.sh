#!/usr/bin/env bash
# Builds the three parts, the stand-ins and the example into bin/ and stubs/bin/, then runs every
# test under Mono, with a virtual display for the tests that open windows.
set -euo pipefail
cd "$(dirname "$0")"
for p in tests/Tests.csproj examples/PublicLicExample/PublicLicExample.csproj; do
  dotnet build -nologo -v q "$p"
done
runner=$(ls ~/.nuget/packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe)
out=$(mktemp)
xvfb-run -a -s "-screen 0 1280x1024x24" env MONO_IOMAP=all mono "$runner" tests/bin/Tests.dll -noshadow "$@" | tee "$out"
# The summary again as one plain line: "N passed, N failed".
awk '/Total:/ { gsub(",", ""); print $3 - $5 - $7 - $9 " passed, " $5 + $7 " failed" }' "$out"
rm -f "$out"
