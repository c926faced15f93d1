#!/usr/bin/env bash
# Starts WinFormQueu as a user would, with its stand-ins: the printer in its own network
# namespace, the account server on 127.0.0.1 in the computer's, and the program beside it,
# under Xvfb when there is no DISPLAY. What the printer receives goes to printer-received.bin.
source "$(dirname "$0")/setup.sh"
install_missing fonts-noto-cjk fonts-noto-ui-core
dotnet build "$ROOT/src/WinFormQueu.csproj" -c Release
make_ns
trap 'kill $(jobs -p) 2>/dev/null; cleanup_ns' EXIT
ip netns exec "$PRINTER_NS" python3 "$ROOT/stubs/printer.py" --ip "$PRINTER_IP" --out "$ROOT/printer-received.bin" &
ip netns exec "$PC_NS" python3 "$ROOT/stubs/account_server.py" --port 8800 &
BIN=$ROOT/src/bin/Release/net48
# The account server's address is an application setting: point it at the stand-in.
sed -i 's|<value>https://www.queue-portal.example/</value>|<value>http://127.0.0.1:8800/</value>|' "$BIN/WinFormQueu.exe.config"
X=
[ -n "$DISPLAY" ] || X="xvfb-run -a"
cd "$BIN"
ip netns exec "$PC_NS" $X mono WinFormQueu.exe </dev/null
