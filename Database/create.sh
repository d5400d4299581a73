#!/bin/bash
# Creates the database taltetra and the program's login on this machine, loads every .sql file of
# Database/ in name order, and writes Paradise.ini (the format DBConnection reads) into the output folder.
# Usage: bash Database/create.sh [output folder, default bin]
set -e
HERE="$(cd "$(dirname "$0")" && pwd)"
OUT="${1:-$HERE/../bin}"
DB=${TALTETRA_DB:-taltetra}; LOGIN=taltetra; PASSWORD=taltetra
mariadb -u root <<SQL
DROP DATABASE IF EXISTS $DB;
CREATE DATABASE $DB CHARACTER SET utf8mb4 COLLATE utf8mb4_general_ci;
CREATE USER IF NOT EXISTS '$LOGIN'@'localhost' IDENTIFIED BY '$PASSWORD';
CREATE USER IF NOT EXISTS '$LOGIN'@'127.0.0.1' IDENTIFIED BY '$PASSWORD';
GRANT ALL ON $DB.* TO '$LOGIN'@'localhost';
GRANT ALL ON $DB.* TO '$LOGIN'@'127.0.0.1';
SQL
for f in "$HERE"/*.sql; do
  [ -e "$f" ] && mariadb -u root "$DB" < "$f"
done
mkdir -p "$OUT"
printf '%s' "localhost;$DB;$LOGIN;$PASSWORD;0" | perl -pe 's/(.)/chr((ord($1)+71)%256)/ges' > "$OUT/Paradise.ini"
