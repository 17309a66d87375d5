#!/usr/bin/env bash
# Starts TorreDex under Mono from its build output folder, optionally opening a file:
#   ./start.sh [file.PPX|file.PPM|file.SWT]
# The exe config, recentFiles.txt and img.png live in that folder. Without a DISPLAY it runs
# under Xvfb.
set -euo pipefail
here="$(cd "$(dirname "$0")" && pwd)"
out="$here/src/bin/Debug/net48"
[ -f "$out/TorreDex.exe" ] || dotnet build "$here/src/TorreDex.csproj"
args=()
if [ $# -gt 0 ]; then args=("$(realpath "$1")"); fi
cd "$out"
export MONO_IOMAP=all
export TEMP="${TEMP:-/tmp}"
if [ -z "${DISPLAY:-}" ]; then
    exec xvfb-run -a -s "-screen 0 1600x1000x24" mono TorreDex.exe "${args[@]}"
fi
exec mono TorreDex.exe "${args[@]}"
