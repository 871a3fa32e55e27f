#!/usr/bin/env bash
# Starts the program: the web stand-in on 127.0.0.1, then the host with http_proxy pointing the game's fixed
# host names at it. Typed commands go to the host (see README.md).
set -euo pipefail
cd "$(dirname "$0")"
dotnet build Vocworld.slnx -nologo -v q >/dev/null
data="${VOCWORLD_WEB_DATA:-$HOME/.local/share/vocworld-web}"
port="${VOCWORLD_WEB_PORT:-8765}"
mkdir -p "$data"
dotnet stubs/WebServer/bin/Debug/net10.0/WebServer.dll "$port" "$data" &
server=$!
trap 'kill $server 2>/dev/null' EXIT
for _ in $(seq 100); do (echo >"/dev/tcp/127.0.0.1/$port") 2>/dev/null && break; sleep 0.1; done
http_proxy="http://127.0.0.1:$port" dotnet stubs/Player/bin/Debug/net10.0/Player.dll
