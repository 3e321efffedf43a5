#!/usr/bin/env bash
# Starts, on this machine, what stands in for the service's surroundings: MariaDB for SQL Server (its
# own data folder under .run/, DATABASE_DB loaded fresh from src/App_Data/DATABASE_DB.sql) and the
# SMTP stand-in for the mail server (stubs/smtp_server.py). With --host it also builds the service and
# starts it where IIS would: Mono's FastCGI ASP.NET server behind nginx on http://localhost:8080/.
# Installs the Debian packages it needs first where they are missing. Run as root.
set -euo pipefail
root=$(cd "$(dirname "$0")/.." && pwd)
run=$root/.run
mkdir -p "$run/mail"

missing=()
for package in mono-complete mariadb-server mono-fastcgi-server4 nginx-light python3-aiosmtpd openssl; do
    dpkg -s "$package" >/dev/null 2>&1 || missing+=("$package")
done
if [ ${#missing[@]} -gt 0 ]; then
    apt-get update
    DEBIAN_FRONTEND=noninteractive apt-get install -y "${missing[@]}"
fi

if [ "${1:-}" = "--host" ]; then
    # A host left running would hold its connections to the database that is loaded afresh below.
    [ -f "$run/fastcgi.pid" ] && kill "$(cat "$run/fastcgi.pid")" 2>/dev/null || true
    [ -f "$run/nginx.pid" ] && kill "$(cat "$run/nginx.pid")" 2>/dev/null || true
fi

# MariaDB on 127.0.0.1:3307, the port and user that Web.config's DATABASE_DB names.
sql() { mariadb --socket="$run/mariadb.sock" -u root "$@"; }
if ! mariadb-admin --socket="$run/mariadb.sock" ping >/dev/null 2>&1; then
    [ -d "$run/mariadb" ] || mariadb-install-db --user=root --datadir="$run/mariadb" >"$run/mariadb-install.log" 2>&1
    setsid mariadbd --user=root --datadir="$run/mariadb" --socket="$run/mariadb.sock" --port=3307 \
        --bind-address=127.0.0.1 --log-error="$run/mariadb.log" </dev/null >/dev/null 2>&1 &
    for _ in $(seq 60); do
        mariadb-admin --socket="$run/mariadb.sock" ping >/dev/null 2>&1 && break
        sleep 1
    done
fi
sql <<'EOF'
DROP DATABASE IF EXISTS DATABASE_DB;
CREATE DATABASE DATABASE_DB CHARACTER SET utf8mb4;
CREATE USER IF NOT EXISTS 'backend'@'localhost' IDENTIFIED BY 'backend';
GRANT ALL ON DATABASE_DB.* TO 'backend'@'localhost';
EOF
sql DATABASE_DB <"$root/src/App_Data/DATABASE_DB.sql"
echo "MariaDB: DATABASE_DB loaded on 127.0.0.1:3307"

# The mail server stand-in on localhost:587, with a self-signed certificate that Mono trusts; one
# certificate for the machine's user, since Mono would meet an older one of the same name.
certs=$HOME/.config/smtp-stand-in
if [ ! -f "$certs/smtp.pem" ]; then
    mkdir -p "$certs"
    openssl req -x509 -newkey rsa:2048 -nodes -days 3650 -subj /CN=localhost -addext subjectAltName=DNS:localhost \
        -keyout "$certs/smtp.key" -out "$certs/smtp.pem" 2>/dev/null
    cert-sync --user "$certs/smtp.pem" >/dev/null
fi
[ -f "$run/smtp.pid" ] && kill "$(cat "$run/smtp.pid")" 2>/dev/null || true
setsid /usr/bin/python3 "$root/stubs/smtp_server.py" "$certs/smtp.pem" "$certs/smtp.key" "$run/mail" \
    </dev/null >"$run/smtp.log" 2>&1 &
echo $! >"$run/smtp.pid"
echo "SMTP stand-in: localhost:587, mails written to $run/mail"

[ "${1:-}" = "--host" ] || exit 0

dotnet build "$root/src" -v q -nologo
# Mono's WCF throws, outside any operation, on a request that it cannot read (a query string short of a
# parameter, a model in a type it does not take) and then fails to write the fault on a thread-pool
# thread, which would end the whole server. Under the legacy unhandled-exception policy such an
# exception ends that request alone. Mono reads the policy from the config that MONO_CONFIG names.
sed 's|</configuration>|\t<legacyUnhandledExceptionPolicy enabled="1" />\n&|' /etc/mono/config >"$run/mono.config"
MONO_CONFIG=$run/mono.config MONO_IOMAP=all setsid fastcgi-mono-server4 "/applications=/:$root/src/" /socket=tcp:127.0.0.1:9000 \
    </dev/null >"$run/fastcgi.log" 2>&1 &
echo $! >"$run/fastcgi.pid"
sed -e "s|@SRC@|$root/src|g" -e "s|@RUN@|$run|g" "$root/stubs/nginx.conf" >"$run/nginx.conf"
nginx -c "$run/nginx.conf"
for _ in $(seq 60); do
    curl -sf -o /dev/null "http://localhost:8080/Service1.svc/Get_STATE_Dropdown" && break
    sleep 1
done
echo "Service: http://localhost:8080/Service1.svc/"
