#!/usr/bin/env python3
"""Stand-in for the phone's companion app: serves a folder as the phone's photo library over the
HTTP protocol that WirelessTransferWin speaks (shared/PROTOCOL.md), on 127.0.0.1 only.

Each sub-folder of --library is an album, each picture file in it a photo. IDs and groupURLs are
derived from the folder and file names; every answer is computed from the folder as it is now.
"""
import argparse
import email.parser
import email.policy
import hashlib
import json
import mimetypes
import os
import urllib.parse
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer

PICTURES = {".jpg", ".jpeg", ".png", ".gif", ".bmp", ".heic", ".tif", ".tiff"}


def make_id(*names):
    return hashlib.sha1("/".join(names).encode("utf-8")).hexdigest()[:16]


class Library:
    def __init__(self, root, device_name):
        self.root = root
        self.device_name = device_name
        self.upload_album = None

    def albums(self):
        names = sorted(n for n in os.listdir(self.root) if os.path.isdir(os.path.join(self.root, n)))
        return [{"name": n, "ID": make_id(n), "groupURL": "group://" + make_id(n)} for n in names]

    def photos(self, album):
        folder = os.path.join(self.root, album)
        names = sorted(n for n in os.listdir(folder) if os.path.splitext(n)[1].lower() in PICTURES)
        return [{"ID": make_id(album, n), "EXT": os.path.splitext(n)[1][1:], "path": os.path.join(folder, n)} for n in names]

    def album(self, key, value):
        return next((a for a in self.albums() if a[key] == value), None)

    def photo(self, photo_id):
        return next((p for a in self.albums() for p in self.photos(a["name"]) if p["ID"] == photo_id), None)


class Handler(BaseHTTPRequestHandler):
    protocol_version = "HTTP/1.1"
    library = None

    def send(self, status, body=b"", content_type="application/json; charset=utf-8"):
        self.send_response(status)
        self.send_header("Content-Type", content_type)
        self.send_header("Content-Length", str(len(body)))
        self.end_headers()
        self.wfile.write(body)

    def send_json(self, value):
        self.send(200, json.dumps(value, ensure_ascii=False).encode("utf-8"))

    def send_file(self, path):
        if path is None:
            return self.send(404)
        with open(path, "rb") as f:
            self.send(200, f.read(), mimetypes.guess_type(path)[0] or "application/octet-stream")

    def do_GET(self):
        lib = self.library
        url = urllib.parse.urlsplit(self.path)
        arg = urllib.parse.parse_qs(url.query).get("id", [""])[0]
        path = url.path
        if path == "/photolibjson":
            return self.send_json({"albumlist": [dict(a, assetCount=len(lib.photos(a["name"]))) for a in lib.albums()]})
        if path == "/photolibjsonforwriting":
            return self.send_json({"deviceName": lib.device_name,
                                   "albumlist": [{"name": a["name"], "groupURL": a["groupURL"]} for a in lib.albums()]})
        if path == "/idevicealbumhtmljson":
            album = lib.album("ID", arg)
            if album is None:
                return self.send(404)
            return self.send_json({"photoArray": [{"ID": p["ID"], "EXT": p["EXT"]} for p in lib.photos(album["name"])]})
        if path.startswith("/albumimg_") and path.endswith(".jpg"):
            album = lib.album("ID", path[len("/albumimg_"):-len(".jpg")])
            photos = lib.photos(album["name"]) if album else []
            return self.send_file(photos[0]["path"] if photos else None)
        if path.startswith("/ideviceimgthum_") and path.endswith(".jpg"):
            photo = lib.photo(path[len("/ideviceimgthum_"):-len(".jpg")])
            return self.send_file(photo and photo["path"])
        if path.startswith("/ideviceimg_"):
            photo_id, _, ext = path[len("/ideviceimg_"):].rpartition(".")
            photo = lib.photo(photo_id)
            return self.send_file(photo["path"] if photo and photo["EXT"] == ext else None)
        if path == "/changeUploadAlbumJson":
            album = lib.album("groupURL", arg)
            if album is None:
                return self.send(404)
            lib.upload_album = album["name"]
            return self.send_json({"groupURL": album["groupURL"]})
        if path == "/uploadFinishedjson":
            return self.send_json({"result": "ok"})
        if path == "/createAlbumJson":
            name = arg.strip()
            if not name or name in (".", "..") or "/" in name or "\\" in name:
                return self.send(400)
            os.makedirs(os.path.join(lib.root, name), exist_ok=True)
            return self.send_json({"groupURL": lib.album("name", name)["groupURL"]})
        self.send(404)

    def do_POST(self):
        lib = self.library
        body = self.rfile.read(int(self.headers.get("Content-Length", 0)))
        if urllib.parse.urlsplit(self.path).path != "/upload.html":
            return self.send(404)
        if lib.upload_album is None or not os.path.isdir(os.path.join(lib.root, lib.upload_album)):
            return self.send(409)
        head = ("Content-Type: " + self.headers.get("Content-Type", "") + "\r\n\r\n").encode("latin-1")
        message = email.parser.BytesParser(policy=email.policy.HTTP).parsebytes(head + body)
        stored = 0
        for part in message.iter_parts():
            name = part.get_filename()
            if name:
                name = os.path.basename(name.replace("\\", "/"))
                with open(os.path.join(lib.root, lib.upload_album, name), "wb") as f:
                    f.write(part.get_payload(decode=True))
                stored += 1
        self.send(200 if stored else 400, b"ok" if stored else b"")


def main():
    parser = argparse.ArgumentParser(description=__doc__.splitlines()[0])
    parser.add_argument("--library", required=True, help="folder whose sub-folders are the albums")
    parser.add_argument("--port", type=int, default=6688)
    parser.add_argument("--name", default="Test phone", help="the phone's name, as the upload window shows it")
    args = parser.parse_args()
    Handler.library = Library(os.path.abspath(args.library), args.name)
    server = ThreadingHTTPServer(("127.0.0.1", args.port), Handler)
    print("serving %s on http://127.0.0.1:%d" % (args.library, args.port), flush=True)
    server.serve_forever()


if __name__ == "__main__":
    main()
