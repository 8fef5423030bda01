#!/bin/bash
# Serves every web application through mono-fastcgi-server4 behind nginx on 127.0.0.1:$PORT
# (default 8080): ServiceWeb at /, each other one at /<its assembly name>/, the examples at
# /Examples/. Builds first if needed and stays in the foreground until stopped.
set -e
cd "$(dirname "$0")"
ROOT=$PWD
PORT=${PORT:-8080}
FASTCGI_PORT=${FASTCGI_PORT:-9000}
[ -f ServiceWeb/src/bin/ServiceWeb.dll ] || dotnet build BackEnd.slnx
APPS=""
for config in */src/web.config examples/web.config; do
  dir=$(dirname "$config")
  name=$(basename "$dir"/*.csproj .csproj)
  [ "$name" = ServiceWeb ] && vpath=/ || vpath=/$name
  APPS="$APPS${APPS:+,}$vpath:$ROOT/$dir"
done
RUN=$(mktemp -d)
cat > "$RUN/nginx.conf" <<CONF
daemon off;
pid $RUN/nginx.pid;
error_log $RUN/error.log;
events {}
http {
  access_log off;
  client_body_temp_path $RUN/body;
  fastcgi_temp_path $RUN/fastcgi;
  proxy_temp_path $RUN/proxy;
  uwsgi_temp_path $RUN/uwsgi;
  scgi_temp_path $RUN/scgi;
  server {
    listen 127.0.0.1:$PORT;
    root $ROOT/ServiceWeb/src;
    location / {
      include /etc/nginx/fastcgi_params;
      fastcgi_param SCRIPT_FILENAME \$document_root\$fastcgi_script_name;
      fastcgi_param PATH_INFO "";
      fastcgi_pass 127.0.0.1:$FASTCGI_PORT;
    }
  }
}
CONF
trap 'kill $(jobs -p) 2>/dev/null; rm -rf "$RUN"' EXIT
fastcgi-mono-server4 --applications="$APPS" --socket=tcp:127.0.0.1:$FASTCGI_PORT &
nginx -c "$RUN/nginx.conf" &
echo "Serving on http://127.0.0.1:$PORT/"
wait -n
