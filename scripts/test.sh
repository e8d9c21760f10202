#!/usr/bin/env bash
# Installs what is missing (Debian packages), builds both parts, the example and the tests, and
# runs all tests under mono inside xvfb-run, with a window manager (openbox) so that a window can
# be active, as PelneVia's SendKeys needs, and the PDF printer of scripts/printer.sh.
set -e
cd "$(dirname "$0")/.."
need=""
for p in mono-complete xvfb xauth openbox cups printer-driver-cups-pdf poppler-utils libsqlite3-0 sqlite3; do
  dpkg -s "$p" >/dev/null 2>&1 || need="$need $p"
done
if [ -n "$need" ]; then
  apt-get update
  DEBIAN_FRONTEND=noninteractive apt-get install -y $need
fi
dotnet build TELNOLOR.slnx
scripts/printer.sh
runner=$(find "${NUGET_PACKAGES:-$HOME/.nuget/packages}/xunit.runner.console/2.9.3" -path "*net48*" -name xunit.console.exe | head -n 1)
set +e
xvfb-run -a -s "-screen 0 1400x900x24" bash -c "openbox & sleep 2; mono '$runner' tests/bin/Debug/net48/TELNOLOR.Tests.dll -parallel none" | tee /tmp/telnolor-tests.log
rc=${PIPESTATUS[0]}
summary=$(grep -o "Total: [0-9]*, Errors: [0-9]*, Failed: [0-9]*, Skipped: [0-9]*" /tmp/telnolor-tests.log | tail -n 1)
if [ -n "$summary" ]; then
  set -- $(echo "$summary" | tr -dc '0-9 ')
  echo "$(($1 - $2 - $3 - $4)) passed, $(($2 + $3)) failed"
fi
exit $rc
