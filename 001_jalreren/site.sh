#!/bin/bash
# Starts and stops the web site (001_jalreren) on this machine.
#   bash 001_jalreren/site.sh start     PostgreSQL + build + fastcgi-mono-server4 behind nginx:
#                                       http://127.0.0.1:8432/ucs/login.aspx (administrator / admin)
#                                       + the UC server stand-in (stubs/UCServer) on web.config's GatewayPort
#   bash 001_jalreren/site.sh db-start  PostgreSQL only (127.0.0.1:55432, database jalreren)
#   bash 001_jalreren/site.sh stop      stops what start / db-start started
# Everything runs under run/ at the repo root (ignored by git); the schema and seed are loaded on first start.
set -e
ROOT=$(cd "$(dirname "$0")/.." && pwd)
SRC=$ROOT/001_jalreren/src
RUN=$ROOT/run
PG=/usr/lib/postgresql/15/bin
PGPORT=55432
WEBPORT=8432
FCGIPORT=9432
DB=jalreren

as_pg() { if [ "$(id -u)" = 0 ]; then runuser -u postgres -- "$@"; else "$@"; fi; }
psql_pg() { psql -h 127.0.0.1 -p $PGPORT -U postgres -v ON_ERROR_STOP=1 -q "$@"; }
# The cluster lives in run/pg, or in /tmp when the postgres user cannot reach the repo (e.g. under /root).
mkdir -p "$RUN"
PGDIR=$RUN/pg
if [ "$(id -u)" = 0 ] && ! runuser -u postgres -- test -x "$RUN"; then
    PGDIR=/tmp/jalreren-pg-$(echo "$ROOT" | md5sum | cut -c1-8)
fi

db_start() {
    mkdir -p "$PGDIR"
    [ "$(id -u)" = 0 ] && chown postgres:postgres "$PGDIR"
    if [ ! -f "$PGDIR/data/PG_VERSION" ]; then
        as_pg $PG/initdb -D "$PGDIR/data" -A trust -U postgres -E UTF8 --locale=C.UTF-8 >"$PGDIR/initdb.log"
    fi
    if ! as_pg $PG/pg_ctl -D "$PGDIR/data" status >/dev/null 2>&1; then
        as_pg $PG/pg_ctl -D "$PGDIR/data" -l "$PGDIR/server.log" -w \
            -o "-p $PGPORT -c listen_addresses=127.0.0.1 -k $PGDIR" start >/dev/null
    fi
    if [ -z "$(psql_pg -d postgres -tAc "SELECT 1 FROM pg_database WHERE datname='$DB'")" ]; then
        psql_pg -d postgres -c "CREATE DATABASE $DB"
        if ! psql_pg -d $DB -1 -f "$ROOT/001_jalreren/db/schema.sql" -f "$ROOT/001_jalreren/db/seed.sql" >/dev/null; then
            psql_pg -d postgres -c "DROP DATABASE $DB"; exit 1
        fi
    fi
    echo "PostgreSQL on 127.0.0.1:$PGPORT, database $DB"
}

