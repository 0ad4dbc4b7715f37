#!/usr/bin/env bash
# Stand-in for the Oracle server that GroupBll reads: Debian's MariaDB started with
# --sql-mode=ORACLE, on 127.0.0.1:3307 with a data folder of its own (.run/db).
# On its first start it creates the database and the user that Web.config names and loads src/schema.sql.
set -eu
root=$(cd "$(dirname "$0")/.." && pwd)
run="$root/.run"
data="$run/db"
mkdir -p "$run"
new=0
[ -d "$data" ] || new=1
[ $new = 0 ] || mariadb-install-db --no-defaults --datadir="$data" --user=root --auth-root-authentication-method=normal >"$run/db-install.log" 2>&1
mariadbd --no-defaults --datadir="$data" --user=root --sql-mode=ORACLE --bind-address=127.0.0.1 --port=3307 \
	--socket="$run/db.sock" --pid-file="$run/db.pid" >"$run/db.log" 2>&1 &
for i in $(seq 60); do
	mariadb-admin --no-defaults --socket="$run/db.sock" -uroot ping >/dev/null 2>&1 && break
	sleep 0.5
done
[ $new = 1 ] || exit 0
mariadb --no-defaults --socket="$run/db.sock" -uroot <<SQL
CREATE DATABASE SD;
CREATE USER 'sd'@'127.0.0.1' IDENTIFIED BY 'sd';
GRANT ALL ON SD.* TO 'sd'@'127.0.0.1';
SQL
mariadb --no-defaults --socket="$run/db.sock" -uroot SD <"$root/src/schema.sql"
