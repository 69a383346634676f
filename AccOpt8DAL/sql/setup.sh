#!/bin/bash
# Creates the AccOpt8DAL database and its user on this machine's MariaDB and loads the schema and
# the master data. Run as root (MariaDB's root logs in through the local socket); MariaDB must be
# running. The user gets every database whose name starts with the database name, so that tests can
# make their own (accopt8_test). Safe to run again: tables are kept, master rows are replaced.
# Usage: bash AccOpt8DAL/sql/setup.sh [database [user [password]]]   (each defaults to accopt8)
set -euo pipefail
dir=$(cd "$(dirname "$0")" && pwd)
db=${1:-accopt8}; user=${2:-accopt8}; pass=${3:-accopt8}
mysql <<SQL
CREATE DATABASE IF NOT EXISTS \`$db\` CHARACTER SET utf8mb4;
CREATE USER IF NOT EXISTS '$user'@'localhost' IDENTIFIED BY '$pass';
CREATE USER IF NOT EXISTS '$user'@'127.0.0.1' IDENTIFIED BY '$pass';
GRANT ALL ON \`$db%\`.* TO '$user'@'localhost';
GRANT ALL ON \`$db%\`.* TO '$user'@'127.0.0.1';
SQL
mysql "$db" < "$dir/schema.sql"
mysql "$db" < "$dir/seed.sql"
echo "database $db ready for user $user"
