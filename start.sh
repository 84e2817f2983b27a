#!/bin/bash
# Starts the whole program on this machine: the SQL Server stand-in (run/wap.db on 127.0.0.1:14330,
# the address Web.config names), fastcgi-mono-server4 serving site/, and nginx (deploy/nginx.conf)
# on 127.0.0.1:$BACKEND_PORT (default 8080). Builds first when the site is missing or older than
# the sources. Pids and logs go to run/.
#   ./start.sh         start (stops a previous start first)
#   ./start.sh stop    stop all three (stop.sh does the same)
# Settings: BACKEND_PORT (default 8080), FCGI_PORT (default 9000), BACKEND_DB (default run/wap.db).
set -e
cd "$(dirname "$0")"
ROOT=$(pwd)
RUN=$ROOT/run
SITE=$ROOT/site
PORT=${BACKEND_PORT:-8080}
FCGI_PORT=${FCGI_PORT:-9000}
DB_PORT=14330
DB=${BACKEND_DB:-$RUN/wap.db}
STANDIN=stubs/SqlServer/bin/Release/net10.0/SqlServer.dll

# True when pid $1 is alive and its command line holds $2 (a stale pid file names no other process).
ours() {
    [ -n "$1" ] && kill -0 "$1" 2>/dev/null && tr '\0' ' ' < "/proc/$1/cmdline" 2>/dev/null | grep -q -- "$2"
}

stop_all() {
    if [ -f "$RUN/nginx.pid" ] && ours "$(cat "$RUN/nginx.pid")" nginx; then
        kill -QUIT "$(cat "$RUN/nginx.pid")" || true
    fi
    for name in fastcgi:fastcgi-mono-server4 sqlserver:SqlServer.dll; do
        mark=${name#*:}; name=${name%%:*}
        if [ -f "$RUN/$name.pid" ]; then
            pid=$(cat "$RUN/$name.pid")
            if ours "$pid" "$mark"; then
                kill "$pid" || true
                for i in $(seq 1 50); do kill -0 "$pid" 2>/dev/null || break; sleep 0.1; done
                kill -0 "$pid" 2>/dev/null && kill -9 "$pid" || true
            fi
            rm -f "$RUN/$name.pid"
        fi
    done
    rm -f "$RUN/nginx.pid"
}

# Waits until something listens on 127.0.0.1:$1, or fails after $2 seconds.
wait_port() {
    for i in $(seq 1 $(($2 * 5))); do
        if (exec 3<>"/dev/tcp/127.0.0.1/$1") 2>/dev/null; then return 0; fi
        sleep 0.2
    done
    return 1
}

if [ "$1" = "stop" ]; then
    stop_all
    echo "stopped"
    exit 0
fi

stop_all
mkdir -p "$RUN/nginx"

# Build when an output is missing or a source changed since the last build of this script.
if [ ! -f "$SITE/bin/BralaRia.WebSite.dll" ] || [ ! -f "$STANDIN" ] || [ ! -f "$RUN/build.stamp" ] \
        || [ -n "$(find 00[1-8]_* stubs db BralaRia.sln -newer "$RUN/build.stamp" -type f \
                    ! -path '*/bin/*' ! -path '*/obj/*' 2>/dev/null | head -1)" ]; then
    dotnet build BralaRia.sln -c Release
    if [ ! -f "$STANDIN" ]; then
        dotnet build stubs/SqlServer/SqlServer.csproj -c Release
    fi
    touch "$RUN/build.stamp"
fi

# 1. The database stand-in.
: > "$RUN/sqlserver.log"
setsid dotnet "$STANDIN" --port "$DB_PORT" --db "$DB" --schema db/schema.sql --data db/data.sql \
    >> "$RUN/sqlserver.log" 2>&1 < /dev/null &
echo $! > "$RUN/sqlserver.pid"
for i in $(seq 1 300); do
    grep -q 'listening' "$RUN/sqlserver.log" && break
    if ! kill -0 "$(cat "$RUN/sqlserver.pid")" 2>/dev/null; then
        echo "the database stand-in stopped:" >&2; cat "$RUN/sqlserver.log" >&2; stop_all; exit 1
    fi
    sleep 0.2
done
grep -q 'listening' "$RUN/sqlserver.log" || { echo "the database stand-in did not start (run/sqlserver.log)" >&2; stop_all; exit 1; }

# 2. ASP.NET on Mono's FastCGI server.
MONO_IOMAP=all setsid fastcgi-mono-server4 "/applications=/:$SITE" "/socket=tcp:127.0.0.1:$FCGI_PORT" \
    > "$RUN/fastcgi.log" 2>&1 < /dev/null &
echo $! > "$RUN/fastcgi.pid"
wait_port "$FCGI_PORT" 60 || { echo "fastcgi-mono-server4 did not start (run/fastcgi.log)" >&2; cat "$RUN/fastcgi.log" >&2; stop_all; exit 1; }

# 3. nginx, with its own prefix, pid and logs under run/.
sed -e "s|@SITE@|$SITE|g" -e "s|@RUN@|$RUN|g" -e "s|@PORT@|$PORT|g" -e "s|@FCGI_PORT@|$FCGI_PORT|g" \
    deploy/nginx.conf > "$RUN/nginx/nginx.conf"
nginx -p "$RUN/nginx" -c "$RUN/nginx/nginx.conf" -e "$RUN/nginx/error.log"
wait_port "$PORT" 20 || { echo "nginx did not start (run/nginx/error.log)" >&2; stop_all; exit 1; }

echo "serving http://127.0.0.1:$PORT/ (log in at /admin/login.aspx or /WapLogin.aspx?siteid=1000)"
