# Sourced by test.sh and run.sh: installs what this machine lacks (Debian packages), and makes
# the two network namespaces the discovery broadcast stays in: the computer's and the printer's,
# joined by a veth pair in one /24.
set -e
ROOT=$(cd "$(dirname "${BASH_SOURCE[0]}")" && pwd)
PC_NS=wfq-pc
PRINTER_NS=wfq-printer
PC_IP=10.77.0.1
PRINTER_IP=10.77.0.2

install_missing() {
  local need=()
  for package in mono-complete xvfb xauth iproute2 "$@"; do
    dpkg -s "$package" >/dev/null 2>&1 || need+=("$package")
  done
  command -v python3 >/dev/null || need+=(python3)
  if [ ${#need[@]} -gt 0 ]; then
    apt-get update
    DEBIAN_FRONTEND=noninteractive apt-get install -y --no-install-recommends "${need[@]}"
  fi
}

# Makes the namespaces unless both are there already; cleanup_ns removes only what this run made.
made_ns=
make_ns() {
  local have
  have=$(ip netns list | grep -cE "^($PC_NS|$PRINTER_NS)( |$)" || true)
  [ "$have" = 2 ] && return 0
  [ "$have" = 0 ] || { echo "only one of $PC_NS and $PRINTER_NS exists; remove it first" >&2; return 1; }
  ip netns add "$PC_NS"
  ip netns add "$PRINTER_NS"
  made_ns=1
  ip link add wfq-pc0 type veth peer name wfq-pr0
  ip link set wfq-pc0 netns "$PC_NS"
  ip link set wfq-pr0 netns "$PRINTER_NS"
  ip -n "$PC_NS" addr add "$PC_IP/24" dev wfq-pc0
  ip -n "$PRINTER_NS" addr add "$PRINTER_IP/24" dev wfq-pr0
  for ns in "$PC_NS" "$PRINTER_NS"; do ip -n "$ns" link set lo up; done
  ip -n "$PC_NS" link set wfq-pc0 up
  ip -n "$PRINTER_NS" link set wfq-pr0 up
  # The probe goes to 255.255.255.255, which needs a route out of the veth.
  ip -n "$PC_NS" route add default dev wfq-pc0
}

cleanup_ns() {
  if [ -n "$made_ns" ]; then
    ip netns del "$PC_NS"
    ip netns del "$PRINTER_NS"
  fi
}
