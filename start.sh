#!/usr/bin/env bash
# Builds the solution and starts the whole program in the foreground: MariaDB, the airline service
# stand-ins and the site in the IIS stand-in. Ctrl-C stops them all.
# SITE_ONLY=1 (used by test.sh) starts the same in the background and returns once the site answers.
set -euo pipefail
cd "$(dirname "$0")"
PORT="${INSURANCE_SITE_PORT:-5080}"
mkdir -p run
dotnet build Insurance.slnx -nologo -v q -clp:ErrorsOnly
stubs/mariadb/start.sh
mono stubs/AirlineServices/bin/Debug/net48/AirlineServices.exe >run/airline.log 2>&1 &
echo $! >run/airline.pid
for i in $(seq 1 60); do grep -q "Listening on" run/airline.log && break; kill -0 "$(cat run/airline.pid)" 2>/dev/null && [ "$i" -lt 60 ] || { cat run/airline.log; exit 1; }; sleep 0.5; done
mono stubs/IisHost/bin/Debug/net48/IisHost.exe "$PWD/Insurance" "$PORT" >run/site.log 2>&1 &
echo $! >run/site.pid
for i in $(seq 1 120); do
  grep -q "Listening on" run/site.log && break
  kill -0 "$(cat run/site.pid)" 2>/dev/null || { cat run/site.log; exit 1; }
  sleep 0.5
done
grep "Listening on" run/site.log
[ -n "${SITE_ONLY:-}" ] && exit 0
trap './stop.sh' EXIT
wait "$(cat run/site.pid)"
