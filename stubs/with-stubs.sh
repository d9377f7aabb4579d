#!/usr/bin/env bash
# Runs a command (the program or its tests) beside the stand-ins of stubs/: builds the user32 and
# kernel32 stand-ins, starts the maker's server and the mail server stand-ins, trusts the mail
# server's certificate, sets what points the program at them, and stops them after.
# Without a DISPLAY it runs the command on a new Xvfb display (xvfb-run). Run as root: the mail
# server stand-in listens on port 587.
# Usage: stubs/with-stubs.sh COMMAND [ARGS...]
set -euo pipefail
here=$(cd "$(dirname "$0")" && pwd)
if [ -z "${DISPLAY:-}" ]; then
    exec xvfb-run -a -s "-screen 0 1920x1080x24" "$0" "$@"
fi

cc -shared -fPIC -o "$here/libuser32.so" "$here/user32.c"
cc -shared -fPIC -o "$here/libkernel32.so" "$here/kernel32.c"

export MOUSEHELPER7_MAIL_DIR=${MOUSEHELPER7_MAIL_DIR:-/tmp/mousehelper7-mail}
python3 "$here/maker_server.py" --port 8890 &
maker=$!
python3 "$here/smtp_server.py" --host localhost --port 587 --dir "$MOUSEHELPER7_MAIL_DIR" &
smtp=$!
trap 'kill $maker $smtp 2>/dev/null || true' EXIT
for port in 8890 587; do
    for _ in $(seq 100); do
        (exec 3<>"/dev/tcp/127.0.0.1/$port") 2>/dev/null && break
        sleep 0.1
    done
done
# Twice: when the certificate has changed, Mono's cert-sync writes the new one under the old one's
# file name and then removes that file; the second run adds it back.
for _ in 1 2; do
    cert-sync --quiet --user "$MOUSEHELPER7_MAIL_DIR/cert.pem" >/dev/null
done

export LD_LIBRARY_PATH="$here${LD_LIBRARY_PATH:+:$LD_LIBRARY_PATH}"
export MONO_IOMAP=all
export http_proxy=http://127.0.0.1:8890 no_proxy=localhost,127.0.0.1
export MOUSEHELPER7_SMTP_SERVER=localhost
"$@"
