#!/usr/bin/env bash
# Starts the stand-ins the program needs: MariaDB (for the vendor's MySQL server) and the
# vendor-site server on 127.0.0.1:${VENDOR_PORT:-8745}.
here=$(cd "$(dirname "$0")" && pwd)
bash "$here/mariadb/start.sh" || exit 1
port=${VENDOR_PORT:-8745}
if ! (exec 3<>/dev/tcp/127.0.0.1/$port) 2>/dev/null; then
	(python3 "$here/vendor-site/server.py" "$port" >/dev/null 2>&1 &)
	for i in $(seq 20); do (exec 3<>/dev/tcp/127.0.0.1/$port) 2>/dev/null && break; sleep 0.5; done
fi
