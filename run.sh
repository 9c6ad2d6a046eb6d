#!/usr/bin/env bash
# The portal's commands:
#   ./run.sh build   compile the portal (src/) and the report server stand-in (stubs/ReportApi)
#   ./run.sh start   install what is missing, then start MariaDB, the stand-in and the portal
#                    on http://127.0.0.1:8080/
#   ./run.sh stop    stop what start started
#   ./run.sh test    build, start, run tests/, stop; ends with "N passed, M failed"
set -euo pipefail
cd "$(dirname "$0")"
ROOT=$PWD
RUN=$ROOT/run
export MONO_IOMAP=all

install() {
    local need=()
    command -v mono >/dev/null || need+=(mono-complete)
    command -v fastcgi-mono-server4 >/dev/null || need+=(mono-fastcgi-server4)
    command -v nginx >/dev/null || need+=(nginx-light)
    command -v mariadbd >/dev/null || [ -x /usr/sbin/mariadbd ] || need+=(mariadb-server)
    if [ ${#need[@]} -gt 0 ]; then
        apt-get update -qq
        DEBIAN_FRONTEND=noninteractive apt-get install -y -qq "${need[@]}" >/dev/null
    fi
}

build() {
    dotnet build src/Partner.GarreLia.csproj -nologo -v q
    dotnet build stubs/ReportApi/ReportApi.csproj -nologo -v q -o "$RUN/reportapi"
}

database() {
    service mariadb start >/dev/null
    if ! mariadb -e "USE garrelia" 2>/dev/null; then
        mariadb -e "CREATE DATABASE garrelia; CREATE USER IF NOT EXISTS 'garrelia'@'localhost' IDENTIFIED BY 'garrelia'; CREATE USER IF NOT EXISTS 'garrelia'@'127.0.0.1' IDENTIFIED BY 'garrelia'; GRANT ALL ON garrelia.* TO 'garrelia'@'localhost'; GRANT ALL ON garrelia.* TO 'garrelia'@'127.0.0.1';"
        for f in db/*.sql; do mariadb garrelia < "$f"; done
    fi
}

wait_for() {
    for _ in $(seq 1 120); do
        curl -sf -o /dev/null "$1" && return 0
        sleep 1
    done
    echo "timed out waiting for $1" >&2; return 1
}

start() {
    stop
    install
    build
    database
    mkdir -p "$RUN" /tmp/garrelia/mail
    (dotnet "$RUN/reportapi/ReportApi.dll" --urls http://127.0.0.1:5080 > "$RUN/reportapi.log" 2>&1 & echo $! > "$RUN/reportapi.pid")
    # The portal runs in src/, so the relative folders of its settings (IxvonexFolder) resolve there.
    (cd src && fastcgi-mono-server4 /applications=/:"$ROOT/src/" /socket=tcp:127.0.0.1:9000 > "$RUN/fastcgi.log" 2>&1 & echo $! > "$RUN/fastcgi.pid")
    cat > "$RUN/nginx.conf" <<CONF
pid $RUN/nginx.pid;
error_log $RUN/nginx-error.log;
events { worker_connections 64; }
http {
    access_log $RUN/nginx-access.log;
    client_body_temp_path $RUN/body; fastcgi_temp_path $RUN/fastcgi; proxy_temp_path $RUN/proxy;
    uwsgi_temp_path $RUN/uwsgi; scgi_temp_path $RUN/scgi;
    server {
        listen 127.0.0.1:8080;
        root $ROOT/src;
        location / {
            fastcgi_pass 127.0.0.1:9000;
            include /etc/nginx/fastcgi_params;
            fastcgi_param PATH_INFO "";
            fastcgi_param SCRIPT_FILENAME \$document_root\$fastcgi_script_name;
        }
    }
}
CONF
    nginx -c "$RUN/nginx.conf"
    wait_for http://127.0.0.1:5080/api/master/getmenusettings
    wait_for http://127.0.0.1:8080/Account/Login
    echo "portal on http://127.0.0.1:8080/"
}

stop() {
    [ -f "$RUN/nginx.pid" ] && nginx -c "$RUN/nginx.conf" -s stop 2>/dev/null || true
    for p in fastcgi reportapi; do
        [ -f "$RUN/$p.pid" ] && { pkill -P "$(cat "$RUN/$p.pid")" 2>/dev/null || true; kill "$(cat "$RUN/$p.pid")" 2>/dev/null || true; rm -f "$RUN/$p.pid"; }
    done
    pkill -f "fastcgi-mono-server4.exe /applications=/:$ROOT/src/" 2>/dev/null || true
}

test_() {
    install
    service mariadb start >/dev/null
    mariadb -e "DROP DATABASE IF EXISTS garrelia"
    start
    local rc=0 out="$RUN/test.log"
    dotnet test tests/Portal.Tests.csproj -nologo --logger "console;verbosity=normal" > "$out" 2>&1 || rc=$?
    stop
    cat "$out"
    local passed failed
    passed=$(grep -cE "^\s+Passed [A-Za-z]" "$out" || true)
    failed=$(grep -cE "^\s+Failed [A-Za-z]" "$out" || true)
    echo "$passed passed, $failed failed"
    [ "$rc" -eq 0 ] && [ "$passed" -gt 0 ]
}

case "${1:-}" in
    build) install; build ;;
    start) start ;;
    stop) stop ;;
    test) test_ ;;
    *) echo "usage: $0 build|start|stop|test" >&2; exit 2 ;;
esac
