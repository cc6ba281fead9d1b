#!/bin/bash
# Stand-in for the project's SQL Server: a private MariaDB (Debian's mariadbd) on 127.0.0.1:${INSURANCE_DB_PORT:-3307},
# data and socket under run/mariadb/ at the repo root, database `insurance` rebuilt from InsuranceDAL/Database/*.sql
# on every start. A start while it is running does nothing. User insurance / password insurance.
set -e
ROOT="$(cd "$(dirname "$0")/../.." && pwd)"
DIR="$ROOT/run/mariadb"
SOCK="$DIR/mariadb.sock"
ME="$(id -un)"
SQL=(mariadb --no-defaults --socket="$SOCK" -u"$ME")
if "${SQL[@]}" -e 'select 1' >/dev/null 2>&1; then exit 0; fi
mkdir -p "$DIR"
OPTS=(--no-defaults --datadir="$DIR/data" --user="$ME" --lower-case-table-names=1
      --character-set-server=utf8mb4 --collation-server=utf8mb4_general_ci)
if [ ! -d "$DIR/data/mysql" ]; then
  mariadb-install-db "${OPTS[@]}" --auth-root-socket-user="$ME" --skip-test-db >"$DIR/install.log" 2>&1 \
    || { cat "$DIR/install.log"; exit 1; }
fi
mariadbd "${OPTS[@]}" --bind-address=127.0.0.1 --port="${INSURANCE_DB_PORT:-3307}" --socket="$SOCK" \
  --pid-file="$DIR/mariadbd.pid" --log-error="$DIR/error.log" --sql-mode=NO_ENGINE_SUBSTITUTION </dev/null >/dev/null 2>&1 &
for i in $(seq 1 120); do
  "${SQL[@]}" -e 'select 1' >/dev/null 2>&1 && break
  kill -0 $! 2>/dev/null && [ "$i" -lt 120 ] || { tail -n 20 "$DIR/error.log"; exit 1; }
  sleep 0.5
done
"${SQL[@]}" -e "DROP DATABASE IF EXISTS insurance; CREATE DATABASE insurance;
  CREATE USER IF NOT EXISTS 'insurance'@'%' IDENTIFIED BY 'insurance';
  CREATE USER IF NOT EXISTS 'insurance'@'localhost' IDENTIFIED BY 'insurance';
  GRANT ALL ON insurance.* TO 'insurance'@'%'; GRANT ALL ON insurance.* TO 'insurance'@'localhost';"
shopt -s nullglob
for f in "$ROOT"/InsuranceDAL/Database/*.sql; do
  "${SQL[@]}" insurance <"$f" || { echo "failed to load $f" >&2; exit 1; }
done
