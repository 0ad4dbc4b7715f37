#!/usr/bin/env bash
# The test command: builds and starts the service on a new database stand-in holding tests/testdata.sql,
# runs the tests against it and stops it.
set -eu
root=$(cd "$(dirname "$0")/.." && pwd)
bash "$root/host/stop.sh"
rm -rf "$root/.run/db"
trap 'bash "$root/host/stop.sh"' EXIT
bash "$root/host/start.sh"
mariadb --no-defaults --socket="$root/.run/db.sock" -uroot SD <"$root/tests/testdata.sql"
dotnet test "$root/tests/SubjebelleTixService.Tests"
