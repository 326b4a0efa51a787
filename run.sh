#!/usr/bin/env bash
# Builds the CRM and runs it on this machine with the SQL Server stand-in (stubs/SqlServer):
#   ./run.sh start   the stand-in on 127.0.0.1:14330 (schema db/schema.sql), the site under
#                    fastcgi-mono-server4 on 127.0.0.1:9089 and nginx on http://127.0.0.1:8089/; Ctrl-C stops them
#   ./run.sh test    the same, then every test, then stops them
set -eu
cd "$(dirname "$0")"
state=$(mktemp -d /tmp/crm.XXXXXX)
chmod 755 "$state"
pids=()

stop() {
    nginx -p "$state/" -c "$PWD/nginx.conf" -s stop 2>/dev/null || true
    for pid in "${pids[@]}"; do kill "$pid" 2>/dev/null || true; done
    wait 2>/dev/null || true
    rm -rf "$state"
}
trap stop EXIT

wait_port() {
    for _ in $(seq 100); do
        (exec 3<>"/dev/tcp/127.0.0.1/$1") 2>/dev/null && return 0
        sleep 0.2
    done
    echo "nothing answers on port $1; logs:" >&2
    tail -n 20 "$state"/*.log >&2
    return 1
}

dotnet build CRM.sln -nologo -v q
dotnet stubs/SqlServer/bin/Debug/net10.0/SqlServer.dll 14330 db/schema.sql > "$state/sqlserver.log" 2>&1 &
pids+=($!)
wait_port 14330
fastcgi-mono-server4 /applications=/:"$PWD/CRM.HttpHandler" /socket=tcp:127.0.0.1:9089 > "$state/fastcgi.log" 2>&1 &
pids+=($!)
wait_port 9089
nginx -p "$state/" -c "$PWD/nginx.conf"
wait_port 8089

case "${1:-start}" in
    test)
        dotnet test tests/CRM.Tests --no-build -nologo ;;
    *)
        echo "CRM is up: http://<company>.localhost:8089/DefaultHandler.ashx (Ctrl-C stops it)"
        wait ;;
esac
