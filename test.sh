#!/usr/bin/env bash
# Builds every part and runs all tests.
set -euo pipefail
cd "$(dirname "$0")"
dotnet build OpcUa.slnx
dotnet test OpcUa.slnx --no-build
# OPC (net48, runs under Mono): the test exe builds the part and its host, then runs its tests.
dotnet build tests/OPC.Web.Tests/OPC.Web.Tests.csproj
mono tests/OPC.Web.Tests/bin/OPC.Web.Tests.exe
