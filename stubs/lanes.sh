#!/usr/bin/env bash
# Stand-in lanes for FastCmd: starts some lane stand-ins (lane.py), each its own host on the
# network 10.77.0.0/24, in the network namespace "fastcmd-lanes" joined to this machine by a veth
# pair, so they listen on port 30303 beside the program. Needs root and iproute2.
#   lanes.sh up     brings them up and prints the discovery address to use
#   lanes.sh down   stops them and removes the namespace
set -euo pipefail
here=$(cd "$(dirname "$0")" && pwd)
ns=fastcmd-lanes
pids=/tmp/fastcmd-lanes.pids

# IP, name, MAC, product code: two GG300 and an IG300 (they can form interlanes) and a Door
# Detective (it can't).
lanes=(
  "10.77.0.11 Lane-1 00:04:A3:77:00:11 15"
  "10.77.0.12 Lane-2 00:04:A3:77:00:12 15"
  "10.77.0.13 Lane-3 00:04:A3:77:00:13 16"
  "10.77.0.14 Door-1 00:04:A3:77:00:14 C0"
)

case "${1:-}" in
  up)
    ip netns add $ns
    ip link add fc-host type veth peer name fc-lanes
    ip link set fc-lanes netns $ns
    ip addr add 10.77.0.1/24 broadcast 10.77.0.255 dev fc-host
    ip link set fc-host up
    ip netns exec $ns ip link set lo up
    for lane in "${lanes[@]}"; do
      ip netns exec $ns ip addr add "${lane%% *}/24" broadcast 10.77.0.255 dev fc-lanes
    done
    ip netns exec $ns ip link set fc-lanes up
    : > $pids
    for lane in "${lanes[@]}"; do
      # shellcheck disable=SC2086
      ip netns exec $ns python3 "$here/lane.py" $lane >> /tmp/fastcmd-lanes.log 2>&1 &
      echo $! >> $pids
    done
    sleep 1
    echo "SOLDALIX_DISCOVERY_ADDRESS=10.77.0.255"
    ;;
  down)
    [ -f $pids ] && xargs -r kill < $pids 2>/dev/null || true
    rm -f $pids
    ip link del fc-host 2>/dev/null || true
    ip netns del $ns 2>/dev/null || true
    ;;
  *)
    echo "usage: $0 up|down" >&2
    exit 2
    ;;
esac
