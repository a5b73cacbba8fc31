#!/usr/bin/env python3
"""Stands in for the SMS and WhatsApp HTTP gateways (the URLs kept in AUTO_SMSAPI.SMSAPI).

Usage: sms_gateway.py PORT LOGFILE
Listens on 127.0.0.1:PORT and answers every GET or POST with "OK". Each request is appended to
LOGFILE as one line: the request target with its query string URL-decoded. Point an AUTO_SMSAPI
row at it, e.g. http://127.0.0.1:PORT/send?to=@MobileNo&text=@Message. With no internet here it
also serves as the HTTP proxy (http_proxy=http://127.0.0.1:PORT) through which the program's own
reachability check (a GET of http://www.google.com) is answered.
"""
import sys, urllib.parse
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer

port, log = int(sys.argv[1]), sys.argv[2]

class Gateway(BaseHTTPRequestHandler):
    def answer(self):
        n = int(self.headers.get("Content-Length") or 0)
        body = self.rfile.read(n).decode("utf-8", "replace") if n else ""
        with open(log, "a", encoding="utf-8") as f:
            f.write(urllib.parse.unquote_plus(self.path) + (" " + body if body else "") + "\n")
        self.send_response(200)
        self.send_header("Content-Type", "text/plain")
        self.send_header("Content-Length", "2")
        self.end_headers()
        self.wfile.write(b"OK")
    do_GET = do_POST = answer
    def log_message(self, *a):
        pass

ThreadingHTTPServer(("127.0.0.1", port), Gateway).serve_forever()
