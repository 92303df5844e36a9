#!/usr/bin/python3
"""Stand-in for the servers of other parties: the bank's SFTP server and the SMTP servers.

Run with Debian's python3 (python3-asyncssh, python3-aiosmtpd):  /usr/bin/python3 stubs/servers.py FOLDER
- SFTP on 127.0.0.1:20022, serving FOLDER/sftp (which holds /SFTP_USERNAME/Dropoff): password login
  SFTP_USERNAME / SFTP_PASSWORD, or public-key login for the keys in FOLDER/authorized_keys.
- SMTP on 127.0.0.1:587: STARTTLS offered, not required (FOLDER/cert.pem, self-signed for localhost),
  AUTH checked against the Development login, each message stored whole in the maildir FOLDER/maildir
  with X-TLS and X-Login headers telling how it came.
Made when missing: the host key, the certificate (its subject new each time, so that Mono's trust
store never holds two of one name), and a client key FOLDER/client_key (PEM RSA) listed in
authorized_keys. Mono trusts the certificate after `cert-sync --user FOLDER/cert.pem`.
"""
import asyncio, os, ssl, subprocess, sys, time

import asyncssh
from aiosmtpd.handlers import Mailbox
from aiosmtpd.smtp import SMTP, AuthResult

FOLDER = os.path.abspath(sys.argv[1])
SFTP_LOGIN = ("SFTP_USERNAME", "SFTP_PASSWORD")
SMTP_LOGIN = (b"dev.sender@mail.example", b"<smtp-app-password>")


def path(name):
    return os.path.join(FOLDER, name)


def provision():
    os.makedirs(path("sftp/SFTP_USERNAME/Dropoff"), exist_ok=True)
    if not os.path.exists(path("host_key")):
        asyncssh.generate_private_key("ssh-rsa").write_private_key(path("host_key"))
    if not os.path.exists(path("client_key")):
        key = asyncssh.generate_private_key("ssh-rsa")
        key.write_private_key(path("client_key"), "pkcs1-pem")
        key.append_public_key(path("authorized_keys"))
    if not os.path.exists(path("cert.pem")):
        subprocess.run(["openssl", "req", "-x509", "-newkey", "rsa:2048", "-nodes", "-days", "365",
                        "-subj", "/O=stand-in %d/CN=localhost" % time.time(), "-addext", "subjectAltName=DNS:localhost",
                        "-keyout", path("key.pem"), "-out", path("cert.pem")], check=True, capture_output=True)


class SftpLogin(asyncssh.SSHServer):
    def connection_made(self, conn):
        self.conn = conn

    def begin_auth(self, username):
        # Read at each login, so that keys added to the file count at once.
        self.conn.set_authorized_keys(path("authorized_keys"))
        return True

    def password_auth_supported(self):
        return True

    def validate_password(self, username, password):
        return (username, password) == SFTP_LOGIN


def smtp_login(server, session, envelope, mechanism, auth_data):
    ok = (auth_data.login, auth_data.password) == SMTP_LOGIN
    return AuthResult(success=ok, auth_data=auth_data.login.decode() if ok else None)


class Maildir(Mailbox):
    """Stores each message whole, noting whether it came over TLS and with which login."""
    def prepare_message(self, session, envelope):
        message = super().prepare_message(session, envelope)
        message["X-TLS"] = "yes" if session.ssl else "no"
        message["X-Login"] = session.auth_data or ""
        return message


async def main():
    provision()
    await asyncssh.create_server(SftpLogin, "127.0.0.1", 20022, server_host_keys=[path("host_key")],
                                 sftp_factory=lambda chan: asyncssh.SFTPServer(chan, chroot=path("sftp")))
    tls = ssl.create_default_context(ssl.Purpose.CLIENT_AUTH)
    tls.set_ciphers("DEFAULT@SECLEVEL=0")  # Mono's TLS client completes the handshake only at this level
    tls.load_cert_chain(path("cert.pem"), path("key.pem"))
    mailbox = Maildir(path("maildir"))
    await asyncio.get_running_loop().create_server(
        lambda: SMTP(mailbox, hostname="localhost", tls_context=tls, authenticator=smtp_login),
        "127.0.0.1", 587)
    print("SFTP on 127.0.0.1:20022, SMTP on 127.0.0.1:587, files in " + FOLDER, flush=True)
    await asyncio.Event().wait()


asyncio.run(main())
