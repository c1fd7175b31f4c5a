#!/usr/bin/env bash
# Builds the program, loads a fresh database with schema and seed, and starts BelvoBex under Mono.
set -euo pipefail
ROOT="$(cd "$(dirname "${BASH_SOURCE[0]}")/.." && pwd)"
cd "$ROOT"
dotnet build src/BelvoBex.csproj -c Debug
bash scripts/db.sh
export MONO_IOMAP=all
# The program is written for Dutch machines (dates typed as dd-mm-jjjj).
export LANG=nl_NL.UTF-8
EXE="$ROOT/src/bin/Debug/net48/BelvoBex.exe"
if [ -n "${DISPLAY:-}" ]; then
	exec mono "$EXE"
else
	exec xvfb-run -a mono "$EXE"
fi
