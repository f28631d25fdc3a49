#!/usr/bin/env bash
# Starts the site: the stand-ins (stubs/: SqlServer on 127.0.0.1:14330 with its databases in .run/sqldata, new ones made from sql/*.sql,
# Hosts on 127.0.0.1:8090), fastcgi-mono-server4 on EVTAVIA/ and nginx on 127.0.0.1:8080.
# Usage: ./start.sh [stop]   (run the build first: see README.md)
set -e
ROOT="$(cd "$(dirname "$0")" && pwd)"
RUN="$ROOT/.run"
FCGI_PORT=9000
mkdir -p "$RUN/nginx/tmp"
stop() {
  for f in "$RUN"/*.pid "$RUN"/nginx/nginx.pid; do
    [ -f "$f" ] && kill "$(cat "$f")" 2>/dev/null || true
    rm -f "$f"
  done
}
if [ "$1" = stop ]; then stop; exit 0; fi
stop
dotnet "$ROOT/stubs/SqlServer/bin/Debug/net10.0/SqlServer.dll" 14330 "$RUN/sqldata" "$ROOT/sql" > "$RUN/sqlserver.log" 2>&1 &
echo $! > "$RUN/sqlserver.pid"
dotnet "$ROOT/stubs/Hosts/bin/Debug/net10.0/Hosts.dll" 8090 "$RUN/hosts" > "$RUN/hosts.log" 2>&1 &
echo $! > "$RUN/hosts.pid"
export MONO_IOMAP=all
cd "$ROOT/EVTAVIA"   # the site's relative folders (SqliteFileData) are under the site root
mkdir -p App_Data
fastcgi-mono-server4 /applications=/:"$ROOT/EVTAVIA" /socket=tcp:127.0.0.1:$FCGI_PORT \
  > "$RUN/fastcgi.log" 2>&1 &
echo $! > "$RUN/fastcgi.pid"
cat > "$RUN/nginx/nginx.conf" <<CONF
daemon off;
worker_processes 1;
pid $RUN/nginx/nginx.pid;
error_log $RUN/nginx/error.log;
events { worker_connections 64; }
http {
  access_log $RUN/nginx/access.log;
  client_body_temp_path $RUN/nginx/tmp/body;
  fastcgi_temp_path $RUN/nginx/tmp/fastcgi;
  proxy_temp_path $RUN/nginx/tmp/proxy;
  uwsgi_temp_path $RUN/nginx/tmp/uwsgi;
  scgi_temp_path $RUN/nginx/tmp/scgi;
  client_max_body_size 100m;
  server {
    listen 127.0.0.1:8080;
    root $ROOT/EVTAVIA;
    location / {
      fastcgi_pass 127.0.0.1:$FCGI_PORT;
      fastcgi_read_timeout 600s;
      include /etc/nginx/fastcgi_params;
      fastcgi_param PATH_INFO "";
      fastcgi_param SCRIPT_FILENAME \$document_root\$fastcgi_script_name;
    }
  }
}
CONF
nginx -c "$RUN/nginx/nginx.conf" > "$RUN/nginx.log" 2>&1 &
for i in $(seq 1 60); do
  code=$(curl -s -o /dev/null -w '%{http_code}' http://127.0.0.1:8080/Login/Default || true)
  [ "$code" != 000 ] && [ "$code" != 502 ] && break
  sleep 1
done
echo "site at http://127.0.0.1:8080/"
