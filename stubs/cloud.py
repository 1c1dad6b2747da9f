#!/usr/bin/env python3
# Stand-in for the Valnotix cloud service: sign-in, device models, uploads, adaptation and
# cloud-test tasks, update files (the update list and the files it names), the position of
# the client's address, and the mail that carries error logs (a tiny SMTP server).
# It keeps what it is sent under its data folder and answers from that.
#
# Run:  python3 stubs/cloud.py [--port 8088] [--smtp-port 8025] [--data DIR]
# DIR defaults to the folder "cloud" beside this script. Port 0 picks a free port.
# Prints "cloud stand-in listening on http://127.0.0.1:PORT smtp PORT" when ready.
# Data: users.json, models.json, locations.json (client address, or a prefix ending in ".", to its
# position; read from DIR, else from the shipped stubs/cloud/),
# update/ (files offered by /update/list.xml; "<file>.ver" holds a file's version),
# and what it writes: uploads/, results/, mail/, tasks.json.
import argparse
import hashlib
import json
import os
import socketserver
import sys
import threading
import time
import uuid
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer
from urllib.parse import parse_qs, quote, unquote, urlsplit
from xml.sax.saxutils import quoteattr

SEED = os.path.join(os.path.dirname(os.path.abspath(__file__)), "cloud")
DATA = SEED
BASE = ""
LOCK = threading.Lock()
TASKS = []
FAILS = {}  # email -> [wrong tries in a row, locked until]
MAX_TRIES, LOCK_SECONDS = 5, 60


def path(*parts):
    return os.path.join(DATA, *parts)


def load_json(name):
    p = path(name)
    if not os.path.exists(p):
        p = os.path.join(SEED, name)
    with open(p, encoding="utf-8") as f:
        return json.load(f)


def save_tasks():
    tmp = path("tasks.json.tmp")
    with open(tmp, "w", encoding="utf-8") as f:
        json.dump(TASKS, f, ensure_ascii=False, indent=1)
    os.replace(tmp, path("tasks.json"))


def safe_join(root, rel):
    full = os.path.realpath(os.path.join(root, unquote(rel)))
    if full != os.path.realpath(root) and full.startswith(os.path.realpath(root) + os.sep):
        return full
    return None


def login(req):
    email = str(req.get("email", "")).strip().lower()
    user = next((u for u in load_json("users.json") if u["email"].lower() == email), None)
    if user is None:
        return {"code": 1, "msg": "unknown user"}
    with LOCK:
        tries, until = FAILS.get(email, [0, 0])
        now = time.time()
        if tries >= MAX_TRIES and now < until:
            return {"code": 3, "msg": "too many wrong passwords, try again later"}
        if tries >= MAX_TRIES:
            tries = 0
        if req.get("password") == user["password"]:
            FAILS.pop(email, None)
            return {"code": 0, "authtoken": uuid.uuid4().hex, "permission": bool(user.get("permission"))}
        tries += 1
        FAILS[email] = [tries, now + LOCK_SECONDS]
        if tries >= MAX_TRIES:
            return {"code": 3, "msg": "too many wrong passwords, try again later"}
        return {"code": 2, "msg": "wrong password"}


def location(ip):
    return next((v for k, v in load_json("locations.json").items()
                 if ip == k or (k.endswith(".") and ip.startswith(k))), None)


def app_model_num(req):
    md5 = str(req.get("md5", "")).lower()
    with LOCK:
        n = sum(1 for t in TASKS if t["appMd5"].lower() == md5)
    return {"code": 0, "overFree": n >= 3}


def specimens(req):
    pf = str(req.get("syspfName", "")).lower()
    return {"code": 0, "models": [m for m in load_json("models.json") if m["syspfName"].lower() == pf]}


def package_url(req):
    md5 = str(req.get("md5", "")).lower()
    found = md5 and os.path.isfile(path("uploads", "apps", md5 + ".apk"))
    return {"code": 0, "url": BASE + "/files/apps/" + md5 + ".apk" if found else ""}


def upload(query, body):
    if not body:
        return {"code": 1, "msg": "empty file"}
    kind = query.get("kind", "1")
    if kind == "1":
        folder, name = "apps", hashlib.md5(body).hexdigest() + ".apk"
    elif kind == "2":
        base = os.path.basename(query.get("name", "").replace("\\", "/")) or "script.tri"
        folder, name = "scripts", uuid.uuid4().hex + "_" + base
    else:
        return {"code": 1, "msg": "unknown kind"}
    os.makedirs(path("uploads", folder), exist_ok=True)
    with open(path("uploads", folder, name), "wb") as f:
        f.write(body)
    return {"code": 0, "url": BASE + "/files/" + folder + "/" + quote(name)}


