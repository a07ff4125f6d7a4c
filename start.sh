#!/usr/bin/env bash
# Builds the site and serves src/ on http://127.0.0.1:$PORT/ (default 8080) until stopped:
# fastcgi-mono-server4 runs the application, nginx in front of it stands in for IIS.
set -e
root=$(cd "$(dirname "$0")" && pwd)
src=$root/src
port=${PORT:-8080}
dotnet build "$src/InfragisticsMvcApp1.csproj" -nologo -v q
run=$(mktemp -d)
cat > "$run/nginx.conf" <<CONF
user root;
pid $run/nginx.pid;
error_log $run/error.log;
events {}
http {
    access_log off;
    server {
        listen 127.0.0.1:$port;
        root $src;
        location / {
            include /etc/nginx/fastcgi_params;
            fastcgi_param SCRIPT_FILENAME \$document_root\$fastcgi_script_name;
            fastcgi_param PATH_INFO "";
            fastcgi_pass unix:$run/mono.sock;
        }
    }
}
CONF
# End what this script started, whichever way it stops.
trap 'kill $(jobs -p) 2>/dev/null; wait; rm -rf "$run"' EXIT
trap 'exit 0' INT TERM
fastcgi-mono-server4 /applications=/:"$src" /socket=unix:"$run/mono.sock" &
nginx -e "$run/error.log" -c "$run/nginx.conf" -g 'daemon off;' &
echo "Serving on http://127.0.0.1:$port/"
wait
