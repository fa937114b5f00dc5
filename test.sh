#!/usr/bin/env bash
# Builds every part and runs all tests.
set -euo pipefail
cd "$(dirname "$0")"
dotnet build OpcUa.slnx
dotnet test OpcUa.slnx --no-build
