#!/usr/bin/env python3
"""Stand-in for the live API server that barrage.exe polls, which can't be had here.

Serves the four resources of ../shared/api.md on 127.0.0.1 from a room file that is reread on
every request, so events added to it while the overlay runs show up.

    python3 stubs/liveapi.py [ROOM_FILE] [PORT]     (stubs/room.json and 18080 by default)
"""
import hashlib
import json
import os
import sys
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer
from urllib.parse import parse_qsl

ROOM_FILE = sys.argv[1] if len(sys.argv) > 1 else os.path.join(os.path.dirname(__file__), "room.json")
PORT = int(sys.argv[2]) if len(sys.argv) > 2 else 18080


def signature(fields, secret):
    """MD5 of name=value for every field but sig, in name order, each value cut to 50 chars."""
    text = "".join(name + "=" + fields[name][:50] for name in sorted(fields) if name != "sig")
    return hashlib.md5((text + secret).encode("utf-8")).hexdigest()


def newest(items, offset, limit):
    """The newest `limit` items after skipping `offset`, oldest first."""
    return items[::-1][offset:offset + limit][::-1]


def live_room_condition(room, fields):
    return {"user_version": len(room["arrivals"]), "comment_version": len(room["comments"]),
            "gift_newest_record_id": max([g["id"] for g in room["gifts"]], default=0)}


def enter_live_room(room, fields):
    last_id = int(fields["lastId"])
    users = room["arrivals"][last_id:]
    return {"lastId": last_id + len(users), "userList": users}


def comment(room, fields):
    return {"commentList": newest(room["comments"], int(fields["offset"]), int(fields["limit"]))}


def gift_record(room, fields):
    gifts = [g for g in room["gifts"] if g["id"] <= int(fields["giftRecordId"])]
    return {"count": len(gifts), "maxGiftRecoreId": max([g["id"] for g in room["gifts"]], default=0),
            "giftList": newest(gifts, int(fields["offset"]), int(fields["limit"]))}


# resource -> (the field naming the room, the reply)
RESOURCES = {
    "liveRoomCondition": ("live_room_id", live_room_condition),
    "enterLiveRoom": ("liveRoomId", enter_live_room),
    "comment": ("gid", comment),
    "giftRecord": ("gid", gift_record),
}


class Handler(BaseHTTPRequestHandler):
    def do_POST(self):
        body = self.rfile.read(int(self.headers.get("Content-Length") or 0)).decode("utf-8")
        fields = dict(parse_qsl(body, keep_blank_values=True))
        with open(ROOM_FILE, encoding="utf-8") as f:
            data = json.load(f)
        resource = self.path.strip("/")
        if resource not in RESOURCES:
            reply = {"error_code": 3, "error_msg": "unknown resource " + resource}
        elif fields.get("session_key") != data["session_key"]:
            reply = {"error_code": 102, "error_msg": "session_key is not the logged-in account's"}
        elif fields.get("sig") != signature(fields, data["user_secret_key"]):
            reply = {"error_code": 104, "error_msg": "refused the sig"}
        else:
            room_field, answer = RESOURCES[resource]
            room_id = fields[room_field].replace("livevideo_", "")
            room = {"arrivals": [], "comments": [], "gifts": []}
            room.update(data["rooms"].get(room_id, {}))
            reply = answer(room, fields)
        if "error_code" in reply:
            self.log_message("%s: %s", resource, reply["error_msg"])
        out = json.dumps(reply).encode("utf-8")
        self.send_response(200)
        self.send_header("Content-Type", "text/plain")
        self.send_header("Content-Length", str(len(out)))
        self.end_headers()
        self.wfile.write(out)


if __name__ == "__main__":
    server = ThreadingHTTPServer(("127.0.0.1", PORT), Handler)
    print("live API stand-in on http://127.0.0.1:%d/ serving %s" % (PORT, ROOM_FILE), flush=True)
    server.serve_forever()
