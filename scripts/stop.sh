#!/usr/bin/env bash
# Stops what scripts/start.sh started for the same SITE_ADDR / SITE_RUN.
addr=${SITE_ADDR:-127.0.0.1}
run=${SITE_RUN:-/tmp/site-$addr}
[ -f "$run/nginx.pid" ] && kill "$(cat "$run/nginx.pid")" 2>/dev/null
for p in "$run"/*.pid; do [ -f "$p" ] && kill "$(cat "$p")" 2>/dev/null; rm -f "$p"; done
rm -f "$run/fcgi.sock"
exit 0
