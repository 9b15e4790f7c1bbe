#!/bin/bash
# IMAP server for the Mailer tests: Debian's dovecot on 127.0.0.1 with one test user, its own
# config and folders under MAILER_IMAP_DIR (the system dovecot setup is not used or started).
# The tests read MAILER_IMAP_HOST/PORT/USER/PASSWORD with the same defaults as here.
set -e
PORT=${MAILER_IMAP_PORT:-10143}
USER_NAME=${MAILER_IMAP_USER:-mailtest}
PASSWORD=${MAILER_IMAP_PASSWORD:-mailtest}
DIR=${MAILER_IMAP_DIR:-/tmp/mailer-imap}
CONF=$DIR/dovecot.conf

if ! command -v dovecot >/dev/null; then
    SUDO=""; [ "$(id -u)" = 0 ] || SUDO=sudo
    $SUDO apt-get update -qq && DEBIAN_FRONTEND=noninteractive $SUDO apt-get install -y -qq dovecot-imapd >/dev/null
fi

# A server left from an earlier run is stopped and its mail removed.
if [ -f "$CONF" ]; then
    doveadm -c "$CONF" stop 2>/dev/null || true
    sleep 1
fi
rm -rf "$DIR"
mkdir -p "$DIR/run" "$DIR/state" "$DIR/mail"
chmod 755 "$DIR" "$DIR/run"

# Mail is kept under an unprivileged owner: dovecot's own user when run as root.
MAIL_OWNER=$(id -un)
[ "$(id -u)" = 0 ] && MAIL_OWNER=dovecot
chown "$MAIL_OWNER" "$DIR/mail"

echo "$USER_NAME:{PLAIN}$PASSWORD::::::" > "$DIR/users"
cat > "$CONF" <<CONF
protocols = imap
listen = 127.0.0.1
base_dir = $DIR/run
state_dir = $DIR/state
log_path = $DIR/dovecot.log
ssl = no
disable_plaintext_auth = no
auth_mechanisms = plain login
first_valid_uid = 1
mail_location = maildir:$DIR/mail/%u
passdb {
  driver = passwd-file
  args = scheme=PLAIN username_format=%u $DIR/users
}
userdb {
  driver = static
  args = uid=$(id -u $MAIL_OWNER) gid=$(id -g $MAIL_OWNER) home=$DIR/mail/%u
}
service imap-login {
  inet_listener imap {
    address = 127.0.0.1
    port = $PORT
  }
  inet_listener imaps {
    port = 0
  }
}
CONF

dovecot -c "$CONF"
for i in $(seq 1 20); do
    (exec 3<>/dev/tcp/127.0.0.1/$PORT) 2>/dev/null && exit 0
    sleep 0.5
done
echo "dovecot did not start on 127.0.0.1:$PORT" >&2
cat "$DIR/dovecot.log" >&2
exit 1
