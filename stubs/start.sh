#!/usr/bin/env bash
# Starts LogiGamer here the way a user's machine would run it, with the stand-ins in stubs/:
# the Windows programs it calls (stubs/commands) on PATH, the mouse driver stand-in installed on
# first use, and an X display from Xvfb when there is none. Arguments go to LogiGamer.
set -euo pipefail
top=$(cd "$(dirname "$0")/.." && pwd)
export PATH="$top/stubs/commands:$PATH"
export MONO_IOMAP=all
export LOGIGAMER_STUB_LOG=${LOGIGAMER_STUB_LOG:-$HOME/.logigamer-stubs.log}
# HKEY_LOCAL_MACHINE lives under /etc/mono/registry; a user who may not write there gets one
# of their own.
if [ -z "${MONO_REGISTRY_PATH:-}" ] && [ ! -w /etc/mono/registry ] && [ ! -w /etc/mono ]; then
  export MONO_REGISTRY_PATH=$HOME/.mono/machine-registry
fi
# Windows gives every user a desktop folder, where shortcuts go by default.
mkdir -p "$HOME/Desktop"
# The printer File > Print prints on (cups-pdf writes PDF files to ~/PDF).
bash "$top/stubs/pdf-printer.sh" || true
exe="$top/LogiGamer/bin/Debug/net48/LogiGamer.exe"
[ -f "$exe" ] || dotnet build "$top/LogiGamer.slnx" >/dev/null
# The driver's setup writes the machine's keys and the user's .Default profile.
if [ ! -f "${MONO_REGISTRY_PATH:-/etc/mono/registry}/LocalMachine/software/logitech/mouseware/currentversion/setup/values.xml" ] ||
   [ ! -d "$HOME/.mono/registry/CurrentUser/software/logitech/mouseware/currentversion/control center/schemes" ]; then
  bash "$top/stubs/mouseware/install.sh"
fi
# The help viewer Mono hands LogiGamer.chm to: xchm when installed, else the stand-in.
export MONO_HELP_VIEWER=${MONO_HELP_VIEWER:-$(command -v xchm || echo help-viewer)}
# Run from the program's folder, as its shortcuts do (the help file is found there).
cd "$(dirname "$exe")"
if [ -z "${DISPLAY:-}" ]; then
  exec xvfb-run -a -s "-screen 0 1024x768x24" mono "$exe" "$@"
fi
exec mono "$exe" "$@"
