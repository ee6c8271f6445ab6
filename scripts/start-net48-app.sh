#!/usr/bin/env bash
# Starts a net48 ASP.NET application under Mono: fastcgi-mono-server4 behind nginx, both in the foreground.
# usage: scripts/start-net48-app.sh <app folder with Global.asax, Web.config, bin/> <port> [scratch folder]
# nginx listens on 127.0.0.1:<port>, fastcgi-mono-server4 on 127.0.0.1:<port+1>; nginx's pid, logs and temp files
# go to the scratch folder (default: a new folder under /tmp). TERM or INT ends both.
set -u
app=$(cd "${1:?app folder}" && pwd)
port=${2:?port}
fport=$((port + 1))
scratch=${3:-$(mktemp -d)}
mkdir -p "$scratch"
scratch=$(cd "$scratch" && pwd)

cat > "$scratch/nginx.conf" <<CONF
daemon off;
worker_processes 1;
pid $scratch/nginx.pid;
error_log $scratch/error.log;
events { worker_connections 64; }
http {
    access_log $scratch/access.log;
    client_body_temp_path $scratch/body;
    fastcgi_temp_path $scratch/fastcgi;
    proxy_temp_path $scratch/proxy;
    uwsgi_temp_path $scratch/uwsgi;
    scgi_temp_path $scratch/scgi;
    server {
        listen 127.0.0.1:$port;
        root $app;
        location / {
            fastcgi_pass 127.0.0.1:$fport;
            include /etc/nginx/fastcgi_params;
            fastcgi_param PATH_INFO "";
            fastcgi_param SCRIPT_FILENAME \$document_root\$fastcgi_script_name;
        }
    }
}
CONF

fastcgi-mono-server4 /applications=/:"$app"/ /socket=tcp:127.0.0.1:$fport /printlog=True > "$scratch/fastcgi.log" 2>&1 &
fpid=$!
nginx -c "$scratch/nginx.conf" -p "$scratch" &
npid=$!
trap 'kill $npid $fpid 2>/dev/null; wait; exit 0' TERM INT EXIT
echo "listening on http://127.0.0.1:$port (app $app, logs in $scratch)"
wait -n $fpid $npid
