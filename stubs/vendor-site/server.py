#!/usr/bin/env python3
"""Stand-in for the vendor's web site (www.vendor-site.example): serves the files of its folder
(set_r.xml, and setup.exe where one is placed) for any host on 127.0.0.1. The program reaches it
through http_proxy=http://127.0.0.1:PORT, so request paths may be absolute URLs.
Usage: server.py [PORT] [FOLDER]   (defaults: 8745, this script's folder)"""
import http.server, os, sys, urllib.parse

class Handler(http.server.SimpleHTTPRequestHandler):
    def translate_path(self, path):
        return super().translate_path(urllib.parse.urlsplit(path).path or '/')

    def log_message(self, *args):
        pass

port = int(sys.argv[1]) if len(sys.argv) > 1 else 8745
folder = sys.argv[2] if len(sys.argv) > 2 else os.path.dirname(os.path.abspath(__file__))
os.chdir(folder)
http.server.ThreadingHTTPServer(('127.0.0.1', port), Handler).serve_forever()
