#!/usr/bin/env bash
# Starts the program: the host stand-in with the plug-in loaded, with the database and web service it
# needs. Usage: ./start.sh [drawing]. Uses $DISPLAY when set, else a virtual display (Xvfb).
set -euo pipefail
cd "$(dirname "$0")"
export MONO_IOMAP=all
dotnet build -c Release src > /dev/null
dotnet build -c Release stubs/WebService > /dev/null
stubs/WebService/start-services.sh --sample-data > /dev/null
run=(mono bin/ZwCAD.exe bin/ZWCAD.Cylaria.PowerPlugin.dll "$@")
if [ -n "${DISPLAY:-}" ]; then
    exec "${run[@]}"
fi
exec xvfb-run -a -s "-screen 0 1600x1200x24" "${run[@]}"