def adapt(req):
    models = {int(m["modelId"]): m for m in load_json("models.json")}
    adapts = req.get("adapts") or []
    if not adapts:
        return {"code": 1, "msg": "no adapts"}
    paid = {u["email"].lower() for u in load_json("users.json") if u.get("permission")}
    for a in adapts:
        if a.get("charge") == 1 and str(a.get("userEmail") or "").lower() not in paid:
            return {"code": 2, "msg": "no paid permission"}
        scripts = a.get("dpiScript") or [{}]
        if not a.get("packageUrl") or not scripts[0].get("scriptUrl") or not a.get("modelIds"):
            return {"code": 1, "msg": "packageUrl, scriptUrl and modelIds are required"}
        for mid in a["modelIds"]:
            if int(mid) not in models:
                return {"code": 1, "msg": "unknown model id %s" % mid}
    ids = []
    with LOCK:
        for a in adapts:
            for mid in a["modelIds"]:
                m = models[int(mid)]
                tid = max([t["taskId"] for t in TASKS] + [0]) + 1
                TASKS.append({"taskId": tid, "modelId": m["modelId"], "modelName": m["modelName"],
                              "brandName": m["brandName"], "syspfName": m["syspfName"],
                              "dpiWidth": m["dpiWidth"], "dpiHeight": m["dpiHeight"],
                              "appUrl": a["packageUrl"], "appMd5": str(a.get("appMd5") or ""),
                              "appName": a.get("appName") or "", "packageName": a.get("packageName") or "",
                              "startActivity": a.get("startActivity") or "",
                              "scriptUrl": a["dpiScript"][0]["scriptUrl"], "status": "new",
                              "userEmail": a.get("userEmail") or ""})
                ids.append(tid)
        save_tasks()
    return {"code": 0, "taskIds": ids}


def num(v):
    try:
        return int(v)
    except (TypeError, ValueError):
        return -1


def next_task(req):
    model = str(req.get("model", "")).strip().lower()
    pf = str(req.get("syspfName", "")).lower()
    w, h = num(req.get("dpiWidth")), num(req.get("dpiHeight"))
    with LOCK:
        new = [t for t in TASKS if t["status"] == "new"]
        task = next((t for t in new if model and t["modelName"].lower() == model), None)
        if task is None:
            task = next((t for t in new if t["syspfName"].lower() == pf
                         and num(t["dpiWidth"]) == w and num(t["dpiHeight"]) == h), None)
        if task is None:
            return {"code": 0, "task": None}
        task["status"] = "running"
        task["serial"] = req.get("serial", "")
        save_tasks()
        return {"code": 0, "task": dict(task)}


def task_result(query, body):
    with LOCK:
        task = next((t for t in TASKS if str(t["taskId"]) == query.get("taskId", "")), None)
        if task is None:
            return {"code": 1, "msg": "unknown task"}
        os.makedirs(path("results"), exist_ok=True)
        with open(path("results", "%s.trr" % task["taskId"]), "wb") as f:
            f.write(body)
        task["status"] = "done" if query.get("status") == "ok" else "failed"
        save_tasks()
    return {"code": 0}


def update_list():
    root = path("update")
    items = []
    for d, dirs, files in os.walk(root):
        dirs.sort()
        for name in sorted(files):
            full = os.path.join(d, name)
            rel = os.path.relpath(full, root).replace(os.sep, "/")
            if name.endswith(".ver"):
                continue
            ver = "1.0.0.0"
            if os.path.isfile(full + ".ver"):
                with open(full + ".ver", encoding="utf-8") as f:
                    ver = f.read().strip() or ver
            items.append('<RemoteFile Path=%s Url=%s LastVer=%s Size="%d" NeedRestart="false" />' % (
                quoteattr(rel), quoteattr(BASE + "/update/files/" + quote(rel)), quoteattr(ver),
                os.path.getsize(full)))
    # The client reads the file list as the second child of the document element.
    return ('<?xml version="1.0" encoding="utf-8"?><Root><ServerUrl>%s/update/list.xml</ServerUrl>'
            '<RemoteConfigList>%s</RemoteConfigList></Root>' % (BASE, "".join(items)))


