#!/usr/bin/env python3
"""Stand-in for the program maker's servers, the shop server www.shop-vendor.example and the IP
registry ipregistry.example, which can't be reached from here.

It is an HTTP proxy on 127.0.0.1: start the program with http_proxy=http://127.0.0.1:PORT and
every http:// request comes here, whatever host it names.
- ipregistry.example/ip/index.php answers "ip: <the caller's address>".
- index.php?ct=version answers the version given with --version.
- index.php?ct=ad answers two lines: the address of a blank placeholder image that this server
  makes (ct=adimage), and the ad's link encoded as the program keeps it ('?' as '-', '/' as '~').
- index.php?ct=active is the licence check: it always refuses, "0" paid days.
- any other ct (paying, adclick) answers a short page.
Usage: python3 stubs/maker_server.py [--port 8890] [--version 1.0.0.0]
"""
import argparse
import struct
import zlib
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer
from urllib.parse import parse_qs, urlsplit


def blank_png(width, height, grey=0xE0):
    """A plain grey PNG image."""
    def chunk(kind, data):
        return struct.pack(">I", len(data)) + kind + data + struct.pack(">I", zlib.crc32(kind + data))
    rows = b"".join(b"\0" + bytes([grey]) * (width * 3) for _ in range(height))
    header = struct.pack(">IIBBBBB", width, height, 8, 2, 0, 0, 0)
    return b"\x89PNG\r\n\x1a\n" + chunk(b"IHDR", header) + chunk(b"IDAT", zlib.compress(rows)) + chunk(b"IEND", b"")


class Handler(BaseHTTPRequestHandler):
    def do_GET(self):
        url = urlsplit(self.path)
        host = url.hostname or self.headers.get("Host", "").split(":")[0]
        query = parse_qs(url.query)
        ct = query.get("ct", [""])[0]
        if host == "ipregistry.example" and url.path == "/ip/index.php":
            self.answer(f"ip: {self.client_address[0]}")
        elif host != "www.shop-vendor.example" or url.path != "/index.php":
            self.send_error(404)
        elif ct == "version":
            self.answer(self.server.version)
        elif ct == "ad":
            self.answer("http://www.shop-vendor.example/index.php?ct=adimage\nwww.shop-vendor.example~index.php-ct=adclick")
        elif ct == "adimage":
            self.answer(blank_png(180, 120), "image/png")
        elif ct == "active":
            self.answer("0\nrefused: no licence for this device")
        else:
            self.answer(f"<html><body>shop stand-in: {ct}</body></html>", "text/html")

    def answer(self, body, kind="text/plain"):
        data = body.encode() if isinstance(body, str) else body
        self.send_response(200)
        self.send_header("Content-Type", kind)
        self.send_header("Content-Length", str(len(data)))
        self.end_headers()
        self.wfile.write(data)


def main():
    parser = argparse.ArgumentParser()
    parser.add_argument("--port", type=int, default=8890)
    parser.add_argument("--version", default="1.0.0.0")
    args = parser.parse_args()
    server = ThreadingHTTPServer(("127.0.0.1", args.port), Handler)
    server.version = args.version
    print(f"maker server stand-in on http://127.0.0.1:{args.port}", flush=True)
    server.serve_forever()


if __name__ == "__main__":
    main()
