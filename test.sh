#!/bin/sh
# Builds the game and runs its tests under Mono.
set -e
cd "$(dirname "$0")"
dotnet build tests/Tests.csproj
mono "$(dotnet nuget locals global-packages -l | sed 's/^global-packages: //')xunit.runner.console/2.9.3/tools/net48/xunit.console.exe" tests/bin/Debug/net48/Tests.dll