class Http(BaseHTTPRequestHandler):
    protocol_version = "HTTP/1.1"

    def log_message(self, fmt, *args):
        sys.stderr.write("cloud: " + (fmt % args) + "\n")

    def body(self):
        return self.rfile.read(int(self.headers.get("Content-Length") or 0))

    def send(self, code, data, ctype):
        self.send_response(code)
        self.send_header("Content-Type", ctype)
        self.send_header("Content-Length", str(len(data)))
        self.end_headers()
        self.wfile.write(data)

    def json(self, obj, code=200):
        self.send(code, json.dumps(obj, ensure_ascii=False).encode("utf-8"), "application/json; charset=utf-8")

    def file(self, root, rel):
        full = safe_join(root, rel)
        if full is None or not os.path.isfile(full):
            return self.json({"code": 1, "msg": "not found"}, 404)
        with open(full, "rb") as f:
            self.send(200, f.read(), "application/octet-stream")

    def do_GET(self):
        p = urlsplit(self.path).path
        if p == "/api/location":
            place = location(self.client_address[0])
            self.json(dict(code=0, **place) if place else {"code": 1, "msg": "not found"}, 200 if place else 404)
        elif p.startswith("/files/"):
            self.file(path("uploads"), p[len("/files/"):])
        elif p == "/update/list.xml":
            self.send(200, update_list().encode("utf-8"), "text/xml; charset=utf-8")
        elif p.startswith("/update/files/"):
            self.file(path("update"), p[len("/update/files/"):])
        else:
            self.json({"code": 1, "msg": "not found"}, 404)

    def do_POST(self):
        url = urlsplit(self.path)
        query = {k: v[0] for k, v in parse_qs(url.query).items()}
        body = self.body()
        raw = {"/api/upload": upload, "/api/task/result": task_result}
        handlers = {"/api/login": login, "/api/appModelNum": app_model_num, "/api/specimens": specimens,
                    "/api/packageUrl": package_url, "/api/adapt": adapt, "/api/task/next": next_task}
        if url.path in raw:
            return self.json(raw[url.path](query, body))
        if url.path not in handlers:
            return self.json({"code": 1, "msg": "not found"}, 404)
        try:
            req = json.loads(body.decode("utf-8-sig") or "{}")
        except ValueError:
            return self.json({"code": 1, "msg": "bad json"}, 400)
        self.json(handlers[url.path](req if isinstance(req, dict) else {}))


class Smtp(socketserver.StreamRequestHandler):
    def reply(self, text):
        self.wfile.write((text + "\r\n").encode("ascii"))

    def handle(self):
        self.reply("220 127.0.0.1 Valnotix cloud stand-in ESMTP")
        sender, rcpts = None, []
        while True:
            line = self.rfile.readline()
            if not line:
                return
            cmd = line.decode("utf-8", "replace").strip()
            verb = cmd[:4].upper()
            if verb == "EHLO":
                self.reply("250-127.0.0.1")
                self.reply("250 8BITMIME")
            elif verb == "HELO":
                self.reply("250 127.0.0.1")
            elif cmd.upper().startswith("MAIL FROM:"):
                sender, rcpts = cmd[10:].strip(), []
                self.reply("250 OK")
            elif cmd.upper().startswith("RCPT TO:"):
                rcpts.append(cmd[8:].strip())
                self.reply("250 OK")
            elif verb == "DATA":
                if sender is None or not rcpts:
                    self.reply("503 need MAIL FROM and RCPT TO first")
                    continue
                self.reply("354 end data with <CR><LF>.<CR><LF>")
                lines = []
                while True:
                    line = self.rfile.readline()
                    if not line or line.rstrip(b"\r\n") == b".":
                        break
                    lines.append(line[1:] if line.startswith(b"..") else line)
                store_mail(b"".join(lines))
                sender, rcpts = None, []
                self.reply("250 OK stored")
            elif verb == "QUIT":
                self.reply("221 bye")
                return
            else:
                self.reply("502 command not implemented")


def store_mail(data):
    with LOCK:
        os.makedirs(path("mail"), exist_ok=True)
        n = max([int(f[:-4]) for f in os.listdir(path("mail")) if f[:-4].isdigit() and f.endswith(".eml")] + [0]) + 1
        with open(path("mail", "%d.eml" % n), "wb") as f:
            f.write(data)
    sys.stderr.write("cloud: mail stored as %d.eml\n" % n)


class SmtpServer(socketserver.ThreadingTCPServer):
    allow_reuse_address = True
    daemon_threads = True


def main():
    global DATA, BASE
    ap = argparse.ArgumentParser(description="Stand-in for the Valnotix cloud service")
    ap.add_argument("--port", type=int, default=8088)
    ap.add_argument("--smtp-port", type=int, default=8025)
    ap.add_argument("--data", default=SEED)
    args = ap.parse_args()
    DATA = os.path.abspath(args.data)
    os.makedirs(DATA, exist_ok=True)
    if os.path.isfile(path("tasks.json")):
        with open(path("tasks.json"), encoding="utf-8") as f:
            TASKS.extend(json.load(f))
    http = ThreadingHTTPServer(("127.0.0.1", args.port), Http)
    http.daemon_threads = True
    smtp = SmtpServer(("127.0.0.1", args.smtp_port), Smtp)
    BASE = "http://127.0.0.1:%d" % http.server_address[1]
    threading.Thread(target=smtp.serve_forever, daemon=True).start()
    print("cloud stand-in listening on %s smtp %d" % (BASE, smtp.server_address[1]), flush=True)
    try:
        http.serve_forever()
    except KeyboardInterrupt:
        pass


if __name__ == "__main__":
    main()
