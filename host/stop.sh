#!/usr/bin/env bash
# Stops what host/start.sh started.
root=$(cd "$(dirname "$0")/.." && pwd)
run="$root/.run"
nginx -p "$run" -c "$root/host/nginx.conf" -s quit 2>/dev/null
for p in fastcgi db; do
	[ -f "$run/$p.pid" ] || continue
	pid=$(cat "$run/$p.pid")
	kill "$pid" 2>/dev/null
	while kill -0 "$pid" 2>/dev/null; do sleep 0.2; done
	rm -f "$run/$p.pid"
done
exit 0
