#!/bin/bash
# Sets up the machine, builds everything and runs the tests under Mono on the phone's screen, from
# the tests' output folder (where NightStand.exe keeps settings.xml), as the start command does.
set -e
root=$(cd "$(dirname "$0")" && pwd)
"$root/setup.sh"
dotnet build "$root/NightStand.sln"
packages=$(dotnet nuget locals global-packages -l | sed 's/^global-packages: //')
cd "$root/tests/NightStand.Tests/bin/Debug/net48"
set +e
MONO_IOMAP=all "$root/screen.sh" mono "${packages}xunit.runner.console/2.9.3/tools/net48/xunit.console.exe" \
    NightStand.Tests.dll -noshadow -parallel none | tee test-output.txt
status=${PIPESTATUS[0]}
# The closing count line in the plain form: passed is the total less failed and skipped.
grep -o "Total: [0-9]*, Errors: [0-9]*, Failed: [0-9]*, Skipped: [0-9]*" test-output.txt |
    awk -F'[:,] *' '{ print "tests: " $2 - $4 - $6 - $8 " passed, " $4 + $6 " failed, " $8 " skipped" }'
exit $status
