#!/usr/bin/python3
# Stand-in for the mail server that Forgot_Password sends through: SMTP on localhost:587 (aiosmtpd)
# with STARTTLS (TLS 1.0 allowed, as Mono's SmtpClient offers it), any login accepted, and each
# message written into a folder as a text file: its envelope, subject and decoded body.
# Usage: smtp_server.py CERT KEY MAIL_FOLDER
import email
import email.policy
import os
import ssl
import sys
import threading
import time

from aiosmtpd.controller import Controller
from aiosmtpd.smtp import AuthResult


class SaveToFolder:
    def __init__(self, folder):
        self.folder = folder

    async def handle_DATA(self, server, session, envelope):
        message = email.message_from_bytes(envelope.content, policy=email.policy.default)
        body = message.get_body(("html", "plain"))
        text = "From: %s\nTo: %s\nSubject: %s\n\n%s\n" % (
            envelope.mail_from, ", ".join(envelope.rcpt_tos), message["Subject"],
            body.get_content() if body else "")
        path = os.path.join(self.folder, "%d.txt" % time.time_ns())
        with open(path, "w", encoding="utf-8") as file:
            file.write(text)
        return "250 OK"


def accept_any_login(server, session, envelope, mechanism, auth_data):
    return AuthResult(success=True)


def main(cert, key, folder):
    context = ssl.SSLContext(ssl.PROTOCOL_TLS_SERVER)
    context.minimum_version = ssl.TLSVersion.TLSv1
    context.set_ciphers("DEFAULT:@SECLEVEL=0")
    context.load_cert_chain(cert, key)
    controller = Controller(SaveToFolder(folder), hostname="localhost", port=587, tls_context=context,
                            authenticator=accept_any_login)
    controller.start()
    threading.Event().wait()


if __name__ == "__main__":
    main(*sys.argv[1:4])
