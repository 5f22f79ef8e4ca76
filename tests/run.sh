#!/usr/bin/env bash
# Builds everything and runs the tests on a machine of their own: a fresh HOME (the current
# user's registry), HKEY_LOCAL_MACHINE in a temporary folder, the stand-ins of stubs/ on PATH,
# and an X display from Xvfb.
set -euo pipefail
top=$(cd "$(dirname "$0")/.." && pwd)
dotnet build "$top/LogiGamer.slnx" -v q -nologo
dotnet build "$top/tests/LogiGamer.Tests/LogiGamer.Tests.csproj" -v q -nologo
machine=$(mktemp -d)
trap 'pkill -x EM_EXEC || true; rm -rf "$machine"' EXIT
export HOME=$machine/home MONO_REGISTRY_PATH=$machine/registry LOGIGAMER_STUB_LOG=$machine/stubs.log
export PATH="$top/stubs/commands:$PATH" MONO_IOMAP=all LOGIGAMER_TOP=$top
mkdir -p "$HOME/Desktop"
bash "$top/stubs/pdf-printer.sh"
cd "$top/tests/LogiGamer.Tests"
timeout 1500 xvfb-run -a -s "-screen 0 1024x768x24" dotnet test --no-build -nologo "$@"
