#!/usr/bin/env python3
# Stand-in for the Taobao TOP API server (the fixed host of Publicconfig.apiurl), which the site
# reaches through http_proxy. It answers taobao.taobaoke.items.detail.get in XML from the items in
# topitems.json beside it; an id it doesn't hold gets an empty result.
# Usage: topserver.py ADDR   (listens on ADDR:8000)
import json, os, sys
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer
from urllib.parse import parse_qs, urlsplit
from xml.sax.saxutils import escape

ITEMS = json.load(open(os.path.join(os.path.dirname(os.path.abspath(__file__)), "topitems.json"), encoding="utf-8"))


class Handler(BaseHTTPRequestHandler):
    def do_GET(self):
        self.answer(parse_qs(urlsplit(self.path).query))

    def do_POST(self):
        length = int(self.headers.get("Content-Length") or 0)
        form = parse_qs(urlsplit(self.path).query)
        form.update(parse_qs(self.rfile.read(length).decode("utf-8")))
        self.answer(form)

    def answer(self, form):
        get = lambda name: form.get(name, [""])[0]
        if get("method") != "taobao.taobaoke.items.detail.get":
            body = "<error_response><code>22</code><msg>Invalid method</msg></error_response>"
        else:
            fields = get("fields").split(",")
            found = [ITEMS[i] for i in get("num_iids").split(",") if i in ITEMS]
            details = "".join("<taobaoke_item_detail>" + "".join(
                "<%s>%s</%s>" % (f, escape(str(item[f])), f) for f in fields if f in item) + "</taobaoke_item_detail>" for item in found)
            body = "<taobaoke_items_detail_get_response>%s<total_results>%d</total_results></taobaoke_items_detail_get_response>" % (
                '<taobaoke_item_details list="true">' + details + "</taobaoke_item_details>" if found else "", len(found))
        data = ('<?xml version="1.0" encoding="utf-8" ?>' + body).encode("utf-8")
        self.send_response(200)
        self.send_header("Content-Type", "text/xml;charset=utf-8")
        self.send_header("Content-Length", str(len(data)))
        self.end_headers()
        self.wfile.write(data)


ThreadingHTTPServer((sys.argv[1] if len(sys.argv) > 1 else "127.0.0.1", 8000), Handler).serve_forever()
