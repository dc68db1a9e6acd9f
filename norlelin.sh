#!/usr/bin/env bash
# Installs what is missing, builds, and runs NorleLin behind nginx with its stand-ins.
#   bash norlelin.sh test    start everything, run every test, stop what it started
#   bash norlelin.sh start   start everything and serve on http://127.0.0.1:8080 until interrupted
set -euo pipefail
cd "$(dirname "$0")"
ROOT=$PWD
RUN=$ROOT/.run
PORT=8080
PACKAGES="mono-devel mono-fastcgi-server4 nginx-light mariadb-server libmono-system-servicemodel-web4.0-cil
  libmono-system-servicemodel-activation4.0-cil libmono-system-ldap4.0-cil"
HOSTS="db.example db-server.example dbserver.example corp.example"

install() {
  local missing=""
  for p in $PACKAGES; do dpkg -s "$p" >/dev/null 2>&1 || missing="$missing $p"; done
  if [ -n "$missing" ]; then
    apt-get update
    DEBIAN_FRONTEND=noninteractive apt-get install -y --no-install-recommends $missing
  fi
  grep -q "corp\.example" /etc/hosts || echo "127.0.0.1 $HOSTS" >> /etc/hosts
}

build() {
  dotnet build -nologo -v q src/NorleLin.csproj
  dotnet build -nologo -v q stubs/SqlServerStandIn/SqlServerStandIn.csproj
  dotnet build -nologo -v q stubs/DirectoryStandIn/DirectoryStandIn.csproj
}

started() { echo "$1" >> "$RUN/pids"; }

wait_for() { # command... : retries for 60 s
  for _ in $(seq 120); do "$@" >/dev/null 2>&1 && return 0; sleep 0.5; done
  echo "timed out waiting for: $*" >&2; return 1
}

start_services() {
  rm -rf "$RUN"; mkdir -p "$RUN/nginx"
  # MariaDB, a fresh private instance on a socket of its own, with the schema of db/
  mariadb-install-db --no-defaults --datadir="$RUN/mysql" --user=root --auth-root-authentication-method=normal >"$RUN/mysql-install.log"
  mariadbd --no-defaults --datadir="$RUN/mysql" --socket="$RUN/mysqld.sock" --skip-networking --user=root \
    --pid-file="$RUN/mysqld.pid" --log-error="$RUN/mysqld.log" --transaction-isolation=READ-COMMITTED \
    --character-set-server=utf8mb4 --collation-server=utf8mb4_general_ci &
  started $!
  wait_for mariadb-admin --no-defaults -S "$RUN/mysqld.sock" ping
  for f in db/*.sql; do [ -e "$f" ] && mariadb --no-defaults -S "$RUN/mysqld.sock" < "$f"; done
  # SQL Server stand-in on 127.0.0.1:1433
  dotnet stubs/SqlServerStandIn/bin/Debug/net10.0/SqlServerStandIn.dll "$RUN/mysqld.sock" >"$RUN/sqlserver.log" 2>&1 &
  started $!
  wait_for bash -c "exec 3<>/dev/tcp/127.0.0.1/1433"
  # Active Directory stand-in on 127.0.0.1:389, with the users of stubs/DirectoryStandIn/users.txt
  dotnet stubs/DirectoryStandIn/bin/Debug/net10.0/DirectoryStandIn.dll stubs/DirectoryStandIn/users.txt >"$RUN/directory.log" 2>&1 &
  started $!
  wait_for bash -c "exec 3<>/dev/tcp/127.0.0.1/389"
  # the web host: mono's FastCGI server for src/, behind nginx; a larger nursery lets the directory
  # stand-in close an idle LDAP connection before mono's collector finalizes it (README, known limits)
  MONO_GC_PARAMS=nursery-size=64m fastcgi-mono-server4 /applications=/:"$ROOT/src" /socket=unix /filename="$RUN/fastcgi.sock" >"$RUN/fastcgi.log" 2>&1 &
  started $!
  wait_for test -S "$RUN/fastcgi.sock"
  sed -e "s|@RUN@|$RUN|g" -e "s|@ROOT@|$ROOT|g" -e "s|@PORT@|$PORT|g" nginx.conf >"$RUN/nginx.conf"
  nginx -c "$RUN/nginx.conf" &
  started $!
  wait_for curl -sf -X OPTIONS "http://127.0.0.1:$PORT/Service1.svc"
}

stop_services() {
  [ -f "$RUN/pids" ] || return 0
  while read -r pid; do kill "$pid" 2>/dev/null || true; done < "$RUN/pids"
  while read -r pid; do while kill -0 "$pid" 2>/dev/null; do sleep 0.2; done; done < "$RUN/pids"
  rm -f "$RUN/pids"
}

case "${1:-}" in
  test)
    install; build
    trap stop_services EXIT
    start_services
    NORLELIN_MARIADB_SOCKET="$RUN/mysqld.sock" NORLELIN_URL="http://127.0.0.1:$PORT" \
      dotnet test -nologo tests/NorleLin.Tests/NorleLin.Tests.csproj
    ;;
  start)
    install; build
    trap stop_services EXIT
    trap 'exit 0' INT TERM
    start_services
    echo "NorleLin serves on http://127.0.0.1:$PORT (MariaDB: mariadb -S $RUN/mysqld.sock). Ctrl-C stops."
    wait
    ;;
  *) echo "usage: bash norlelin.sh test|start" >&2; exit 2 ;;
esac
