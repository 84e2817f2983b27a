#!/usr/bin/env bash
# Builds the solution and runs the tests: starts the SQL Server stand-in on a fresh
# database (port 14331) for them, and stops it afterwards.
set -euo pipefail
cd "$(dirname "$0")"
export MONO_IOMAP=all
dotnet build BralaRia.sln -c Release
mkdir -p run
rm -f run/test.db
dotnet stubs/SqlServer/bin/Release/net10.0/SqlServer.dll --port 14331 --db run/test.db \
  --schema db/schema.sql --data db/data.sql > run/test-sqlserver.log 2>&1 &
sqlpid=$!
trap 'kill $sqlpid 2>/dev/null || true' EXIT
for i in $(seq 1 100); do
  grep -q "listening on" run/test-sqlserver.log 2>/dev/null && break
  kill -0 $sqlpid 2>/dev/null || { cat run/test-sqlserver.log; exit 1; }
  sleep 0.2
done
dotnet test BralaRia.sln -c Release --no-build "$@"
