#!/usr/bin/env bash
# Stand-in for the mouse driver's setup: builds the driver stand-in (EM_EXEC.EXE) into
# $MOUSEWARE_DIR/System and writes the driver's registry keys with the Regedit stand-in:
# MouseWare.reg, then the .Default profile from LogiGamer's template for the first mouse.
# Needs stubs/commands on PATH and the stubs built (dotnet build).
set -euo pipefail
here=$(cd "$(dirname "$0")" && pwd)
mw=${MOUSEWARE_DIR:-$HOME/MouseWare}
mkdir -p "$mw/System"
gcc -O2 -o "$mw/System/EM_EXEC.EXE" "$here/em_exec.c"
cp "$mw/System/EM_EXEC.EXE" "$mw/System/EM_EXEC"
tmp=$(mktemp -d)
sed "s|@MOUSEWARE_DIR@|$mw|" "$here/MouseWare.reg" > "$tmp/setup.reg"
iconv -f UTF-16 -t UTF-8 "$here/../../LogiGamer/src/LogiGamerEnable.reg" | sed 's/_TEMP_/.Default/' > "$tmp/default.reg"
Regedit.exe /s "$tmp/setup.reg"
Regedit.exe /s "$tmp/default.reg"
rm -rf "$tmp"
