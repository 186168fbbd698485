#!/usr/bin/env bash
# Builds every project and runs all the tests under Mono. The job tests start the program with
# start.sh on their own ports (8090, 9090; the Aidps stand-in on 8731), so stop a running start.sh first.
set -euo pipefail
top=$(cd "$(dirname "$0")" && pwd)
dotnet build "$top/Security.slnx" -nologo -v q
packages=$(dotnet nuget locals global-packages -l | sed 's/^global-packages: //')
mono "$packages/xunit.runner.console/2.9.3/tools/net472/xunit.console.exe" "$top/tests/Security.Tests/bin/Security.Tests.dll"
