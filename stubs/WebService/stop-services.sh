#!/usr/bin/env bash
# Replacement of the company's web service for this repository: stops what start-services.sh started.
# Uses the same WEBSERVICE_STATE_DIR; ends only the processes whose ids start-services.sh recorded.
set -uo pipefail

STATE_DIR=${WEBSERVICE_STATE_DIR:-${TMPDIR:-/tmp}/webservice-state}

for name in webservice mariadbd; do
    pid_file=$STATE_DIR/$name.pid
    [ -f "$pid_file" ] || continue
    pid=$(cat "$pid_file")
    if kill "$pid" 2>/dev/null; then
        for _ in $(seq 1 60); do
            kill -0 "$pid" 2>/dev/null || break
            sleep 0.5
        done
    fi
    rm -f "$pid_file"
done
