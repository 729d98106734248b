#!/usr/bin/env bash
# Starts the site: the stubs server, Mono's FastCGI server and nginx in front, on $SITE_ADDR:80.
# Usage: scripts/start.sh [web root]   (default: src/ of this checkout; build it first)
# SITE_ADDR (default 127.0.0.1) and SITE_RUN (default /tmp/site-$SITE_ADDR, for pids, sockets
# and logs) let several copies run side by side; scripts/stop.sh stops the one they name.
set -e
here=$(cd "$(dirname "$0")/.." && pwd)
root=$(cd "${1:-$here/src}" && pwd)
addr=${SITE_ADDR:-127.0.0.1}
run=${SITE_RUN:-/tmp/site-$addr}
mkdir -p "$run"

# A connection string of web.config, where the site keeps its settings; as a regex for nginx.
setting() { grep -o "name=\"$1\" connectionString=\"[^\"]*\"" "$root/web.config" | sed 's/.*connectionString="//;s/"$//'; }
pattern() { setting "$1" | sed 's/[][\.*^$()+?{}|]/\\&/g'; }
# The database: the file that the "data" connection string names, made from the schema when missing.
db="$root$(setting data)"
[ -f "$db" ] || sqlite3 "$db" < "$root/data/schema.sql"

python3 "$here/stubs/topserver.py" "$addr" >"$run/topserver.out" 2>&1 &
echo $! > "$run/topserver.pid"

export MONO_IOMAP=all
# Mono restarts the site the moment web.config changes, killing the request that wrote it (the pages
# that save settings write another file after it): the polling watcher leaves it time to finish.
export MONO_MANAGED_WATCHER=1
export http_proxy=http://$addr:8000/
# WinRAR for the backup page: its stand-in, registered where Mono keeps Registry.ClassesRoot.
export MONO_REGISTRY_PATH=$run/registry
mkdir -p "$run/registry/ClassesRoot/winrar.zip/shell/cmd/command"
echo "<values><value name=\"\" type=\"string\">&quot;$here/stubs/winrar.py&quot; &quot;%1&quot;</value></values>" >"$run/registry/ClassesRoot/winrar.zip/shell/cmd/command/values.xml"
# Its folder Backup/, and "Backup\" (the page's working directory for it, with a trailing backslash) linked to it
# (Mono's inotify watcher overflows its stack on that link: the polling watcher above copes with it).
mkdir -p "$root/Backup" && ln -sfn Backup "$root/Backup\\"
# The folder of product pages that siteseo.aspx lists (no page writes it, git keeps no empty folder).
mkdir -p "$root/product"
# Mono runs in the run folder, so that what it leaves there (crash reports) stays out of the checkout.
cd "$run"
# SITE_FAKETIME (a FAKETIME setting of libfaketime, e.g. "@2024-01-01 08:50:00 x20") runs Mono under that clock.
${SITE_FAKETIME:+env FAKETIME="$SITE_FAKETIME" FAKETIME_DONT_FAKE_MONOTONIC=1 LD_PRELOAD=/usr/lib/$(uname -m)-linux-gnu/faketime/libfaketime.so.1} fastcgi-mono-server4 /applications=/:"$root" /socket=unix:"$run/fcgi.sock" /logfile="$run/fcgi.log" /loglevels=Standard >"$run/mono.out" 2>&1 &
echo $! > "$run/mono.pid"

cat > "$run/nginx.conf" <<CONF
user root;
pid $run/nginx.pid;
error_log $run/error.log;
events {}
http {
  access_log $run/access.log;
  client_body_temp_path $run;
  client_max_body_size 20m;
  server {
    listen $addr:80;
    root $root;
    # The page names the pages build their links from (list, listproduct, the suffix url), as read
    # from web.config at this start: /<list>/?N<url>, /<listproduct>.aspx<url>, /<listproduct>_N.aspx<url>.
    if (\$args ~ "^(?<sid>[0-9]+)$(pattern url)\$") { rewrite "^/$(pattern list)/\$" /list.aspx?sid=\$sid? last; }
    rewrite "^/$(pattern listproduct)\.aspx$(pattern url)\$" /default.aspx last;
    rewrite "^/$(pattern listproduct)_([0-9]+)\.aspx$(pattern url)\$" /default.aspx?pageid=\$1? last;
    location / {
      fastcgi_pass unix:$run/fcgi.sock;
      fastcgi_index default.aspx;
      include /etc/nginx/fastcgi_params;
      fastcgi_param PATH_INFO "";
      fastcgi_param SCRIPT_FILENAME \$document_root\$fastcgi_script_name;
    }
  }
}
CONF
nginx -c "$run/nginx.conf"

# Ready once the home page answers (the first request compiles the pages).
for i in $(seq 1 120); do
  curl --noproxy "*" -sf -o /dev/null -m 60 "http://$addr/html/message.aspx" && break
  sleep 1
done
echo "site at http://$addr/default.aspx"
