#!/usr/bin/env bash
# Builds everything, starts the services and the site (start.sh), runs all tests under Mono,
# and stops what it started.
set -euo pipefail
cd "$(dirname "$0")"
dotnet build ValneRo.slnx -nologo -v quiet
./start.sh
trap './start.sh stop' EXIT
packages=$(dotnet nuget locals global-packages --list | sed 's/^global-packages: //')
mono "$packages/xunit.runner.console/2.9.3/tools/net472/xunit.console.exe" tests/ValneRo.Tests/bin/ValneRo.Tests.dll
