#!/usr/bin/env bash
# Builds the library, the stand-ins and the tests, then runs every test under Mono and Xvfb.
# Extra arguments go to the xunit console runner (e.g. -class StageControl.Tests.AxisControlTests).
set -euo pipefail
cd "$(dirname "$0")"
dotnet build tests/StageControl.Tests/StageControl.Tests.csproj -v q -nologo
packages=$(dotnet nuget locals global-packages -l | sed 's/^global-packages: //')
runner="$packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe"
xvfb-run -a mono "$runner" tests/StageControl.Tests/bin/Debug/net48/StageControl.Tests.dll "$@"
