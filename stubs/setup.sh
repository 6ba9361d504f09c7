#!/usr/bin/env bash
# Installs and starts what the tests and the example need here: Mono, and PostgreSQL with the
# project's role, database and schema (src/Ptpj/Ptpj.sql). Safe to run again.
set -e
cd "$(dirname "$0")/.."
if ! command -v mono >/dev/null || ! command -v pg_ctlcluster >/dev/null; then
  apt-get update -qq
  DEBIAN_FRONTEND=noninteractive apt-get install -y -qq mono-devel postgresql >/dev/null
fi
# A server stopped without its shutdown leaves its socket lock behind, which can block the start.
pg_isready -q || rm -f /var/run/postgresql/.s.PGSQL.*
service postgresql start
as_pg() { runuser -u postgres -- psql -tAc "$1"; }
[ "$(as_pg "SELECT 1 FROM pg_roles WHERE rolname='ptpj'")" = 1 ] || as_pg "CREATE ROLE ptpj LOGIN PASSWORD 'ptpj'"
[ "$(as_pg "SELECT 1 FROM pg_database WHERE datname='ptpj'")" = 1 ] || as_pg "CREATE DATABASE ptpj OWNER ptpj"
PGPASSWORD=ptpj psql -q -h localhost -U ptpj -d ptpj -f src/Ptpj/Ptpj.sql
