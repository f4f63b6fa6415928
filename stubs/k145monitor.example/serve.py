#!/usr/bin/env python3
"""Stand-in for the K145 Monitor website, http://k145monitor.example/ (update check and home page).

Serves the files of its own folder on 127.0.0.1 by the request's path, also when the request line carries the
full address as a proxy request does, and answers 404 for what isn't there. The program reaches it through
http_proxy=http://127.0.0.1:PORT, so the addresses in its code stay as they are.

    serve.py PORT
"""
import http.server
import os
import sys
import urllib.parse


class Site(http.server.SimpleHTTPRequestHandler):
    def translate_path(self, path):
        return super().translate_path(urllib.parse.urlsplit(path).path)


os.chdir(os.path.dirname(os.path.abspath(__file__)))
http.server.ThreadingHTTPServer(("127.0.0.1", int(sys.argv[1])), Site).serve_forever()
