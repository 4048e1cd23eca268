#!/usr/bin/env bash
# Installs what is missing (Debian packages), builds the solution and runs all tests under Mono.
# Ends with one line of its own: "N passed, M failed".
set -uo pipefail
cd "$(dirname "$0")"
need=()
command -v mono >/dev/null || need+=(mono-complete)
command -v Xvfb >/dev/null || need+=(xvfb)
[ -e /usr/share/fonts/truetype/wqy/wqy-microhei.ttc ] || need+=(fonts-wqy-microhei)
if [ ${#need[@]} -gt 0 ]; then
  apt-get update -qq && DEBIAN_FRONTEND=noninteractive apt-get install -y -qq "${need[@]}" >/dev/null || exit 1
fi
bash stubs/LabelPrinter/setup.sh >/dev/null || exit 1
dotnet build Backend.slnx -c Release -nologo -v q || exit 1
export MONO_IOMAP=all
# The front end's tests open windows: without a display they get one of Xvfb's.
if [ -z "${DISPLAY:-}" ]; then
  Xvfb :97 -screen 0 1280x800x24 >/dev/null 2>&1 &
  trap "kill $! 2>/dev/null" EXIT
  export DISPLAY=:97
  sleep 1
fi
packages=$(dotnet nuget locals global-packages --list | sed 's/^global-packages: //')
result=$(mktemp)
mono "$packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe" tests/bin/Release/net48/Tests.dll -noshadow -xml "$result"
code=$?
total=$(grep -o ' total="[0-9]*"' "$result" | head -1 | grep -o '[0-9]*')
failed=$(grep -o ' failed="[0-9]*"' "$result" | head -1 | grep -o '[0-9]*')
errors=$(grep -o ' errors="[0-9]*"' "$result" | head -1 | grep -o '[0-9]*')
passed=$(grep -o ' passed="[0-9]*"' "$result" | head -1 | grep -o '[0-9]*')
rm -f "$result"
echo "${passed:-0} passed, $(( ${failed:-0} + ${errors:-0} )) failed"
[ "$code" -eq 0 ] && [ -n "$total" ] && [ "$total" -gt 0 ]
