#!/usr/bin/env python3
"""Stand-in for the mail server that the device activation window sends its check code through
(smtp.naver.com:587), which can't be reached from here.

It speaks what DeviceManaging.directsmtp sends: greeting, EHLO, STARTTLS, then TLS with a
certificate that it makes for --host (once, and keeps in the mail folder), EHLO, AUTH LOGIN,
MAIL FROM, RCPT TO, DATA up to the line ".", QUIT. Lines may end with "\r\n" or "\n", and a UTF-8 byte-order mark before the first
command is dropped. Each message is stored as a .eml file in the folder that it prints.
Usage: python3 stubs/smtp_server.py [--host localhost] [--port 587] [--dir /tmp/mousehelper7-mail]
The certificate is printed too; Mono trusts it after `cert-sync --user <certificate>`.
"""
import argparse
import os
import socketserver
import ssl
import subprocess
import threading


class Handler(socketserver.BaseRequestHandler):
    def handle(self):
        self.conn = self.request
        self.buffer = b""
        self.send(f"220 {self.server.host} ESMTP stand-in")
        while True:
            line = self.readline()
            if line is None:
                return
            command = line.split(" ")[0].upper()
            if command in ("EHLO", "HELO"):
                self.send(f"250-{self.server.host}\r\n250-8BITMIME\r\n250-STARTTLS\r\n250 AUTH LOGIN")
            elif command == "STARTTLS":
                self.send("220 ready to start TLS")
                self.conn = self.server.tls.wrap_socket(self.conn, server_side=True)
            elif command == "AUTH":
                self.send("334 VXNlcm5hbWU6")
                self.readline()
                self.send("334 UGFzc3dvcmQ6")
                self.readline()
                self.send("235 authenticated")
            elif command in ("MAIL", "RCPT", "RSET", "NOOP"):
                self.send("250 ok")
            elif command == "DATA":
                self.send("354 end data with <CR><LF>.<CR><LF>")
                self.send(f"250 queued as {self.store()}")
            elif command == "QUIT":
                self.send("221 bye")
                return
            else:
                self.send("502 command not implemented")

    def readline(self):
        while b"\n" not in self.buffer:
            data = self.conn.recv(4096)
            if not data:
                return None
            self.buffer += data
        line, self.buffer = self.buffer.split(b"\n", 1)
        return line.rstrip(b"\r").decode("utf-8", "replace").lstrip("\ufeff")

    def send(self, text):
        self.conn.sendall(text.encode() + b"\r\n")

    def store(self):
        lines = []
        while True:
            line = self.readline()
            if line is None or line == ".":
                break
            lines.append(line[1:] if line.startswith("..") else line)
        with self.server.lock:
            self.server.count += 1
            path = os.path.join(self.server.folder, f"message{self.server.count:04d}.eml")
        with open(path, "w") as f:
            f.write("\r\n".join(lines) + "\r\n")
        print(f"stored {path}", flush=True)
        return os.path.basename(path)


def main():
    parser = argparse.ArgumentParser()
    parser.add_argument("--host", default="localhost")
    parser.add_argument("--port", type=int, default=587)
    parser.add_argument("--dir", default="/tmp/mousehelper7-mail")
    args = parser.parse_args()
    os.makedirs(args.dir, exist_ok=True)
    cert, key = os.path.join(args.dir, "cert.pem"), os.path.join(args.dir, "key.pem")
    if not os.path.exists(cert):
        subprocess.run(["openssl", "req", "-x509", "-newkey", "rsa:2048", "-nodes", "-days", "3650",
                        "-keyout", key, "-out", cert, "-subj", f"/CN={args.host}",
                        "-addext", f"subjectAltName=DNS:{args.host}",
                        "-addext", "basicConstraints=critical,CA:TRUE"], check=True, capture_output=True)
    socketserver.ThreadingTCPServer.allow_reuse_address = True
    server = socketserver.ThreadingTCPServer(("127.0.0.1", args.port), Handler)
    server.daemon_threads = True
    server.host, server.folder, server.count = args.host, args.dir, len([n for n in os.listdir(args.dir) if n.endswith(".eml")])
    server.lock = threading.Lock()
    server.tls = ssl.SSLContext(ssl.PROTOCOL_TLS_SERVER)
    server.tls.load_cert_chain(cert, key)
    print(f"smtp stand-in on 127.0.0.1:{args.port} for {args.host}", flush=True)
    print(f"mail folder: {args.dir}", flush=True)
    print(f"certificate: {cert}", flush=True)
    server.serve_forever()


if __name__ == "__main__":
    main()
