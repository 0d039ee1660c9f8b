#!/usr/bin/env bash
# Builds everything and runs the tests under Mono and Xvfb, with both stand-ins running.
set -eu
root=$(cd "$(dirname "$0")" && pwd)
dotnet build "$root/TallyZalroRen.sln" -nologo -v q
. "$root/stubs/stand-ins.sh"
trap "stop_stand_ins \"$root\"" EXIT
start_stand_ins "$root"
cd "$root/tests/TallyZalroRen.Tests/bin/Debug/net48"
export MONO_IOMAP=all
xvfb-run -a -s "-screen 0 1920x1080x24" mono ~/.nuget/packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe TallyZalroRen.Tests.dll
