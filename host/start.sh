#!/usr/bin/env bash
# Builds and starts the service: the database stand-in, mono-fastcgi-server4 and nginx in front of it.
# Their output goes to .run/; host/stop.sh stops them.
set -eu
root=$(cd "$(dirname "$0")/.." && pwd)
run="$root/.run"
url=http://127.0.0.1:8080/SubjebelleTixService.asmx
mkdir -p "$run"
dotnet build "$root/src/SubjebelleTixService" >"$run/build.log" 2>&1 || { cat "$run/build.log"; exit 1; }
bash "$root/stubs/oracle-db.sh"
(cd "$run" && exec fastcgi-mono-server4 /applications=/:"$root/src/SubjebelleTixService" /socket=tcp:127.0.0.1:9000 >"$run/fastcgi.log" 2>&1) &
echo $! >"$run/fastcgi.pid"
nginx -p "$run" -c "$root/host/nginx.conf"
for i in $(seq 120); do
	curl -sf -o /dev/null "$url?wsdl" && { echo "$url"; exit 0; }
	sleep 1
done
echo "the service did not answer at $url (see .run/)" >&2
exit 1
