#!/bin/bash
# Stops the MariaDB that start.sh started and waits until it has exited (nothing if it is not running).
DIR="$(cd "$(dirname "$0")/../.." && pwd)/run/mariadb"
PID="$(cat "$DIR/mariadbd.pid" 2>/dev/null)"
mariadb-admin --no-defaults --socket="$DIR/mariadb.sock" -u"$(id -un)" shutdown 2>/dev/null || exit 0
for i in $(seq 1 60); do
  [ -n "$PID" ] && kill -0 "$PID" 2>/dev/null || exit 0
  sleep 0.5
done
