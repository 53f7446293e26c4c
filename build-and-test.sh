#!/bin/sh
# Builds every part and runs the tests under Mono (xunit's net48 console runner, inside Xvfb).
set -e
cd "$(dirname "$0")"
dotnet build SchemaManager.sln -c Release -nologo -v q
PACKAGES=$(dotnet nuget locals global-packages -l | sed 's/^global-packages: //')
xvfb-run -a mono "$PACKAGES/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe" tests/bin/SchemaManager.Tests.dll
