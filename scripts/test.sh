#!/usr/bin/env bash
# Builds the site and the tests, starts the site on a scratch copy of the web root with a fresh
# database, runs the tests against it, and stops it. SITE_ADDR picks the loopback address.
set -e
here=$(cd "$(dirname "$0")/.." && pwd)
cd "$here"
# (flock: several copies may run at once on one machine, each on its own SITE_ADDR)
flock /tmp/site-build.lock dotnet build site.csproj -nologo -v q
flock /tmp/site-build.lock dotnet build tests/SiteTests.csproj -nologo -v q
scratch=$(mktemp -d /tmp/site-test.XXXXXX)
cp -r src "$scratch/root"
rm -f "$scratch/root/data/"*.data
export SITE_ADDR=${SITE_ADDR:-127.0.0.1} SITE_RUN=$scratch/run
trap 'scripts/stop.sh' EXIT
scripts/start.sh "$scratch/root"
SITE_URL=http://$SITE_ADDR SITE_ROOT=$scratch/root dotnet test tests/SiteTests.csproj --no-build -nologo "$@"
