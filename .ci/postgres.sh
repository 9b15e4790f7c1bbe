#!/usr/bin/env bash
# Starts a PostgreSQL server on 127.0.0.1 for the Meltalix.DB tests and creates their user and
# database. Called from .ci/run before the tests; safe to call again (a running server is kept).
# The defaults match the tests' default connection string (MELTALIX_TEST_DB):
#   Host=127.0.0.1;Port=5432;Database=meltalix_test;Username=meltalix;Password=meltalix
set -euo pipefail
PGPORT="${MELTALIX_PG_PORT:-5432}"
PGDATA_DIR="${MELTALIX_PG_DIR:-/tmp/meltalix-pg}"
DB_NAME="${MELTALIX_PG_DB:-meltalix_test}"
DB_USER="${MELTALIX_PG_USER:-meltalix}"
DB_PASS="${MELTALIX_PG_PASS:-meltalix}"
SUDO=""; [ "$(id -u)" = 0 ] || SUDO=sudo

if ! ls /usr/lib/postgresql/*/bin/initdb >/dev/null 2>&1; then
  $SUDO apt-get update -q
  DEBIAN_FRONTEND=noninteractive $SUDO apt-get install -y -q postgresql
fi
PGBIN="$(ls -d /usr/lib/postgresql/*/bin | sort -V | tail -1)"

# The server runs as the postgres user (initdb refuses root).
as_pg() { if [ "$(id -un)" = postgres ]; then "$@"; else $SUDO runuser -u postgres -- "$@"; fi; }

if [ ! -f "$PGDATA_DIR/PG_VERSION" ]; then
  $SUDO mkdir -p "$PGDATA_DIR"
  $SUDO chown postgres:postgres "$PGDATA_DIR"
  $SUDO chmod 700 "$PGDATA_DIR"
  as_pg "$PGBIN/initdb" -D "$PGDATA_DIR" -U postgres --auth-local=trust --auth-host=scram-sha-256 -E UTF8 --locale=C.UTF-8 >/dev/null
fi
if ! as_pg "$PGBIN/pg_ctl" -D "$PGDATA_DIR" status >/dev/null 2>&1; then
  as_pg "$PGBIN/pg_ctl" -D "$PGDATA_DIR" -l "$PGDATA_DIR/server.log" -w \
    -o "-c listen_addresses=127.0.0.1 -p $PGPORT -k $PGDATA_DIR" start >/dev/null
fi

psql_pg() { as_pg psql -h "$PGDATA_DIR" -p "$PGPORT" -U postgres -v ON_ERROR_STOP=1 -qtA "$@"; }
if [ "$(psql_pg -c "SELECT 1 FROM pg_roles WHERE rolname = '$DB_USER'")" != 1 ]; then
  psql_pg -c "CREATE ROLE \"$DB_USER\" LOGIN PASSWORD '$DB_PASS'"
fi
if [ "$(psql_pg -c "SELECT 1 FROM pg_database WHERE datname = '$DB_NAME'")" != 1 ]; then
  psql_pg -c "CREATE DATABASE \"$DB_NAME\" OWNER \"$DB_USER\""
fi
echo "PostgreSQL on 127.0.0.1:$PGPORT, database $DB_NAME, user $DB_USER"
