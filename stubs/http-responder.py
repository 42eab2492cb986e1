#!/usr/bin/env python3
# Stand-in for the internet, written for this project: the program checks its connection with
# WebClient.OpenRead("http://www.google.com"), and the start command and the tests point
# http_proxy here, where every GET is answered 200. Usage: http-responder.py [port] (3128).
import http.server
import sys


class Responder(http.server.BaseHTTPRequestHandler):
    def do_GET(self):
        self.send_response(200)
        self.send_header("Content-Type", "text/plain")
        self.send_header("Content-Length", "2")
        self.end_headers()
        self.wfile.write(b"ok")

    def log_message(self, *args):
        pass


port = int(sys.argv[1]) if len(sys.argv) > 1 else 3128
http.server.ThreadingHTTPServer(("127.0.0.1", port), Responder).serve_forever()
