#!/usr/bin/env bash
# Installs what this machine lacks, builds everything and runs all tests under Mono and Xvfb,
# inside the computer's network namespace, so the discovery broadcast never leaves this machine.
source "$(dirname "$0")/setup.sh"
install_missing
dotnet build "$ROOT/tests/Tests.csproj" -c Release
make_ns
trap cleanup_ns EXIT
PACKAGES=$(dotnet nuget locals global-packages --list | sed 's/^global-packages: //')
RESULTS=$(mktemp)
export WFQ_ROOT=$ROOT WFQ_PRINTER_NS=$PRINTER_NS WFQ_PRINTER_IP=$PRINTER_IP
status=0
ip netns exec "$PC_NS" xvfb-run -a -s "-screen 0 1280x1024x24" \
  mono "$PACKAGES/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe" \
  "$ROOT/tests/bin/Release/net48/Tests.dll" -parallel none -xml "$RESULTS" </dev/null || status=$?
# The closing line in the plain form: N passed, N failed.
grep -o '<assembly [^>]*>' "$RESULTS" | sed -E 's/.* passed="([0-9]+)" failed="([0-9]+)".*/\1 passed, \2 failed/'
rm -f "$RESULTS"
exit $status
