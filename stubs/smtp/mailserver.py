#!/usr/bin/python3
# Stands in for the user's mail provider: a small SMTP server on this machine, on
# 127.0.0.1:587 with STARTTLS and a login that it accepts whatever the name and password, which
# keeps each mail it is given as a file in a maildir (MAILDIR/new/). Debian's python3-aiosmtpd
# does the work. Point a mail domain at it in EmailSettings.xml
# (<smtpname>gmail.com</smtpname><smtpserver>localhost</smtpserver>).
#
# Usage (as root, the first time: it makes a certificate for localhost and adds it to the
# machine's trusted ones, which Mono follows):
#   /usr/bin/python3 stubs/smtp/mailserver.py MAILDIR [--port 587] [--password PW]
# With --password, only that password is accepted, to try a wrong one. It runs until stopped
# (Ctrl+C or SIGTERM).
import argparse
import os
import shutil
import signal
import ssl
import subprocess
import threading

from aiosmtpd.controller import Controller
from aiosmtpd.handlers import Mailbox
from aiosmtpd.smtp import SMTP, AuthResult

CERT = "/usr/local/share/ca-certificates/urlchecker-smtp-localhost.crt"
KEY = "/etc/ssl/private/urlchecker-smtp-localhost.key"


def make_certificate():
    """Makes the localhost certificate once and has the machine (and so Mono) trust it."""
    if os.path.exists(CERT) and os.path.exists(KEY):
        return
    os.makedirs(os.path.dirname(KEY), exist_ok=True)
    subprocess.run(["openssl", "req", "-x509", "-newkey", "rsa:2048", "-nodes", "-days", "3650",
                    "-subj", "/CN=localhost", "-addext", "subjectAltName=DNS:localhost,IP:127.0.0.1",
                    "-keyout", KEY, "-out", CERT], check=True, stdout=subprocess.DEVNULL, stderr=subprocess.DEVNULL)
    subprocess.run(["update-ca-certificates"], check=True, stdout=subprocess.DEVNULL, stderr=subprocess.DEVNULL)
    if shutil.which("cert-sync"):
        subprocess.run(["cert-sync", "--quiet", "/etc/ssl/certs/ca-certificates.crt"], stdout=subprocess.DEVNULL, stderr=subprocess.DEVNULL)


def main():
    parser = argparse.ArgumentParser()
    parser.add_argument("maildir")
    parser.add_argument("--port", type=int, default=587)
    parser.add_argument("--password")
    args = parser.parse_args()

    def accept_login(server, session, envelope, mechanism, auth_data):
        # The provider's sign-in is not rebuilt: any name is accepted, and any password unless
        # one was named.
        password = getattr(auth_data, "password", b"")
        if isinstance(password, bytes):
            password = password.decode("utf-8", "replace")
        return AuthResult(success=args.password is None or password == args.password, handled=False)

    # Mono's SmtpClient sends an HTML body as it is, one long line (the program's alert mail
    # has one past RFC 5321's 1000 octets); like a provider, take it.
    SMTP.line_length_limit = 1 << 20
    make_certificate()
    context = ssl.create_default_context(ssl.Purpose.CLIENT_AUTH)
    context.load_cert_chain(CERT, KEY)
    # Mono's TLS offers only old signature algorithms.
    context.set_ciphers("DEFAULT:@SECLEVEL=0")
    controller = Controller(Mailbox(args.maildir), hostname="127.0.0.1", port=args.port,
                            tls_context=context, require_starttls=True,
                            authenticator=accept_login, auth_require_tls=True)
    controller.start()
    print("listening on 127.0.0.1:%d, mail kept in %s" % (args.port, args.maildir), flush=True)
    stop = threading.Event()
    signal.signal(signal.SIGTERM, lambda *args: stop.set())
    signal.signal(signal.SIGINT, lambda *args: stop.set())
    stop.wait()
    controller.stop()


if __name__ == "__main__":
    main()
