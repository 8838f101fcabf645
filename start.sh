#!/usr/bin/env bash
# Starts the WCF services (http://127.0.0.1:8081/) and the administration site
# (http://127.0.0.1:8080/) behind nginx; `./start.sh stop` ends both.
# Creates 002_ValneRoServices/App_Data/ValneRo.sdf from schema.sql when it is missing.
set -e
cd "$(dirname "$0")"
top=$(pwd)
mkdir -p .run
stop() {
    for name in nginx fastcgi; do
        if [ -f .run/$name.pid ]; then
            pid=$(cat .run/$name.pid)
            kill "$pid" 2>/dev/null || true
            while kill -0 "$pid" 2>/dev/null; do sleep 0.2; done
            rm -f .run/$name.pid
        fi
    done
}
stop
[ "${1:-}" = stop ] && exit 0
mkdir -p 002_ValneRoServices/App_Data
[ -f 002_ValneRoServices/App_Data/ValneRo.sdf ] || sqlite3 002_ValneRoServices/App_Data/ValneRo.sdf < 002_ValneRoServices/schema.sql
fastcgi-mono-server4 --socket=tcp:127.0.0.1:9000 \
    --applications="*:8081:/:$top/002_ValneRoServices,*:8080:/:$top/003_ValneRoWeb" \
    --logfile="$top/.run/fastcgi.log" > .run/fastcgi.out 2>&1 &
echo $! > .run/fastcgi.pid
nginx -p "$top/" -c nginx.conf
for i in $(seq 1 60); do
    curl -sf -o /dev/null "http://127.0.0.1:8081/ValneRoInspeccion.svc" && curl -sf -o /dev/null "http://127.0.0.1:8080/Account/LogOn" && break
    [ "$i" = 60 ] && { tail -n 20 .run/fastcgi.log; stop; echo "the services and the site do not answer" >&2; exit 1; }
    sleep 1
done
echo "services: http://127.0.0.1:8081/  site: http://127.0.0.1:8080/"
