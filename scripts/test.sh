#!/usr/bin/env bash
# Builds everything, loads a fresh database and runs the xunit tests under Mono.
set -euo pipefail
ROOT="$(cd "$(dirname "${BASH_SOURCE[0]}")/.." && pwd)"
cd "$ROOT"
bash scripts/db.sh
export MONO_IOMAP=all
xvfb-run -a dotnet test tests/BelvoBex.Tests/BelvoBex.Tests.csproj --logger "console;verbosity=normal"
