#!/usr/bin/env bash
# Sets up the printer stand-in: a CUPS queue LabelPrinter (the default printer) whose backend,
# labelfile beside this script, appends every job to the file given (default /tmp/LabelPrinter.prn).
# Installs CUPS and Ghostscript (ps2ascii reads the jobs) when missing and starts cupsd.
set -euo pipefail
out="${1:-/tmp/LabelPrinter.prn}"
if ! command -v cupsd >/dev/null || ! command -v ps2ascii >/dev/null; then
  apt-get update -qq && DEBIAN_FRONTEND=noninteractive apt-get install -y -qq cups cups-client ghostscript >/dev/null
fi
install -m 0700 -o root "$(dirname "$0")/labelfile" /usr/lib/cups/backend/labelfile
if ! lpstat -r 2>/dev/null | grep -q "is running"; then
  cupsd
  for i in $(seq 50); do lpstat -r 2>/dev/null | grep -q "is running" && break; sleep 0.2; done
fi
lpadmin -p LabelPrinter -E -v "labelfile:$out" -m raw 2>/dev/null
lpadmin -d LabelPrinter
