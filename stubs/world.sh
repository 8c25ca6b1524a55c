#!/usr/bin/env bash
# The world ServerChecker runs in here, with the hosts it talks to as stand-ins (see README):
# a network namespace "serverchecker" where 203.0.113.10/.20/.30 are local addresses and
# updates.example is 127.0.0.1; inside it Xvfb with openbox and a tray, LCDMon, the Enemy Territory server stand-ins
# (127.0.0.1:27960 and the four clan servers) and the update server. Needs root.
#   stubs/world.sh start [et://HOST:PORT/84]   build, then start ServerChecker from an ET folder
#   stubs/world.sh test                         build, then run all tests
#   stubs/world.sh COMMAND...                   run COMMAND in that world
set -euo pipefail
root=$(cd "$(dirname "$0")/.." && pwd)
ns=serverchecker
world=${SC_WORLD:-/tmp/serverchecker-world}
bin=$root/src/bin/Debug/net48

ip netns list | grep -qw "$ns" || ip netns add "$ns"
ip -n "$ns" link set lo up
for a in 203.0.113.10 203.0.113.20 203.0.113.30; do
  ip -n "$ns" addr show dev lo | grep "inet $a/" >/dev/null || ip -n "$ns" addr add "$a/32" dev lo
done
mkdir -p "/etc/netns/$ns" "$world"
printf '127.0.0.1 localhost updates.example\n' > "/etc/netns/$ns/hosts"

case "${1:-}" in
  start) dotnet build "$root/src" -v q -nologo ;;
  test) dotnet build "$root/tests" -v q -nologo ;;
esac

pids=()
cleanup() { kill "${pids[@]}" 2>/dev/null || true; }
trap cleanup EXIT
trap 'exit 1' INT TERM
inns="ip netns exec $ns"
cp "$root/stubs/etserver/status.txt" "$world/status.txt"
cp "$root/stubs/etserver/status.txt" "$world/clan.txt"
$inns python3 "$root/stubs/etserver/etserver.py" "$world/status.txt" 127.0.0.1:27960 & pids+=($!)
$inns python3 "$root/stubs/etserver/etserver.py" "$world/clan.txt" \
  203.0.113.10:27960 203.0.113.10:27970 203.0.113.20:27960 203.0.113.30:27980 & pids+=($!)
$inns python3 -m http.server 80 --bind 127.0.0.1 -d "$root/stubs/updates" >"$world/http.log" 2>&1 & pids+=($!)
$inns "$bin/LCDMon" & pids+=($!)
display=${SC_DISPLAY:-:99}
$inns Xvfb "$display" -screen 0 1024x768x24 -nolisten tcp >"$world/xvfb.log" 2>&1 & pids+=($!)
for i in $(seq 50); do [ -e "/tmp/.X11-unix/X${display#:}" ] && break; sleep 0.2; done
export DISPLAY=$display SC_STATUS=$world/status.txt
$inns openbox >"$world/openbox.log" 2>&1 & pids+=($!)
$inns trayer --edge bottom --align right --widthtype pixel --width 120 >"$world/trayer.log" 2>&1 & pids+=($!)

case "${1:-}" in
  start)
    shift
    et=${SC_ETDIR:-$root/etfolder}
    mkdir -p "$et"
    cp -r "$bin/." "$et/"
    [ -f "$et/ET.exe" ] || cp "$root/stubs/ET/ET.exe" "$et/"
    cd "$et"
    set -- mono ServerChecker.exe "$@" ;;
  test)
    set -- dotnet test "$root/tests" --no-build ;;
esac
# in the background, so that a signal to this script ends the services and the command at once
$inns "$@" & pids+=($!)
wait $!
