#!/usr/bin/env bash
# Starts the app: builds if needed, starts the server stand-in in the background (log: server.log),
# waits for its port, then runs the launcher (the phone) with stdin passed through, the HTTP and
# HTTPS proxies pointing at the server stand-in and its certificate (server.pem) as the root the
# phone trusts (SSL_CERT_FILE); the server stops when the launcher quits.
set -euo pipefail
cd "$(dirname "$0")"
export QUATANO_PORT="${QUATANO_PORT:-5080}"
export QUATANO_SERVER="127.0.0.1:$QUATANO_PORT"
export QUATANO_CERT="${QUATANO_CERT:-$PWD/server.pem}"
export DOTNET_NOLOGO=1 DOTNET_CLI_TELEMETRY_OPTOUT=1
launcher=stubs/Android/Launcher/bin/Debug/net10.0/Launcher.dll
server=stubs/Server/bin/Debug/net10.0/Server.dll

stale() # $1 = output; true when it is missing or older than a source under the other arguments
{
    local out=$1; shift
    [ ! -f "$out" ] || [ -n "$(find "$@" \( -name '*.cs' -o -name '*.xaml' -o -name '*.csproj' -o -name '*.json' \) \
        -not -path '*/bin/*' -not -path '*/obj/*' -newer "$out" -print -quit)" ]
}
build() # $1 = project
{
    echo "[run] building $1" >&2
    dotnet build "$1" > build.log 2>&1 || { grep -E ' error ' build.log | sort -u | head -20 >&2; echo "[run] build failed, see build.log" >&2; exit 1; }
}
if stale "$launcher" 001_QuataNo 002_QuataNoDroid 003_CN stubs Directory.Build.props; then build stubs/Android/Launcher/Launcher.csproj; fi
if stale "$server" stubs/Server stubs/SMUtils Directory.Build.props; then build stubs/Server/Server.csproj; fi

answers() { (exec 3<>"/dev/tcp/127.0.0.1/$QUATANO_PORT") 2>/dev/null; }
if answers; then echo "[run] port $QUATANO_PORT is taken (set QUATANO_PORT)" >&2; exit 1; fi
dotnet "$server" > server.log 2>&1 &
server_pid=$!
stop()
{
    kill "$server_pid" 2>/dev/null || return 0
    for _ in $(seq 20); do kill -0 "$server_pid" 2>/dev/null || return 0; sleep 0.1; done
    kill -9 "$server_pid" 2>/dev/null || true
}
trap stop EXIT
for _ in $(seq 600); do
    answers && break
    kill -0 "$server_pid" 2>/dev/null || { tail -20 server.log >&2; echo "[run] the server stand-in stopped" >&2; exit 1; }
    sleep 0.1
done
answers || { echo "[run] the server stand-in does not answer on $QUATANO_PORT" >&2; exit 1; }

proxy="http://127.0.0.1:$QUATANO_PORT"
http_proxy="$proxy" HTTP_PROXY="$proxy" https_proxy="$proxy" HTTPS_PROXY="$proxy" SSL_CERT_FILE="$QUATANO_CERT" dotnet "$launcher"
