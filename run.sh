#!/usr/bin/env bash
# Builds the site and serves src/ on http://127.0.0.1:$PORT (8080 by default):
# mono-fastcgi-server4 behind nginx, until it is ended; both stop when it ends.
set -e
cd "$(dirname "$0")"
PORT=${PORT:-8080}
dotnet build src -nologo -v q
dir=$(mktemp -d)
trap 'kill $(jobs -p) 2>/dev/null; rm -rf "$dir"' EXIT
trap exit INT TERM
cat > "$dir/nginx.conf" <<CONF
daemon off;
master_process off;
pid $dir/nginx.pid;
error_log stderr;
events {}
http {
  access_log off;
  client_body_temp_path $dir;
  fastcgi_temp_path $dir;
  server {
    listen 127.0.0.1:$PORT;
    root $PWD/src;
    location / {
      include /etc/nginx/fastcgi.conf;
      fastcgi_param PATH_INFO "";
      fastcgi_pass unix:$dir/fcgi.sock;
    }
  }
}
CONF
fastcgi-mono-server4 /applications=/:"$PWD/src" /socket=unix:"$dir/fcgi.sock" &
nginx -e stderr -c "$dir/nginx.conf" &
wait
