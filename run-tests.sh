#!/usr/bin/env bash
# Builds everything and runs every test: the plug-in on the host stand-in under Xvfb, against the
# replacement web service and its MariaDB database. Prints "N passed, N failed".
set -uo pipefail
cd "$(dirname "$0")"
export MONO_IOMAP=all
dotnet build -c Release tests/tests.csproj || exit 1
dotnet build -c Release stubs/WebService || exit 1
stubs/WebService/start-services.sh || exit 1
cd tests/bin/Release
timeout 1200 xvfb-run -a -s "-screen 0 1600x1200x24" mono ~/.nuget/packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe tests.dll -noshadow -noappdomain -xml results.xml
status=$?
python3 - <<'PY'
import xml.etree.ElementTree as ET
a = ET.parse("results.xml").getroot().find("assembly")
print("%s passed, %s failed" % (a.get("passed"), int(a.get("failed")) + int(a.get("errors"))))
PY
exit $status
