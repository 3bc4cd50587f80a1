#!/usr/bin/env bash
# Stand-in for the vendor's MySQL server: starts the local MariaDB (if not running), creates the
# database and user that stubs/vendor-site/set_r.xml names and applies src/schema.sql.
set -e
here=$(cd "$(dirname "$0")" && pwd)
if ! mysqladmin ping --silent 2>/dev/null; then
	mkdir -p /run/mysqld && chown mysql:mysql /run/mysqld
	(mysqld_safe --user=mysql >/dev/null 2>&1 &)
	for i in $(seq 60); do mysqladmin ping --silent 2>/dev/null && break; sleep 1; done
fi
mysql <<SQL
CREATE DATABASE IF NOT EXISTS alpg;
CREATE USER IF NOT EXISTS 'alpg'@'localhost' IDENTIFIED BY 'alpg-pw';
CREATE USER IF NOT EXISTS 'alpg'@'127.0.0.1' IDENTIFIED BY 'alpg-pw';
GRANT ALL ON alpg.* TO 'alpg'@'localhost';
GRANT ALL ON alpg.* TO 'alpg'@'127.0.0.1';
SQL
mysql alpg < "$here/../../src/schema.sql"
