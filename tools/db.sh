#!/usr/bin/env bash
# Banco do OBVARIX: `start` sobe um cluster PostgreSQL 15 próprio em .run/pgdata (127.0.0.1:5432, trust),
# cria o banco obvarix com schema.sql + seed.sql (traduzidos pelo substituto do SQL Server) se ainda não
# existe, e sobe o substituto do SQL Server (stubs/SqlServer) em 127.0.0.1:1433. `stop` para os dois.
set -eu
cd "$(dirname "$0")/.."
root=$(pwd)
run=$root/.run
pgbin=$(ls -d /usr/lib/postgresql/15/bin)
pgdata=$run/pgdata
stub=$run/sqlserver
sql=$root/002_OBVARIXDataLinqLayer/sql

listening() { (exec 3<>"/dev/tcp/127.0.0.1/$1") 2>/dev/null; }

stop() {
  if [ -f "$run/sqlserver.pid" ]; then
    kill "$(cat "$run/sqlserver.pid")" 2>/dev/null || true
    rm -f "$run/sqlserver.pid"
  fi
  if [ -f "$pgdata/postmaster.pid" ]; then
    runuser -u postgres -- "$pgbin/pg_ctl" -D "$pgdata" -m fast -w stop >/dev/null || true
  fi
}

start() {
  mkdir -p "$run"
  if [ ! -f "$pgdata/PG_VERSION" ]; then
    mkdir -p "$pgdata"; chown postgres "$pgdata"
    runuser -u postgres -- "$pgbin/initdb" -D "$pgdata" -U postgres -A trust -E UTF8 --locale=C.UTF-8 >"$run/initdb.log"
  fi
  if ! runuser -u postgres -- "$pgbin/pg_ctl" -D "$pgdata" status >/dev/null 2>&1; then
    # o cluster padrão do Debian não pode ficar com a porta
    if listening 5432 && command -v pg_ctlcluster >/dev/null; then pg_ctlcluster 15 main stop 2>/dev/null || true; fi
    runuser -u postgres -- "$pgbin/pg_ctl" -D "$pgdata" -l "$pgdata/postgresql.log" -w \
      -o "-c listen_addresses=127.0.0.1 -p 5432 -k /tmp" start >/dev/null
  fi
  dotnet build "$root/stubs/SqlServer/SqlServer.csproj" -c Release -o "$stub" -nologo -v q >"$run/sqlserver-build.log" \
    || { cat "$run/sqlserver-build.log"; exit 1; }
  if [ -z "$(psql -h 127.0.0.1 -U postgres -Atc "SELECT 1 FROM pg_database WHERE datname = 'obvarix'")" ]; then
    psql -h 127.0.0.1 -U postgres -qc "CREATE DATABASE obvarix" >/dev/null
    dotnet "$stub/SqlServer.dll" --load "$sql/schema.sql" "$sql/seed.sql"
  fi
  if ! listening 1433; then
    nohup dotnet "$stub/SqlServer.dll" >"$run/sqlserver.log" 2>&1 &
    echo $! >"$run/sqlserver.pid"
    for _ in $(seq 1 100); do listening 1433 && break; sleep 0.2; done
    listening 1433 || { cat "$run/sqlserver.log"; exit 1; }
  fi
  echo "PostgreSQL em 127.0.0.1:5432 (banco obvarix); substituto do SQL Server em 127.0.0.1:1433"
}

case "${1:-}" in
  start) start ;;
  stop) stop ;;
  *) echo "uso: $0 start|stop" >&2; exit 2 ;;
esac
