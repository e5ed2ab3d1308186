#!/usr/bin/env bash
# Starts the tracker with its stand-ins: the update server (stubs/update-server, on 127.0.0.1) and
# one game client (stubs/ffxiv_dx11), with XMLLocation in the built MelsaBex.exe.config pointed at
# that server. Both stand-ins end when the window closes.
# Usage: stubs/start.sh [NAME INSTANCE WORLD], the game client's character, instance and world.
set -eu
cd "$(dirname "$0")/.."
port=${PORT:-8731}
exe=src/MelsaBex/bin/Debug/net48/MelsaBex.exe
dotnet build src/MelsaBex >/dev/null
gcc -o stubs/ffxiv_dx11/ffxiv_dx11 stubs/ffxiv_dx11/ffxiv_dx11.c
python3 -m http.server "$port" --bind 127.0.0.1 --directory stubs/update-server >/dev/null 2>&1 &
server=$!
stubs/ffxiv_dx11/ffxiv_dx11 "${1:-Alice Example}" "${2:-3}" "${3:-36}" &
client=$!
trap 'kill $server $client' EXIT
sed -i "s|<value>.*</value>|<value>http://127.0.0.1:$port/version.xml</value>|" "$exe.config"
mono "$exe"
