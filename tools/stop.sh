#!/usr/bin/env bash
# Para o que tools/start.sh subiu.
cd "$(dirname "$0")/.."
run="$(pwd)/.run"

parar() {
  if [ -f "$1" ]; then
    pid=$(cat "$1")
    kill "$pid" 2>/dev/null
    for i in $(seq 1 20); do kill -0 "$pid" 2>/dev/null || break; sleep 0.5; done
    kill -0 "$pid" 2>/dev/null && kill -9 "$pid"
    rm -f "$1"
  fi
}

parar "$run/nginx/nginx.pid"
parar "$run/mono/fastcgi.pid"
parar "$run/mail.pid"
[ -f stubs/ObvarixApi/run.sh ] && bash stubs/ObvarixApi/run.sh stop
[ -f tools/db.sh ] && bash tools/db.sh stop
exit 0
