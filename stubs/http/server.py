#!/usr/bin/env python3
"""Stand-in for the update server and the FreeDB server of ID3 renamer.

One small HTTP server on 127.0.0.1. The program reaches it through http_proxy, so it answers by
path and query whatever host a request names:
  GET  ...?program=renamer&ver=X    the update check: "renamer", the latest version, then the news,
                                    all from the version file (its first line the latest version)
  POST .../~cddb/cddb.cgi cmd=...   FreeDB: discid, cddb query and cddb read over a folder of xmcd
                                    files named <category>/<discid>
Usage: server.py PORT [VERSION_FILE] [FREEDB_DIR]
"""
import os
import sys
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer
from urllib.parse import parse_qs, urlsplit

HERE = os.path.dirname(os.path.abspath(__file__))
VERSION_FILE = sys.argv[2] if len(sys.argv) > 2 else os.path.join(HERE, "version.txt")
FREEDB_DIR = sys.argv[3] if len(sys.argv) > 3 else os.path.join(HERE, "freedb")


def disc_id(offsets, seconds):
    """The CDDB disc id of track frame offsets and the disc length in seconds."""
    digits = sum(sum(int(d) for d in str(off // 75)) for off in offsets)
    length = seconds - offsets[0] // 75
    return "%08x" % (((digits % 255) << 24) | (length << 8) | len(offsets))


def records():
    """(category, discid, lines) of every xmcd file of the database."""
    for category in sorted(os.listdir(FREEDB_DIR)):
        for discid in sorted(os.listdir(os.path.join(FREEDB_DIR, category))):
            with open(os.path.join(FREEDB_DIR, category, discid), encoding="utf-8") as f:
                yield category, discid, f.read().splitlines()


def field(lines, key):
    return next((l.split("=", 1)[1] for l in lines if l.startswith(key + "=")), "")


def cddb(words):
    if words[:1] == ["discid"]:
        count = int(words[1])
        return ["200 Disc ID is " + disc_id([int(o) for o in words[2:2 + count]], int(words[2 + count]))]
    if words[:2] == ["cddb", "query"]:
        discid, count = words[2], int(words[3])
        found = [r for r in records() if r[1] == discid]
        if len(found) == 1:  # one exact match stands on the status line itself
            return ["200 %s %s %s" % (found[0][0], discid, field(found[0][2], "DTITLE"))]
        code = "210 Found exact matches, list follows (until terminating `.')"
        if not found:
            found = [r for r in records() if sum(l.startswith("TTITLE") for l in r[2]) == count]
            code = "211 Found inexact matches, list follows (until terminating `.')"
        if not found:
            return ["202 No match found"]
        return [code] + ["%s %s %s" % (c, d, field(l, "DTITLE")) for c, d, l in found] + ["."]
    if words[:2] == ["cddb", "read"] and len(words) == 4:
        for category, discid, lines in records():
            if (category, discid) == (words[2], words[3]):
                return ["210 %s %s CD database entry follows (until terminating `.')" % (category, discid)] + lines + ["."]
        return ["401 %s %s No such CD entry in database" % (words[2], words[3])]
    return ["500 Unrecognized command"]


class Handler(BaseHTTPRequestHandler):
    def answer(self, lines):
        body = ("\n".join(lines) + "\n").encode("utf-8")
        self.send_response(200)
        self.send_header("Content-Type", "text/plain; charset=utf-8")
        self.send_header("Content-Length", str(len(body)))
        self.end_headers()
        self.wfile.write(body)

    def do_GET(self):
        query = parse_qs(urlsplit(self.path).query)
        if query.get("program") != ["renamer"]:
            self.send_error(404)
            return
        with open(VERSION_FILE, encoding="utf-8") as f:
            self.answer(["renamer"] + f.read().splitlines())

    def do_POST(self):
        data = self.rfile.read(int(self.headers.get("Content-Length", 0))).decode("ascii")
        self.answer(cddb(parse_qs(data).get("cmd", [""])[0].split()))

    def log_message(self, *args):
        pass


if __name__ == "__main__":
    ThreadingHTTPServer(("127.0.0.1", int(sys.argv[1])), Handler).serve_forever()
