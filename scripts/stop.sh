#!/usr/bin/env bash
# Stops what scripts/start.sh started: nginx, the FastCGI servers, the identity provider stand-in and
# (unless "web" is given) the database.
cd "$(dirname "$0")/.."
RUN=.run
if [ -f "$RUN/nginx.pid" ]; then
  nginx -c "$(pwd)/$RUN/nginx.conf" -p "$(pwd)/$RUN" -s stop 2>/dev/null || kill "$(cat "$RUN/nginx.pid")" 2>/dev/null
  rm -f "$RUN/nginx.pid"
fi
for pid in "$RUN"/*-fastcgi.pid "$RUN"/saml2-idp.pid; do
  [ -f "$pid" ] || continue
  p=$(cat "$pid")
  kill "$p" 2>/dev/null
  # A restart binds the same ports: wait until the process has gone.
  for i in $(seq 1 30); do kill -0 "$p" 2>/dev/null || break; sleep 0.5; done
  rm -f "$pid"
done
[ "${1:-}" = "web" ] || bash scripts/db.sh stop
