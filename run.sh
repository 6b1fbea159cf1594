#!/usr/bin/env bash
# bash run.sh test            builds everything and runs the tests under Mono and Xvfb
# bash run.sh start [ARG]     builds and starts the program (ARG: AgB1500A (default), AgB1505A, Ag415x, AgB2900A, AgE5270B or matrix)
set -eu
cd "$(dirname "$0")"
need=()
command -v mono >/dev/null || need+=(mono-devel)
command -v xvfb-run >/dev/null || need+=(xvfb)
command -v xauth >/dev/null || need+=(xauth)
[ -e /usr/lib/libgdiplus.so ] || [ -e /usr/lib/x86_64-linux-gnu/libgdiplus.so.0 ] || need+=(libgdiplus)
[ -d /usr/share/fonts/truetype/liberation ] || need+=(fonts-liberation)
if [ ${#need[@]} -gt 0 ]; then
  apt-get update -qq && DEBIAN_FRONTEND=noninteractive apt-get install -y -qq "${need[@]}" >/dev/null
fi
export MONO_IOMAP=all FONTCONFIG_FILE="$PWD/fonts.conf"
display() { if [ -n "${DISPLAY:-}" ]; then "$@"; else xvfb-run -a -s "-screen 0 1280x1024x24" "$@"; fi; }
case "${1:-test}" in
  test)
    dotnet build tests/PrimitiveTest.Tests.csproj -nologo -v:q -clp:NoSummary
    runner=$(ls ~/.nuget/packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe)
    display timeout 1200 mono "$runner" tests/bin/Debug/net48/PrimitiveTest.Tests.dll -noshadow -parallel none -xml tests/bin/results.xml
    ;;
  start)
    dotnet build src/PrimitiveTest.csproj -nologo -v:q -clp:NoSummary
    shift
    display mono src/bin/Debug/net48/PrimitiveTest.exe "$@"
    ;;
  *) echo "usage: bash run.sh [test | start [ARG]]"; exit 2 ;;
esac
