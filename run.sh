#!/usr/bin/env bash
# Starts the stand-ins (MariaDB, vendor site) and the program, from any folder.
here=$(cd "$(dirname "$0")" && pwd)
bash "$here/stubs/start.sh" || exit 1
cd "$here/src/bin/Debug/net48" || { echo "Build first: dotnet build $here/AuctionLowPriceGrabber.sln"; exit 1; }
MONO_IOMAP=all http_proxy=http://127.0.0.1:${VENDOR_PORT:-8745} exec mono AuctionLowPriceGrabber.exe "$@"
