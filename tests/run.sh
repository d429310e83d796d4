#!/bin/bash
set -e
export HOME=$(mktemp -d)
export SVIEW5_UPDATE_URL=$HOME/v.xml
version() { echo "<s><version>$1</version><beta>$2</beta></s>" > $SVIEW5_UPDATE_URL; }
box() { xdotool key --window $(timeout 20 xdotool search --sync --name "^$1$") Return; }
pictures() { timeout 20 sh -c "until [ \$(ls $HOME/Pictures 2>/dev/null | wc -l) = $1 ]; do sleep 1; done"; }
check() { xdotool mousemove --window $W 118 11 click 1 sleep 1 mousemove --window $W 200 $1 click 1; box "$2"; }
version 5.1.0 5.0.0
mono src/bin/Debug/net48/SView5.exe & trap "kill $!" EXIT
box "New version"
W=$(timeout 20 xdotool search --sync --name "^SView5$")
xdotool mousemove --window $W 50 11 click 1
pictures 1
sleep 1
xdotool key --window $W ctrl+shift+s
pictures 2
version 5.0.0 5.1.0
check 34 "No new version"
check 56 "New version"
rm $SVIEW5_UPDATE_URL
check 34 "Version check failed"
