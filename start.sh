#!/bin/bash
# Starts NightStand from its output folder, as the phone does; arguments are passed on (the phone's
# alarm notification starts it with the sound's name).
root=$(cd "$(dirname "$0")" && pwd)
cd "$root/src/NightStand/bin/Debug/net48" || exit 1
MONO_IOMAP=all "$root/screen.sh" mono NightStand.exe "$@"
