#!/usr/bin/env bash
# Starts the backend replacement on a free loopback port, then the app on the phone console, pointed at it.
# The backend keeps its state in memory, so each start is a new phone too: the app's data (preferences, local
# store) goes to a new folder, unless TIMEMANAGER_DATA_DIR names one.
set -euo pipefail
cd "$(dirname "$0")"

dotnet build TimeManager.slnx -v q -nologo >&2
log=$(mktemp)
dotnet stubs/Backend/bin/Debug/net10.0/TimeManager.Backend.dll --urls http://127.0.0.1:0 >"$log" 2>&1 &
backend=$!
data=""
if [ -z "${TIMEMANAGER_DATA_DIR:-}" ]; then
  data=$(mktemp -d)
  export TIMEMANAGER_DATA_DIR="$data"
fi
trap 'kill $backend 2>/dev/null; rm -rf "$log" $data' EXIT
until url=$(grep -m1 -o 'http://127\.0\.0\.1:[0-9]*' "$log"); do
  kill -0 $backend 2>/dev/null || { cat "$log" >&2; exit 1; }
  sleep 0.2
done
echo "backend: $url (log: $log)" >&2

export TIMEMANAGER_BACKEND_URL="$url/" TIMEMANAGER_GRAPH_URL="$url/" TIMEMANAGER_DOORSERVICE_URL="$url/"
export TIMEMANAGER_DOORSERVICE_IDP_URL="$url/" TIMEMANAGER_DOORSERVICE_REDIRECT_URL="$url/SaltoKs/PostLogin"
dotnet stubs/AndroidLauncher/bin/Debug/net10.0/AndroidLauncher.dll "$@"
