#!/usr/bin/env bash
# bash run.sh start: builds and serves the site on http://127.0.0.1:8080/ until stopped.
# bash run.sh test: builds, serves the site in the background, runs the tests, stops what it started.
set -e
cd "$(dirname "$0")"
root=$(pwd)
run="$root/.run"
mkdir -p "$run/nginx"
dotnet build src/Capatilityweek.csproj -nologo -v q
if [ ! -f "$run/tls/localhost.crt" ]; then
    mkdir -p "$run/tls"
    openssl req -x509 -newkey rsa:2048 -nodes -days 3650 -subj /CN=localhost -addext subjectAltName=DNS:localhost \
        -keyout "$run/tls/localhost.key" -out "$run/tls/localhost.crt" 2> /dev/null
fi
trusted=/usr/local/share/ca-certificates/capatilityweek-localhost.crt
# cert-sync, run once more after the update, drops from Mono's store the certificate that this one replaces.
cmp -s "$run/tls/localhost.crt" "$trusted" || { cp "$run/tls/localhost.crt" "$trusted"; update-ca-certificates > /dev/null; cert-sync /etc/ssl/certs/ca-certificates.crt > /dev/null; }
[ -f src/App_Data/aspnetdb.sqlite ] || sqlite3 src/App_Data/aspnetdb.sqlite < src/App_Data/aspnetdb.sql
cat > "$run/nginx/nginx.conf" <<CONF
daemon off;
pid $run/nginx/nginx.pid;
error_log $run/nginx/error.log;
events {}
http {
    access_log off;
    client_body_temp_path $run/nginx;
    server {
        listen 127.0.0.1:8080;
        location / {
            include /etc/nginx/fastcgi_params;
            fastcgi_param PATH_INFO "";
            fastcgi_param SCRIPT_FILENAME $root/src\$fastcgi_script_name;
            fastcgi_pass 127.0.0.1:9000;
        }
    }
}
CONF
trap 'kill $(jobs -p) 2>/dev/null; wait' EXIT
trap 'exit 1' INT TERM
fastcgi-mono-server4 /applications=/:"$root/src/" /socket=tcp:127.0.0.1:9000 > "$run/fastcgi.log" 2>&1 &
nginx -c "$run/nginx/nginx.conf" -p "$run/nginx" &
export DATA_DIR="$run/data"
dotnet run --project stubs/SqlServer -- "$DATA_DIR" &
export MAIL_DIR="$run/mail"
node stubs/smtp/server.js "$MAIL_DIR" "$run/tls/localhost.key" "$run/tls/localhost.crt" &
until curl -s -o /dev/null http://127.0.0.1:8080/ && (: > /dev/tcp/127.0.0.1/1433) 2>/dev/null && (: > /dev/tcp/127.0.0.1/25) 2>/dev/null; do sleep 1; done
if [ "$1" = test ]; then
    dotnet test tests
else
    echo "Site on http://127.0.0.1:8080/"
    wait
fi
