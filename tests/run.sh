#!/usr/bin/env bash
# Builds everything and runs the tests on a machine of their own: a fresh HOME (the current
# user's registry), HKEY_LOCAL_MACHINE in a temporary folder, the stand-ins of stubs/ on PATH,
# the cups-pdf printer, and an X display from Xvfb. Each test class runs in a test process of
# its own: Mono's Windows Forms does not stay usable in one process through all of them.
set -uo pipefail
top=$(cd "$(dirname "$0")/.." && pwd)
dotnet build "$top/LogiGamer.slnx" -v q -nologo || exit 1
dotnet build "$top/tests/LogiGamer.Tests/LogiGamer.Tests.csproj" -v q -nologo || exit 1
machine=$(mktemp -d)
trap 'pkill -x EM_EXEC; rm -rf "$machine"' EXIT
export HOME=$machine/home MONO_REGISTRY_PATH=$machine/registry LOGIGAMER_STUB_LOG=$machine/stubs.log
export PATH="$top/stubs/commands:$PATH" MONO_IOMAP=all LOGIGAMER_TOP=$top MONO_HELP_VIEWER=help-viewer
mkdir -p "$HOME/Desktop"
bash "$top/stubs/pdf-printer.sh"
cd "$top/tests/LogiGamer.Tests"
passed=0; failed=0; rc=0
# A run in which no test ends for 180 s is stopped, naming the test that was running. Now and
# then the test host under Mono hangs or crashes in native code (seen in runs on a clean clone,
# with no cause found), so a class whose run is aborted or gives no result is run once more;
# a failed test is not.
for class in ${TEST_CLASSES:-$(grep -ho "public class [A-Za-z]*Tests" *.cs | awk "{print \$3}" | sort)}; do
  for try in 1 2; do
    out=$(timeout 600 xvfb-run -a -s "-screen 0 1024x768x24" dotnet test --no-build -nologo \
      --filter "FullyQualifiedName~LogiGamer.Tests.$class." --results-directory "$machine/results" \
      --blame-hang-timeout 180s --blame-hang-dump-type none "$@" 2>&1); code=$?
    echo "$out" | grep -v "^\s*$"
    summary=$(echo "$out" | grep -E "(Passed|Failed)! +- Failed:" | tail -1)
    echo "$out" | grep -q "^Test Run Aborted" && summary=""
    [ -z "$summary" ] || break
    echo "$class: no complete test result (run $try of 2)"
  done
  [ "$code" -eq 0 ] || rc=1
  [ -n "$summary" ] || { rc=1; continue; }
  failed=$((failed + $(echo "$summary" | sed -E 's/.*Failed: +([0-9]+).*/\1/')))
  passed=$((passed + $(echo "$summary" | sed -E 's/.*Passed: +([0-9]+).*/\1/')))
done
echo "$passed passed, $failed failed"
[ "$failed" -eq 0 ] || rc=1
exit $rc
