#!/usr/bin/env bash
# Builds everything and runs all tests: the chart library's tests in-process, then the site's and
# the chart test pages' tests over HTTP against the site that WebApplication1/start.sh serves
# (the pages of tests/ChartPages under /charts/). The site is stopped afterwards.
set -euo pipefail
root=$(cd "$(dirname "$0")/.." && pwd)
port=${PORT:-8080}

dotnet test "$root/tests/Shield.Web.UI.Tests"

mkdir -p "$root/tests/ChartPages/bin"
cp "$root/Shield.Web.UI/bin/Debug/net48/Shield.Web.UI.dll" "$root/tests/ChartPages/bin/"
log=$(mktemp)
PORT=$port EXTRA_APPLICATIONS=/charts:$root/tests/ChartPages setsid "$root/WebApplication1/start.sh" > "$log" 2>&1 &
site=$!
trap 'kill -TERM -- -$site 2>/dev/null || true' EXIT
for attempt in $(seq 90); do
    curl -sf -o /dev/null "http://127.0.0.1:$port/Default.aspx" && break
    kill -0 $site 2>/dev/null || { cat "$log"; exit 1; }
    sleep 2
done

SITE_URL=http://127.0.0.1:$port/ dotnet test "$root/tests/WebApplication1.Tests"
