#!/bin/bash
# Starts Mid-Life MOT the way Android would: builds the app (build/Midlife.Droid), the start program
# (stubs/Android/Host) and the content server (stubs/ContentServer), starts the content server in the
# background on the 127.0.0.1 port that Midlife.Core/Resources/app-config.json names, then the start
# program with Midlife.Droid.dll. Type commands on stdin: screen, tap ID, type ID TEXT, back, shown, quit.
#   ./run.sh           keeps the app's data from the last run (an onboarded user lands on home)
#   ./run.sh --fresh   starts with no app data (a new user lands on the onboarding carousel)
# MIDLIFE_DATA names the app's data folder (default: the host's, under the temp folder).
set -e
ROOT=$(cd "$(dirname "$0")" && pwd)
CONFIG="$ROOT/Midlife.Core/Resources/app-config.json"
export MIDLIFE_ROOT="$ROOT"
export MIDLIFE_DATA="${MIDLIFE_DATA:-${TMPDIR:-/tmp}/midlife-android-data}"
LOGS="$ROOT/stubs/Android/Host/bin"
mkdir -p "$LOGS"

if [ "$1" = "--fresh" ]; then rm -rf "$MIDLIFE_DATA"; fi

for project in build/Midlife.Droid/Midlife.Droid.csproj stubs/Android/Host/Host.csproj stubs/ContentServer/ContentServer.csproj; do
    if ! dotnet build "$ROOT/$project" -c Debug -nologo -v q > "$LOGS/build.log" 2>&1; then
        grep -E ' error ' "$LOGS/build.log" | sort -u >&2 || cat "$LOGS/build.log" >&2
        echo "build of $project failed (log: $LOGS/build.log)" >&2
        exit 1
    fi
done

APP="$ROOT/build/Midlife.Droid/bin/Debug/net10.0/Midlife.Droid.dll"
HOST="$ROOT/stubs/Android/Host/bin/Debug/net10.0/Midlife.Host.dll"
SERVER="$ROOT/stubs/ContentServer/bin/Debug/net10.0/Midlife.ContentServer.dll"

dotnet "$SERVER" --config "$CONFIG" --root "$ROOT/stubs/ContentServer/content" > "$LOGS/content-server.log" 2>&1 &
SERVER_PID=$!
trap 'kill $SERVER_PID 2>/dev/null' EXIT

# wait until the content server listens (or has stopped)
PORT=$(sed -n 's/.*"BaseUrl": *"http:\/\/127\.0\.0\.1:\([0-9]*\).*/\1/p' "$CONFIG" | head -1)
for _ in $(seq 50); do
    (exec 3<>"/dev/tcp/127.0.0.1/$PORT") 2>/dev/null && break
    kill -0 $SERVER_PID 2>/dev/null || { cat "$LOGS/content-server.log" >&2; exit 1; }
    sleep 0.2
done

# the app reads its settings from its external files folder: the start program pushes app-config.json there
dotnet "$HOST" --push "$CONFIG" "$APP"
