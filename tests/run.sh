#!/bin/bash
# Builds the whole solution and runs every test project under Mono, with a virtual display for
# the WinForms tests. Run from anywhere: bash tests/run.sh
set -euo pipefail
cd "$(dirname "$0")/.."
export MONO_IOMAP=all
dotnet build All.sln -c Release -nologo -v q
RUNNER=$(ls -d ~/.nuget/packages/xunit.runner.console/2.9.3/tools/net48)/xunit.console.exe
status=0
for dll in tests/*/bin/Release/net48/*.Tests.dll; do
  echo "== $dll"
  # A test project may name extra mono options in its mono.options file (e.g. --interpreter).
  opts=$(cat "${dll%%/bin/*}/mono.options" 2>/dev/null || true)
  xvfb-run -a mono $opts "$RUNNER" "$dll" -parallel none -noshadow || status=1
done
exit $status
