# Starts and stops the two server stand-ins (stubs/DataApi and stubs/Tally); sourced by start.sh and test.sh.
# Their process ids are kept in stubs/stand-ins.pids, where a test that restarts Tally adds the new one.

start_stand_ins() {
  local root="$1" log="${2:-/dev/null}"
  "$root/stubs/DataApi/bin/Debug/net10.0/DataApi" >>"$log" 2>&1 &
  echo $! > "$root/stubs/stand-ins.pids"
  "$root/stubs/Tally/bin/Debug/net10.0/Tally" >>"$log" 2>&1 &
  echo $! >> "$root/stubs/stand-ins.pids"
  for url in http://127.0.0.1:5080/ http://127.0.0.1:9000/; do
    for _ in $(seq 100); do
      curl -s -o /dev/null "$url" && break
      sleep 0.1
    done
  done
}

stop_stand_ins() {
  local pids="$1/stubs/stand-ins.pids"
  [ -f "$pids" ] && kill $(cat "$pids") 2>/dev/null
  rm -f "$pids"
}
