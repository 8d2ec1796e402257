#!/usr/bin/env python3
"""Stand-in for the Kugou service, which can't be had here.

An HTTP proxy on 127.0.0.1:8700 (start MusicPlay with http_proxy=http://127.0.0.1:8700) that
answers, from a small catalog of its own, the search call of mobilecdn.kugou.com, the address
call of trackercdn.kugou.com (the key is checked) and the addresses it gives, each a short WAV
made from the song's hash. Anything else gets 404."""
import hashlib, json, math, struct, sys
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer
from urllib.parse import urlsplit, parse_qs

# (song, singer, has a lossless copy, has an address)
CATALOG = [
    ("一百万个可能", "Christine Welch", True, True),
    ("月亮代表我的心", "邓丽君", True, True),
    ("城里的月光", "许美静", True, True),
    ("月半小夜曲", "李克勤", False, True),
    ("十五的月亮", "董文华", True, True),
    ("小幸运", "田馥甄", True, True),
    ("晴天", "周杰伦", True, False),
    ("后来", "刘若英", True, True),
    ("平凡之路", "朴树", True, True),
    ("海阔天空", "Beyond", True, True),
    ("夜空中最亮的星", "逃跑计划", True, True),
    ("Yesterday Once More", "Carpenters", True, True),
]


def md5(text):
    return hashlib.md5(text.encode("utf-8")).hexdigest()


SONGS = []
for name, singer, lossless, served in CATALOG:
    filename = singer + " - " + name
    SONGS.append({"songname": name, "singername": singer, "filename": filename,
                  "hash": md5(filename).upper(), "sqhash": md5(filename + "sq").upper() if lossless else "",
                  "extname": "mp3", "duration": 180, "served": served})
FILES = {}
for song in SONGS:
    for kind in ("hash", "sqhash"):
        if song[kind] and song["served"]:
            FILES[song[kind]] = song


def wav(hash_):
    """Half a second of 8 kHz 8-bit mono tone whose pitch comes from the hash."""
    rate, freq = 8000, 200 + int(hash_[:4], 16) % 800
    data = bytes(int(128 + 100 * math.sin(2 * math.pi * freq * i / rate)) for i in range(rate // 2))
    return (b"RIFF" + struct.pack("<I", 36 + len(data)) + b"WAVEfmt " +
            struct.pack("<IHHIIHH", 16, 1, 1, rate, rate, 1, 8) + b"data" + struct.pack("<I", len(data)) + data)


class Handler(BaseHTTPRequestHandler):
    def do_GET(self):
        url = urlsplit(self.path)
        query = {k: v[0] for k, v in parse_qs(url.query).items()}
        if url.hostname == "mobilecdn.kugou.com" and url.path == "/api/v3/search/song":
            self.search(query)
        elif url.hostname == "trackercdn.kugou.com" and url.path == "/i/":
            self.address(query)
        elif url.hostname == "fs.kugou.com" and url.path[1:-4] in FILES and url.path.endswith(".wav"):
            self.send(200, "audio/wav", wav(url.path[1:-4]))
        else:
            self.send(404, "text/plain", b"not found")

    def search(self, query):
        word = query.get("keyword", "").lower()
        page, size = int(query.get("page", 1)), int(query.get("pagesize", 20))
        found = [s for s in SONGS if word and (word in s["songname"].lower() or word in s["singername"].lower())]
        info = [{k: v for k, v in s.items() if k != "served"} for s in found[(page - 1) * size:page * size]]
        self.json({"status": 1, "errcode": 0, "data": {"total": len(found), "info": info}})

    def address(self, query):
        hash_ = query.get("hash", "")
        song = FILES.get(hash_)
        if song is None or query.get("key") != md5(hash_ + "kgcloud"):
            self.json({"status": 0})
        else:
            self.json({"status": 1, "url": "http://fs.kugou.com/%s.wav" % hash_, "fileName": song["filename"],
                       "extName": "wav", "fileSize": len(wav(hash_))})

    def json(self, obj):
        self.send(200, "application/json; charset=utf-8", json.dumps(obj, ensure_ascii=False).encode("utf-8"))

    def send(self, code, ctype, body):
        self.send_response(code)
        self.send_header("Content-Type", ctype)
        self.send_header("Content-Length", str(len(body)))
        self.end_headers()
        self.wfile.write(body)


if __name__ == "__main__":
    port = int(sys.argv[1]) if len(sys.argv) > 1 else 8700
    ThreadingHTTPServer(("127.0.0.1", port), Handler).serve_forever()
