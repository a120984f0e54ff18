#!/bin/bash
# Stand-in for the game's patch server. Builds the game stand-in, packs it as patch 1 (bin/game.exe)
# with a second patch (bin/readme.txt), writes the server's config.ini with patchver 2 and the game's
# MD5, and serves them over HTTP on 127.0.0.1. Usage: serve.sh [port], 8080 by default.
set -euo pipefail
port="${1:-8080}"
here="$(cd "$(dirname "$0")" && pwd)"
work="$here/bin"
site="$work/site"

rm -rf "$work"
mkdir -p "$site" "$work/1/bin" "$work/2/bin"
dotnet build "$here/../game/game.csproj" -v q -nologo -o "$work/game"
cp "$work/game/game.exe" "$work/1/bin/"
echo "Patch 2 was applied." > "$work/2/bin/readme.txt"
(cd "$work/1" && python3 -m zipfile -c "$site/1.zip" bin)
(cd "$work/2" && python3 -m zipfile -c "$site/2.zip" bin)

cat > "$site/config.ini" <<XML
<?xml version="1.0" encoding="utf-8"?>
<root>
  <patchver>
    <ver>2</ver>
  </patchver>
  <gameexe>
    <file>game.exe</file>
  </gameexe>
  <gamehash>
    <md5>$(md5sum "$work/1/bin/game.exe" | cut -d' ' -f1)</md5>
  </gamehash>
</root>
XML

cd "$site"
exec python3 -m http.server "$port" --bind 127.0.0.1
