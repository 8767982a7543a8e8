#!/usr/bin/env bash
# Starts the stand-ins (stubs/services.sh), builds the tests and runs them all under Xvfb.
set -euo pipefail
cd "$(dirname "$0")/.."
bash stubs/services.sh
dotnet build tests/AltaVel.Integration.Tests.csproj -nologo -v q -o tests/bin/out
packages=$(dotnet nuget locals global-packages --list | sed 's/^global-packages: //')
xvfb-run -a mono "$packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe" tests/bin/out/Tests.dll "$@"
