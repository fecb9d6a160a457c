#!/usr/bin/env bash
# Stand-in for the serial device: socat joins /dev/ttyUSB0 (the program's end) to a second
# pty whose path is exported as DEVICE (the device's end), then runs the given command with the
# ptyserial shim preloaded so Mono can open the pty. socat is stopped when the command ends.
set -e
here="$(cd "$(dirname "$0")" && pwd)"
mkdir -p "$here/build"
gcc -shared -fPIC -O2 -o "$here/build/ptyserial.so" "$here/ptyserial.c" -ldl
export DEVICE="$here/build/device"
rm -f "$DEVICE" /dev/ttyUSB0
socat pty,raw,echo=0,link=/dev/ttyUSB0 pty,raw,echo=0,link="$DEVICE" &
socat_pid=$!
trap 'kill $socat_pid 2>/dev/null; rm -f /dev/ttyUSB0' EXIT
for i in $(seq 50); do [ -e /dev/ttyUSB0 ] && [ -e "$DEVICE" ] && break; sleep 0.1; done
# The device's end is held open, so socat stays up while the program opens and closes its end.
exec 3<>"$DEVICE"
set +e
LD_PRELOAD="$here/build/ptyserial.so" "$@"
