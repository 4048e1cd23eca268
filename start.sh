#!/usr/bin/env bash
# Starts the program's stand-ins: the SQL Server stand-in on 127.0.0.1:14330, its database files in
# ./data (a new database is created from 003_EDAL/sql/Express.sql). Installs Mono when missing.
set -euo pipefail
cd "$(dirname "$0")"
if ! command -v mono >/dev/null; then
  apt-get update -qq && DEBIAN_FRONTEND=noninteractive apt-get install -y -qq mono-complete >/dev/null
fi
dotnet build Backend.slnx -c Release -nologo -v q
exec mono stubs/SqlServerStandIn/bin/Release/net48/SqlServerStandIn.exe 14330 data 003_EDAL/sql/Express.sql
