#!/usr/bin/env bash
# Builds the site and serves it on 127.0.0.1:$PORT (default 8080) until stopped:
# fastcgi-mono-server4 runs the pages, nginx answers the browser. EXTRA_APPLICATIONS
# (vpath:folder,...) serves more folders beside the site, as the tests do.
set -euo pipefail
here=$(cd "$(dirname "$0")" && pwd)
site="$here/src"
port=${PORT:-8080}
fastcgi_port=${FASTCGI_PORT:-9000}

dotnet build "$here/WebApplication1.csproj" -nologo -v q
mkdir -p "$site/Scripts"
cp /usr/share/javascript/jquery/jquery.min.js "$site/Scripts/jquery.min.js"
cp "$here/../stubs/jquery.shieldchart.js" "$site/Scripts/jquery.shieldchart.js"
[ -f "$site/App_Data/aspnetdb.sqlite" ] || sqlite3 "$site/App_Data/aspnetdb.sqlite" < "$site/App_Data/aspnetdb.sql"

run=$(mktemp -d)
chmod 755 "$run"
sed -e "s|@PORT@|$port|" -e "s|@FASTCGI_PORT@|$fastcgi_port|" -e "s|@SITE@|$site|" "$here/nginx.conf" > "$run/nginx.conf"
fastcgi-mono-server4 /applications=/:"$site"${EXTRA_APPLICATIONS:+,$EXTRA_APPLICATIONS} /socket=tcp:127.0.0.1:"$fastcgi_port" &
fastcgi=$!
trap 'kill $fastcgi 2>/dev/null; rm -rf "$run"' EXIT
echo "Serving the site on http://127.0.0.1:$port/"
nginx -p "$run" -c "$run/nginx.conf" -g 'daemon off;'
