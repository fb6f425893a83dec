#!/usr/bin/env bash
# Test command: set-up, build, then the xunit tests (run under Mono by dotnet test).
set -euo pipefail
cd "$(dirname "$0")/.."
scripts/setup.sh
dotnet test tests/PlannerTests.csproj -nologo