web_start() {
    if ! (cd "$ROOT" && dotnet build UC.slnx -c Release -nologo -v q >"$RUN/build.log" 2>&1); then
        tail -30 "$RUN/build.log" >&2; exit 1
    fi
    mkdir -p "$RUN/web/logs" "$RUN/web/docroot"
    ln -sfn "$SRC" "$RUN/web/docroot/ucs"
    if ! [ -f "$RUN/web/fcgi.pid" ] || ! kill -0 "$(cat "$RUN/web/fcgi.pid")" 2>/dev/null; then
        # Pages read web.config's relative DBFilePath from the working folder: start in the site folder.
        cd "$SRC"
        fastcgi-mono-server4 /applications=/ucs:"$SRC" /socket=tcp:127.0.0.1:$FCGIPORT /loglevels=Standard \
            >"$RUN/web/logs/fcgi.log" 2>&1 </dev/null &
        echo $! >"$RUN/web/fcgi.pid"
        cd "$ROOT"
    fi
    # The client builds its SOAP URL from the account's server address alone (http://<server>/ucs/basicservice.asmx,
    # port 80): as root (CI), port 80 of this machine passes that one location on too.
    SOAP80=""
    [ "$(id -u)" = 0 ] && SOAP80="server { listen 127.0.0.1:80; location = /ucs/basicservice.asmx { proxy_pass http://127.0.0.1:5091; } }"
    cat >"$RUN/web/nginx.conf" <<EOF
worker_processes 1;
pid $RUN/web/nginx.pid;
error_log $RUN/web/logs/error.log;
events { worker_connections 64; }
http {
  access_log $RUN/web/logs/access.log;
  client_body_temp_path $RUN/web/tmp_body;
  fastcgi_temp_path $RUN/web/tmp_fcgi;
  proxy_temp_path $RUN/web/tmp_proxy;
  include /etc/nginx/mime.types;
  server {
    listen 127.0.0.1:$WEBPORT;
    client_max_body_size 4m;      # as ASP.NET's default maxRequestLength (s2.userinf takes pictures up to 4 MB)
    location = / { return 302 /ucs/login.aspx; }
    location = /ucs/ { return 302 /ucs/login.aspx; }
    location = /ucs/basicservice.asmx { proxy_pass http://127.0.0.1:5091; }   # the client's SOAP service (stubs/UCServer BasicService)
    location /jalreren/Client/ { alias $SRC/Client/; }   # m17.DownloadClient's links; FormClientDownLoad's are /ucs/Client/
    location /ucs/ {
      rewrite ^/ucs/menu/(.*)\$ /ucs/Menu/\$1 break;
      root $RUN/web/docroot;
      fastcgi_pass 127.0.0.1:$FCGIPORT;
      include /etc/nginx/fastcgi_params;
      fastcgi_param SCRIPT_FILENAME \$document_root\$fastcgi_script_name;
      fastcgi_param PATH_INFO "";
    }
  }
  $SOAP80
}
EOF
    if ! [ -f "$RUN/web/nginx.pid" ] || ! kill -0 "$(cat "$RUN/web/nginx.pid")" 2>/dev/null; then
        nginx -c "$RUN/web/nginx.conf"
    else
        nginx -c "$RUN/web/nginx.conf" -s reload
    fi
    for i in $(seq 60); do
        if curl -sf -o /dev/null "http://127.0.0.1:$WEBPORT/ucs/login.aspx"; then
            echo "Web site on http://127.0.0.1:$WEBPORT/ucs/login.aspx"; return 0
        fi
        sleep 1
    done
    echo "Web site did not answer; see $RUN/web/logs" >&2; exit 1
}

# The UC server stand-in (built with the solution), answering the pages on web.config's GatewayPort.
ucs_start() {
    if ! [ -f "$RUN/ucserver.pid" ] || ! kill -0 "$(cat "$RUN/ucserver.pid")" 2>/dev/null; then
        : >"$RUN/ucserver.log"
        mono "$ROOT/stubs/UCServer/bin/Release/net48/UCServer.exe" "$SRC" >>"$RUN/ucserver.log" 2>&1 </dev/null &
        echo $! >"$RUN/ucserver.pid"
        for i in $(seq 30); do grep -q listening "$RUN/ucserver.log" && break; sleep 0.5; done
    fi
    grep listening "$RUN/ucserver.log" || { cat "$RUN/ucserver.log" >&2; exit 1; }
}

stop_all() {
    if [ -f "$RUN/ucserver.pid" ]; then
        kill "$(cat "$RUN/ucserver.pid")" 2>/dev/null || true
        rm -f "$RUN/ucserver.pid"
    fi
    for p in nginx fcgi; do
        if [ -f "$RUN/web/$p.pid" ]; then
            pid=$(cat "$RUN/web/$p.pid")
            kill "$pid" 2>/dev/null || true
            for i in $(seq 20); do kill -0 "$pid" 2>/dev/null || break; sleep 0.5; done
            rm -f "$RUN/web/$p.pid"
        fi
    done
    if [ -f "$PGDIR/data/postmaster.pid" ]; then
        as_pg $PG/pg_ctl -D "$PGDIR/data" -m fast -w stop >/dev/null || true
    fi
    echo "stopped"
}

case "$1" in
    start) db_start; web_start; ucs_start ;;
    db-start) db_start ;;
    stop) stop_all ;;
    *) echo "usage: $0 start|db-start|stop" >&2; exit 2 ;;
esac
