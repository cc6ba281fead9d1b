#!/usr/bin/env bash
# Stops what start.sh started.
cd "$(dirname "$0")"
[ -f run/site.pid ] && kill "$(cat run/site.pid)" 2>/dev/null; rm -f run/site.pid
[ -f run/airline.pid ] && kill "$(cat run/airline.pid)" 2>/dev/null; rm -f run/airline.pid
stubs/mariadb/stop.sh
