#!/bin/bash
# Builds every project, the WPF client included, then runs the tests on the test database
# projecturo_test, starting the machine's PostgreSQL and creating the role and database as needed.
set -e
cd "$(dirname "$0")"
sql() { runuser -u postgres -- psql -tAc "$1"; }
if ! pg_isready -q; then
  # With no server running, a socket lock file is left over and may name a live process.
  pgrep -x postgres >/dev/null || rm -f /var/run/postgresql/.s.PGSQL.5432.lock
  pg_ctlcluster 15 main start
fi
[ "$(sql "select 1 from pg_roles where rolname = 'projecturo'")" = 1 ] || sql "create role projecturo login password 'projecturo'"
[ "$(sql "select 1 from pg_database where datname = 'projecturo_test'")" = 1 ] || sql "create database projecturo_test owner projecturo"
dotnet build Projecturo.slnx
dotnet test Projecturo.slnx --no-build
