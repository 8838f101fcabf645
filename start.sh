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
            kill "$(cat .run/$name.pid)" 2>/dev/null || true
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
    sleep 1
done
echo "services: http://127.0.0.1:8081/  site: http://127.0.0.1:8080/"
