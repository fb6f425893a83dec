#!/usr/bin/env bash
# Start command: set-up, build, then fastcgi-mono-server4 (127.0.0.1:9000) and nginx (127.0.0.1:8080) until stopped.
# Page: http://127.0.0.1:8080/plannerseguimientoindividual.aspx?483,1,AUDITOROPERATIVO,MES,2026
set -euo pipefail
cd "$(dirname "$0")/.."
repo=$(pwd)
scripts/setup.sh
run=$(mktemp -d /tmp/planner-run.XXXXXX)
mkdir -p "$run/logs" "$run/tmp"
chmod 755 "$run"
ln -s "$repo/web" "$run/html"
pids=()
stop() { trap - INT TERM EXIT; for p in "${pids[@]}"; do kill "$p" 2>/dev/null || true; done; wait; rm -rf "$run"; }
trap stop INT TERM EXIT
fastcgi-mono-server4 /applications=/:"$repo/web/" /socket=tcp:127.0.0.1:9000 /printlog=True &
pids+=($!)
nginx -e stderr -p "$run/" -c "$repo/conf/nginx.conf" &
pids+=($!)
echo "Serving http://127.0.0.1:8080/plannerseguimientoindividual.aspx?483,1,AUDITOROPERATIVO,MES,2026 (Ctrl-C stops)"
wait -n
