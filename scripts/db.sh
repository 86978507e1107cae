#!/usr/bin/env bash
# The local PostgreSQL that stands in for the product's SQL Server: a private cluster under
# .data/pg (git-ignored), listening on 127.0.0.1 only. "start" creates it if missing, creates
# the database and loads the schema from 017_MetConnectService/Database and 013_MetConnect/Database; a second start reuses
# what is there. "stop" stops it.
set -euo pipefail
cd "$(dirname "$0")/.."
. scripts/settings.sh
ROOT=$(pwd)
PGBIN=$(ls -d /usr/lib/postgresql/*/bin 2>/dev/null | sort -V | tail -1)
as_pg() { runuser -u postgres -- "$@"; }
data_dir() {
  # The server runs as the postgres user; where it can't reach the checkout, the data goes to /var/tmp.
  if runuser -u postgres -- test -x "$ROOT"; then echo "$ROOT/.data/pg"
  else echo "/var/tmp/metcal-pg-$(echo "$ROOT" | md5sum | cut -c1-8)"; fi
}

case "${1:-start}" in
start)
  if [ -z "$PGBIN" ]; then
    export DEBIAN_FRONTEND=noninteractive
    apt-get update -q && apt-get install -y -q postgresql
    PGBIN=$(ls -d /usr/lib/postgresql/*/bin | sort -V | tail -1)
  fi
  DATA=$(data_dir)
  mkdir -p "$(dirname "$DATA")"
  if [ ! -f "$DATA/PG_VERSION" ]; then
    mkdir -p "$DATA" && chown postgres "$DATA" && chmod 700 "$DATA"
    as_pg "$PGBIN/initdb" -D "$DATA" -U postgres --auth=trust -E UTF8 >/dev/null
  fi
  if ! as_pg "$PGBIN/pg_ctl" -D "$DATA" status >/dev/null 2>&1; then
    as_pg "$PGBIN/pg_ctl" -D "$DATA" -w -l "$DATA/server.log" \
      -o "-c listen_addresses=127.0.0.1 -p $METCAL_DB_PORT -k /tmp" start >/dev/null
  fi
  export PGOPTIONS="-c client_min_messages=warning"
  PSQL="psql -h 127.0.0.1 -p $METCAL_DB_PORT -U postgres -v ON_ERROR_STOP=1 -q"
  if [ "$($PSQL -d postgres -tAc "SELECT 1 FROM pg_database WHERE datname = '$METCAL_DB_NAME'")" != "1" ]; then
    $PSQL -d postgres -c "CREATE DATABASE $METCAL_DB_NAME"
  fi
  for f in 017_MetConnectService/Database/*.sql 013_MetConnect/Database/*.sql; do
    $PSQL -d "$METCAL_DB_NAME" -f "$f" >/dev/null
  done
  echo "PostgreSQL on 127.0.0.1:$METCAL_DB_PORT, database $METCAL_DB_NAME"
  ;;
stop)
  DATA=$(data_dir 2>/dev/null || true)
  if [ -n "$PGBIN" ] && [ -f "$DATA/PG_VERSION" ]; then
    as_pg "$PGBIN/pg_ctl" -D "$DATA" -m fast stop >/dev/null 2>&1 || true
  fi
  ;;
*)
  echo "usage: $0 start|stop" >&2; exit 2 ;;
esac
