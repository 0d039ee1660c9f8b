# Starts and stops the two server stand-ins (stubs/DataApi and stubs/Tally); sourced by start.sh and test.sh.
STAND_IN_PIDS=""

start_stand_ins() {
  local root="$1" log="${2:-/dev/null}"
  "$root/stubs/DataApi/bin/Debug/net10.0/DataApi" >>"$log" 2>&1 &
  STAND_IN_PIDS="$STAND_IN_PIDS $!"
  "$root/stubs/Tally/bin/Debug/net10.0/Tally" >>"$log" 2>&1 &
  STAND_IN_PIDS="$STAND_IN_PIDS $!"
  for url in http://127.0.0.1:5080/ http://127.0.0.1:9000/; do
    for _ in $(seq 100); do
      curl -s -o /dev/null "$url" && break
      sleep 0.1
    done
  done
}

stop_stand_ins() {
  [ -n "$STAND_IN_PIDS" ] && kill $STAND_IN_PIDS 2>/dev/null
  wait $STAND_IN_PIDS 2>/dev/null
  STAND_IN_PIDS=""
}
