#!/usr/bin/env python3
"""Stand-in for the web servers the program asks for versions (the program's version page and
the shared plugin version page). It is an HTTP proxy on 127.0.0.1 that answers every request
with the file at <folder>/<host>/<path>, or 404. Point the program at it with its proxy setting
or, under Mono, with http_proxy=http://127.0.0.1:<port>.

    python3 stubs/update_server.py [port] [folder]     (defaults: 8631, stubs/updates)
"""
import os
import sys
from http.server import BaseHTTPRequestHandler, HTTPServer
from urllib.parse import urlsplit

PORT = int(sys.argv[1]) if len(sys.argv) > 1 else 8631
ROOT = os.path.abspath(sys.argv[2] if len(sys.argv) > 2 else os.path.join(os.path.dirname(__file__), "updates"))


class Handler(BaseHTTPRequestHandler):
    def do_GET(self):
        # A proxy request names the whole address; a direct one names the host in its header.
        url = urlsplit(self.path if "://" in self.path else "http://" + self.headers.get("Host", "") + self.path)
        path = os.path.normpath(os.path.join(ROOT, url.hostname or "", url.path.lstrip("/")))
        if not path.startswith(ROOT + os.sep) or not os.path.isfile(path):
            self.send_error(404)
            return
        with open(path, "rb") as f:
            body = f.read()
        self.send_response(200)
        self.send_header("Content-Type", "text/html; charset=utf-8")
        self.send_header("Content-Length", str(len(body)))
        self.end_headers()
        self.wfile.write(body)


if __name__ == "__main__":
    HTTPServer(("127.0.0.1", PORT), Handler).serve_forever()
