#!/usr/bin/env bash
# Starts the program with its stand-ins: the SQL Server stand-in on 127.0.0.1:14330 (database files
# in ./data, a new database created from 003_EDAL/sql/Express.sql), the printer (CUPS queue
# LabelPrinter) and the web back end's file server on 127.0.0.1:14380, then Express.exe, under Xvfb
# when there is no display. Installs the Debian packages it needs when missing.
set -euo pipefail
cd "$(dirname "$0")"
need=()
command -v mono >/dev/null || need+=(mono-complete)
command -v Xvfb >/dev/null || need+=(xvfb)
[ -e /usr/share/fonts/truetype/wqy/wqy-microhei.ttc ] || need+=(fonts-wqy-microhei)
if [ ${#need[@]} -gt 0 ]; then
  apt-get update -qq && DEBIAN_FRONTEND=noninteractive apt-get install -y -qq "${need[@]}" >/dev/null
fi
bash stubs/LabelPrinter/setup.sh >/dev/null || exit 1
dotnet build Backend.slnx -c Release -nologo -v q
export MONO_IOMAP=all
mono stubs/SqlServerStandIn/bin/Release/net48/SqlServerStandIn.exe 14330 data 003_EDAL/sql/Express.sql &
pids=$!
python3 -m http.server 14380 --bind 127.0.0.1 --directory stubs/WebBackEnd >/dev/null 2>&1 &
pids="$pids $!"
trap 'kill $pids 2>/dev/null' EXIT
if [ -z "${DISPLAY:-}" ]; then
  Xvfb :98 -screen 0 1280x800x24 >/dev/null 2>&1 &
  pids="$pids $!"
  export DISPLAY=:98
  echo "No display: the program runs on Xvfb display :98"
  sleep 1
fi
cd 007_Express/bin/Release/net48
mono Express.exe
