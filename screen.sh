#!/bin/bash
# Runs its arguments on the phone's screen. With no DISPLAY set, that is a new Xvfb screen of
# 240x320x24 with matchbox-window-manager keeping one program full-screen, both ended when the
# command exits; with a DISPLAY, the command runs there as it is.
if [ -z "$DISPLAY" ]; then
    n=42
    while [ -e /tmp/.X11-unix/X$n ] || [ -e /tmp/.X$n-lock ]; do n=$((n + 1)); done
    export DISPLAY=:$n
    Xvfb $DISPLAY -screen 0 240x320x24 -nolisten tcp >/dev/null 2>&1 &
    xvfb=$!
    while [ ! -e /tmp/.X11-unix/X$n ]; do sleep 0.1; done
    matchbox-window-manager -use_titlebar no >/dev/null 2>&1 &
    wm=$!
    trap 'kill $wm; wait $wm; kill $xvfb; wait $xvfb' EXIT
fi
"$@"
