#!/usr/bin/env bash
# Builds the site and serves it at http://127.0.0.1:8080/ with MariaDB (in place of SQL Server),
# the aiosmtpd mail stand-in, fastcgi-mono-server4 and nginx (in place of IIS).
#   bash run.sh         start the site; Ctrl-C stops it
#   bash run.sh test    start it, run the tests in tests/ against it, stop it
# Database files, received mail (.run/mail/new/) and logs stay in .run/.
set -e
top=$(cd "$(dirname "$0")" && pwd)
site=$top/src
run=$top/.run
mkdir -p "$run/tmp"
trap 'kill $(jobs -p) 2>/dev/null; wait' EXIT
dotnet build "$site/MvcApplication4.csproj" -nologo -v q

if [ ! -d "$run/db/mysql" ]; then
    mariadb-install-db --user=root --datadir="$run/db" --skip-name-resolve > "$run/db-install.log"
    fresh=1
fi
mariadbd --user=root --datadir="$run/db" --socket="$run/mysql.sock" --port=3316 --bind-address=127.0.0.1 \
    --skip-name-resolve --old-mode=NO_NULL_COLLATION_IDS --pid-file="$run/mysql.pid" --log-error="$run/mysql.log" &
for i in $(seq 60); do mariadb-admin --socket="$run/mysql.sock" ping >/dev/null 2>&1 && break; sleep 1; done
if [ -n "$fresh" ]; then
    mariadb --socket="$run/mysql.sock" -e "CREATE DATABASE Database1; CREATE USER 'site'@'127.0.0.1' IDENTIFIED BY 'site'; GRANT ALL ON Database1.* TO 'site'@'127.0.0.1';"
    mariadb --socket="$run/mysql.sock" Database1 < "$site/App_Data/Database1.sql"
fi

/usr/bin/python3 -m aiosmtpd -n -l 127.0.0.1:2525 -c aiosmtpd.handlers.Mailbox "$run/mail" &
fastcgi-mono-server4 /applications=/:"$site"/ /socket=tcp:127.0.0.1:9000 > "$run/fastcgi.log" 2>&1 &
cat > "$run/nginx.conf" <<CONF
daemon off;
pid $run/nginx.pid;
error_log $run/nginx-error.log;
events {}
http {
    include /etc/nginx/mime.types;
    access_log off;
    client_max_body_size 20m;
    client_body_temp_path $run/tmp/body;
    fastcgi_temp_path $run/tmp/fastcgi;
    proxy_temp_path $run/tmp/proxy;
    uwsgi_temp_path $run/tmp/uwsgi;
    scgi_temp_path $run/tmp/scgi;
    server {
        listen 127.0.0.1:8080;
        root $site;
        location ~ ^/(Content|images|Videoss)/ {}
        location / {
            include /etc/nginx/fastcgi_params;
            fastcgi_param PATH_INFO "";
            fastcgi_param SCRIPT_FILENAME \$document_root\$fastcgi_script_name;
            fastcgi_pass 127.0.0.1:9000;
        }
    }
}
CONF
nginx -c "$run/nginx.conf" &
for i in $(seq 120); do curl -sf -o /dev/null http://127.0.0.1:8080/ && break; sleep 1; done
echo "The site is at http://127.0.0.1:8080/"

if [ "$1" = test ]; then
    MAIL_DIR=$run/mail/new dotnet test "$top/tests/MvcApplication4.Tests.csproj"
else
    wait
fi
