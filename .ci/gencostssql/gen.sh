#!/usr/bin/env bash
# Regenerates the DB updater's init script projects/Updates/Resources/costs.sql from the Costs.NH mappings:
# its header (comment, CREATE DATABASE, USE) is kept, the tables and keys come from NHibernate's schema export,
# and the dbversion row is the version the server checks. Run from anywhere; needs the .NET SDK, mono and the local
# MariaDB up (the export asks it for its reserved words, to quote names that are keywords).
set -euo pipefail
cd "$(dirname "$0")"
root=../..
out=$root/projects/Updates/Resources/costs.sql
export MONO_IOMAP=all
dotnet build gencostssql.csproj -nologo -v q >/dev/null
body=$(mktemp)
mono bin/Debug/net48/gencostssql.exe > "$body"
version=$(grep -o 'VALUES ([0-9]*)' "$out" | tail -1 | tr -dc 0-9)
{
  sed -n '1,/^USE /p' "$out"
  echo
  cat "$body"
  sed -n '/^INSERT INTO dbversion/q;/^INSERT INTO /,$p' "$out"  # the seed rows that follow the export
  echo "INSERT INTO dbversion (Version) VALUES ($version);"
} > "$out.new"
mv "$out.new" "$out"
rm -f "$body"
echo "$out: $(grep -c '^create table' "$out") tables, dbversion $version"
