#!/bin/sh
# Starts TalbeRel on this machine: builds it, starts Xvfb (unless DISPLAY is set) and the stand-ins
# of stubs/ (mail sink, course web server, ftp.exe on PATH, a PDF printer), then runs the program under Mono.
# The stand-ins stop when the program ends.
set -e
top=$(cd "$(dirname "$0")" && pwd)
dotnet build "$top/src" -nologo -v q
if [ -z "$DISPLAY" ]; then
    export DISPLAY=:99
    Xvfb :99 -screen 0 1280x1024x24 >/dev/null 2>&1 &
    sleep 1
fi
"$top/stubs/printer/setup.sh" || echo "No PDF printer: Reminder > Print needs one." >&2
setsid python3 "$top/stubs/smtp-sink/smtp_sink.py" &
sink=$!
setsid "$top/stubs/webserver/serve.sh" &
web=$!
trap 'kill -- -$sink -$web 2>/dev/null' EXIT INT TERM HUP
cd "$top/src/bin/Debug/net48"
PATH="$top/stubs/ftp:$PATH" MONO_IOMAP=all mono TalbeRel.exe
