#!/usr/bin/env bash
# Stops what start.sh started.
cd "$(dirname "$0")"
[ -f run/site.pid ] && kill "$(cat run/site.pid)" 2>/dev/null; rm -f run/site.pid
stubs/mariadb/stop.sh
