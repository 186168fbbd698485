#!/usr/bin/env bash
# Starts the whole program on this machine: the Aidps web service stand-in, fastcgi-mono-server4
# with the sites (/, /SessionHeartbeat, /UserManager, /RolesExample) and nginx in front of it.
# The run folder (run/) is laid out anew from the seed data at every start. Ctrl-C stops it all.
#   PORT       nginx port on 127.0.0.1 (default 8080)
#   FCGI_PORT  fastcgi-mono-server4 port on 127.0.0.1 (default 9000)
#   EXTRA_APPLICATIONS  more ",/path:folder" applications to serve (the tests' configured copies)
# The Aidps stand-in's port, 8731, is the one the sites' Web.config files name.
set -euo pipefail
top=$(cd "$(dirname "$0")" && pwd)
run="$top/run"
PORT=${PORT:-8080}
FCGI_PORT=${FCGI_PORT:-9000}
AIDPS_PORT=8731

if [ ! -f "$top/src/UserManager/bin/UserManager.dll" ] || [ ! -f "$top/examples/SetUpRolesExample/bin/SetUpRolesExample.dll" ]; then
  dotnet build "$top/Security.slnx" -nologo -v q
fi

rm -rf "$run"
mkdir -p "$run/tmp" "$run/nginx"
cp "$top/stubs/SecurityStore/SecurityStore.xml" "$run/SecurityStore.xml"
cat > "$run/nginx/nginx.conf" <<CONF
daemon off;
pid $run/nginx/nginx.pid;
error_log $run/nginx/error.log;
events { worker_connections 64; }
http {
  underscores_in_headers on;
  access_log $run/nginx/access.log;
  client_body_temp_path $run/nginx/body;
  fastcgi_temp_path $run/nginx/fastcgi;
  proxy_temp_path $run/nginx/proxy;
  uwsgi_temp_path $run/nginx/uwsgi;
  scgi_temp_path $run/nginx/scgi;
  server {
    listen 127.0.0.1:$PORT;
    root $top/src/LaunchPad;
    location / {
      fastcgi_pass 127.0.0.1:$FCGI_PORT;
      include /etc/nginx/fastcgi_params;
      fastcgi_param PATH_INFO "";
      fastcgi_param SCRIPT_FILENAME \$document_root\$fastcgi_script_name;
    }
  }
}
CONF

pids=()
stop() { kill "${pids[@]}" 2>/dev/null || true; wait 2>/dev/null || true; }
trap stop EXIT
trap 'exit 0' INT TERM

export TMPDIR="$run/tmp" MONO_IOMAP=all
mono "$top/stubs/AidpsService/bin/AidpsService.exe" "$AIDPS_PORT" "$top/stubs/AidpsService/AidpsData.xml" "$run" > "$run/aidps.log" 2>&1 &
pids+=($!)
fastcgi-mono-server4 /applications=/:"$top/src/LaunchPad",/SessionHeartbeat:"$top/src/SessionHeartbeat",/UserManager:"$top/src/UserManager",/RolesExample:"$top/examples/SetUpRolesExample"${EXTRA_APPLICATIONS:-} \
  /socket=tcp:127.0.0.1:$FCGI_PORT > "$run/fastcgi.log" 2>&1 &
pids+=($!)
nginx -c "$run/nginx/nginx.conf" -p "$run/nginx" &
pids+=($!)
echo "Security portal: http://127.0.0.1:$PORT/Login.aspx (Ctrl-C stops it)"
wait -n "${pids[@]}"
