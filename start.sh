#!/usr/bin/env bash
# Builds what is missing, starts the two stand-ins, runs the program under Mono and stops the
# stand-ins when it exits. Uses $DISPLAY, or xvfb-run when there is none.
set -eu
root=$(cd "$(dirname "$0")" && pwd)
app="$root/src/bin/Debug/net48"
if [ ! -f "$app/TallyZalroRen.exe" ] || [ ! -f "$root/stubs/DataApi/bin/Debug/net10.0/DataApi" ] || [ ! -f "$root/stubs/Tally/bin/Debug/net10.0/Tally" ]; then
  dotnet build "$root/TallyZalroRen.sln" -nologo -v q
fi
. "$root/stubs/stand-ins.sh"
trap "stop_stand_ins \"$root\"" EXIT
start_stand_ins "$root" "$root/stand-ins.log"
cd "$app"
export MONO_IOMAP=all
if [ -n "${DISPLAY:-}" ]; then
  mono TallyZalroRen.exe
else
  xvfb-run -a -s "-screen 0 1920x1080x24" mono TallyZalroRen.exe
fi
