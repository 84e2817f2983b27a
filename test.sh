#!/usr/bin/env bash
# Builds the solution and runs the tests against the started program: ./start.sh on a fresh
# database (run/test.db), stopped again afterwards.
set -euo pipefail
cd "$(dirname "$0")"
export MONO_IOMAP=all
dotnet build BralaRia.sln -c Release
rm -f run/test.db
export BACKEND_DB=run/test.db
trap './start.sh stop > /dev/null' EXIT
./start.sh
dotnet test BralaRia.sln -c Release --no-build "$@"
