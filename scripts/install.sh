#!/usr/bin/env bash
# Installs what the build, the tests and the run need (Debian packages).
set -euo pipefail
PACKAGES="mono-devel postgresql nginx-light mono-fastcgi-server4 curl"
missing=""
for p in $PACKAGES; do
  dpkg -s "$p" >/dev/null 2>&1 || missing="$missing $p"
done
if [ -n "$missing" ]; then
  export DEBIAN_FRONTEND=noninteractive
  apt-get update -q
  apt-get install -y -q $missing
fi
