#!/usr/bin/env python3
"""Stand-in for the mail server the program reports to (Utilities.defaultReportSMTP).

A tiny SMTP server on 127.0.0.1 that accepts every message and keeps each one as a file
(NNNN.eml, the message as sent) in a folder. Nothing is relayed.

Usage: python3 smtp_sink.py [folder] [port]
folder defaults to $TALBEREL_MAIL_DIR or /tmp/talberel-mail, port to 2525 (App.config smtpPort).
"""
import itertools
import os
import socketserver
import sys

folder = sys.argv[1] if len(sys.argv) > 1 else os.environ.get("TALBEREL_MAIL_DIR", "/tmp/talberel-mail")
port = int(sys.argv[2]) if len(sys.argv) > 2 else 2525
counter = itertools.count(1)


def new_file():
    """The next free NNNN.eml of the folder, created exclusively."""
    os.makedirs(folder, exist_ok=True)
    while True:
        try:
            return open(os.path.join(folder, "%04d.eml" % next(counter)), "xb")
        except FileExistsError:
            pass


class Session(socketserver.StreamRequestHandler):
    def reply(self, text):
        self.wfile.write((text + "\r\n").encode())

    def handle(self):
        self.reply("220 smtp-sink ready")
        for line in self.rfile:
            verb = line.decode("latin-1").strip()[:4].upper()
            if verb in ("HELO", "EHLO", "MAIL", "RCPT", "RSET", "NOOP"):
                self.reply("250 OK")
            elif verb == "DATA":
                self.reply("354 End data with <CR><LF>.<CR><LF>")
                lines = []
                for data in self.rfile:
                    if data.rstrip(b"\r\n") == b".":
                        break
                    lines.append(data[1:] if data.startswith(b"..") else data)
                with new_file() as f:
                    f.write(b"".join(lines))
                self.reply("250 OK kept")
            elif verb == "QUIT":
                self.reply("221 Bye")
                return
            else:
                self.reply("502 Command not implemented")


class Server(socketserver.ThreadingTCPServer):
    allow_reuse_address = True
    daemon_threads = True


if __name__ == "__main__":
    with Server(("127.0.0.1", port), Session) as server:
        print("smtp-sink on 127.0.0.1:%d keeping mail in %s" % (port, folder), flush=True)
        server.serve_forever()
