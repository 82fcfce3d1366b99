#!/usr/bin/env bash
# Replacement of the company's web service for this repository: starts its database and the service.
#
# Usage: start-services.sh [--sample-data]
#   Starts MariaDB on 127.0.0.1 (data folder of its own), loads schema.sql, which empties the database
#   (with --sample-data: schema.sql and sample-data.sql only while the database does not exist yet, so
#   that the program's data stays across starts), then starts the built WebService.exe under mono and
#   waits until it answers.
#   What is already running is left as it is. Builds nothing: build first with
#   `dotnet build -c Release stubs/WebService`.
# Environment (defaults):
#   WEBSERVICE_STATE_DIR  ${TMPDIR:-/tmp}/webservice-state   data folder, pid files and logs
#   WEBSERVICE_DB_PORT    3307                               MariaDB port
#   WEBSERVICE_PORT       8731                               web service port (see src/Settings/WebServiceConfig.xml)
#   WEBSERVICE_EXE        bin/WebService/WebService.exe of the repository
set -euo pipefail

HERE=$(cd "$(dirname "${BASH_SOURCE[0]}")" && pwd)
STATE_DIR=${WEBSERVICE_STATE_DIR:-${TMPDIR:-/tmp}/webservice-state}
DB_PORT=${WEBSERVICE_DB_PORT:-3307}
PORT=${WEBSERVICE_PORT:-8731}
EXE=${WEBSERVICE_EXE:-$HERE/../../bin/WebService/WebService.exe}
CONNECTION="Server=127.0.0.1;Port=$DB_PORT;User ID=root;Database=dbo;GuidFormat=None"
DATA_DIR=$STATE_DIR/mariadb

port_answers() { (exec 3<>"/dev/tcp/127.0.0.1/$1") 2>/dev/null; }
sql() { mariadb --no-defaults --protocol=TCP -h 127.0.0.1 -P "$DB_PORT" -u root --default-character-set=utf8mb4 "$@"; }
db_answers() { sql -e "SELECT 1" > /dev/null 2>&1; }
wait_for() {
    local what=$1 log=$2; shift 2
    for _ in $(seq 1 120); do
        if "$@"; then return 0; fi
        sleep 0.5
    done
    echo "$what did not start; see $log" >&2
    tail -n 20 "$log" >&2 || true
    return 1
}

mkdir -p "$STATE_DIR"

# MariaDB
if ! port_answers "$DB_PORT"; then
    if [ ! -d "$DATA_DIR/mysql" ]; then
        mariadb-install-db --no-defaults --user=root --datadir="$DATA_DIR" \
            --auth-root-authentication-method=normal --skip-test-db --lower-case-table-names=1 \
            > "$STATE_DIR/mariadb-install.log" 2>&1
    fi
    nohup mariadbd --no-defaults --user=root --datadir="$DATA_DIR" \
        --bind-address=127.0.0.1 --port="$DB_PORT" --socket="$STATE_DIR/mariadbd.sock" \
        --pid-file="$STATE_DIR/mariadbd.pid" --log-error="$STATE_DIR/mariadbd.log" \
        --lower-case-table-names=1 --character-set-server=utf8mb4 --collation-server=utf8mb4_general_ci \
        --max-allowed-packet=256M < /dev/null > /dev/null 2>&1 &
    wait_for "MariaDB" "$STATE_DIR/mariadbd.log" db_answers
fi
if [ "${1:-}" != "--sample-data" ]; then
    sql < "$HERE/schema.sql"
elif ! sql -e "USE dbo" > /dev/null 2>&1; then
    sql < "$HERE/schema.sql"
    sql < "$HERE/sample-data.sql"
fi

# Web service
if ! port_answers "$PORT"; then
    if [ ! -f "$EXE" ]; then
        echo "$EXE not found: build it with 'dotnet build -c Release stubs/WebService'" >&2
        exit 1
    fi
    nohup mono "$EXE" "$PORT" "$CONNECTION" < /dev/null > "$STATE_DIR/webservice.log" 2>&1 &
    echo $! > "$STATE_DIR/webservice.pid"
    wait_for "The web service" "$STATE_DIR/webservice.log" port_answers "$PORT"
fi
echo "MariaDB on 127.0.0.1:$DB_PORT (database dbo), web service on http://127.0.0.1:$PORT/"
