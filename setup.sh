#!/bin/bash
# Installs what the build, the tests and the start need: Mono with Windows Forms, libgdiplus,
# gcc for the phone's system-call stand-in, Xvfb and matchbox-window-manager for the phone's
# screen and shell, and Mesa's OpenGL ES and EGL for its renderer. The .NET SDK comes with the machine.
set -e
apt-get update
DEBIAN_FRONTEND=noninteractive apt-get install -y mono-devel libmono-system-windows-forms4.0-cil \
    libgdiplus gcc xvfb matchbox-window-manager libgles1 libegl1 libegl-mesa0 libgl1-mesa-dri
