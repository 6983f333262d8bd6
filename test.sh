#!/usr/bin/env bash
# Builds the library, the example host and the tests, and runs the tests under Mono with a virtual display.
set -euo pipefail
cd "$(dirname "$0")"
dotnet build examples/Host/Host.csproj -nologo -v q -clp:ErrorsOnly
dotnet build tests/NinjaPlugins.Tests.csproj -nologo -v q -clp:ErrorsOnly
packages=$(dotnet nuget locals global-packages -l | sed 's/^global-packages: *//')
xvfb-run -a mono "$packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe" tests/bin/Debug/net48/NinjaPlugins.Tests.dll -noshadow -parallel none
