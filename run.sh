#!/usr/bin/env bash
# Uruchamia witrynę: fastcgi-mono-server4 za nginx (zamiast IIS) pod http://localhost:8080/WebForm1.aspx
cd "$(dirname "$0")" && mkdir -p run || exit 1
fastcgi-mono-server4 /applications=/:"$PWD/src" /socket=tcp:127.0.0.1:9000 &
nginx -p "$PWD/" -e run/error.log -c stubs/nginx.conf &
trap 'kill $(jobs -p) 2>/dev/null' EXIT
trap 'exit 130' INT TERM
wait -n
