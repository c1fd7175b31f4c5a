#!/usr/bin/env bash
# Makes sure a private MariaDB runs on 127.0.0.1:3306 (data under .db/ of this checkout) and
# loads a fresh admin_belvobex (or $BELVOBEX_DB) from db/schema.sql and db/seed.sql. Sourced by test.sh and start.sh.
set -euo pipefail
ROOT="$(cd "$(dirname "${BASH_SOURCE[0]}")/.." && pwd)"
DBDIR="${BELVOBEX_DBDIR:-$ROOT/.db}"
DB="${BELVOBEX_DB:-admin_belvobex}"
SOCK="$DBDIR/sock"
mysql_root() { mariadb -S "$SOCK" -u root "$@"; }

if ! mysql_root -e 'select 1' >/dev/null 2>&1; then
	mkdir -p "$DBDIR"
	if [ ! -d "$DBDIR/data/mysql" ]; then
		mariadb-install-db --user=root --datadir="$DBDIR/data" >"$DBDIR/install.log" 2>&1
	fi
	nohup mariadbd --user=root --datadir="$DBDIR/data" --socket="$SOCK" --port=3306 \
		--bind-address=127.0.0.1 --pid-file="$DBDIR/mariadbd.pid" >"$DBDIR/server.log" 2>&1 &
	for _ in $(seq 1 60); do
		mysql_root -e 'select 1' >/dev/null 2>&1 && break
		sleep 1
	done
	mysql_root -e 'select 1' >/dev/null
fi

mysql_root <<SQL
DROP DATABASE IF EXISTS $DB;
CREATE DATABASE $DB CHARACTER SET utf8mb4 COLLATE utf8mb4_general_ci;
CREATE USER IF NOT EXISTS 'belvobex'@'127.0.0.1' IDENTIFIED BY 'belvobex';
CREATE USER IF NOT EXISTS 'belvobex'@'localhost' IDENTIFIED BY 'belvobex';
GRANT ALL PRIVILEGES ON \`${DB}%\`.* TO 'belvobex'@'127.0.0.1';
GRANT ALL PRIVILEGES ON \`${DB}%\`.* TO 'belvobex'@'localhost';
FLUSH PRIVILEGES;
SQL
for f in "$ROOT/db/schema.sql" "$ROOT/db/seed.sql"; do
	[ -f "$f" ] && mysql_root "$DB" <"$f"
done
echo "MariaDB ready on 127.0.0.1:3306, database $DB loaded"
