#!/usr/bin/env python3
"""Stand-in for the network PTZ cameras that the recording servers control.

Serves one camera per port given on the command line, on 127.0.0.1. Each camera keeps its pan,
tilt and zoom and applies what /cgi-bin/camctrl/camctrl.cgi is sent by the PlatformSDK stand-in:
  command=<EPTZCommand name>&speed=N   a step, zoom, focus, iris, home or pan/patrol command
  vx=X&vy=Y&speed=N                    a continuous move, kept up until stopped
  stop                                 ends a continuous move, a pan or a patrol
  pan=P&tilt=T&zoom=Z                  an absolute position (a preset)
and answers getpan, gettilt and getzoom with the current value, e.g. "pan=12.50".
Usage: camera.py PORT [PORT ...]
"""
import sys
import threading
import time
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer
from urllib.parse import parse_qs, urlsplit

STEP_DEGREES = 5.0          # what a step command moves at speed 1
DEGREES_PER_SECOND = 10.0   # what a continuous move, a pan or a patrol moves at speed 1
STEPS = {"right": (1, 0), "left": (-1, 0), "up": (0, 1), "down": (0, -1),
         "leftUp": (-1, 1), "rightUp": (1, 1), "leftDown": (-1, -1), "rightDown": (1, -1)}


class Camera:
    def __init__(self):
        self.lock = threading.Lock()
        self.pan, self.tilt, self.zoom = 0.0, 0.0, 1.0
        self.home = (0.0, 0.0)
        self.focus = self.iris = "auto"
        self.velocity = (0.0, 0.0)
        self.since = time.monotonic()

    def settle(self):
        """Applies the continuous move up to now."""
        moment = time.monotonic()
        elapsed, self.since = moment - self.since, moment
        self.pan = (self.pan + self.velocity[0] * elapsed) % 360
        self.tilt = max(-90.0, min(90.0, self.tilt + self.velocity[1] * elapsed))

    def command(self, name, speed):
        if name in STEPS:
            dx, dy = STEPS[name]
            self.pan = (self.pan + dx * STEP_DEGREES * speed) % 360
            self.tilt = max(-90.0, min(90.0, self.tilt + dy * STEP_DEGREES * speed))
        elif name in ("home", "defaultHome"):
            self.pan, self.tilt = self.home if name == "home" else (0.0, 0.0)
        elif name == "setHome":
            self.home = (self.pan, self.tilt)
        elif name in ("zoomIn", "zoomOut"):
            self.zoom = max(1.0, self.zoom + (speed if name == "zoomIn" else -speed))
        elif name.startswith("focus"):
            self.focus = name[5:].lower()
        elif name.startswith("iris"):
            self.iris = name[4:].lower()
        elif name in ("startPan", "startPatrol"):
            self.velocity = (DEGREES_PER_SECOND * speed, 0.0)
        elif name == "stopPan":
            self.velocity = (0.0, 0.0)
        else:
            return False
        return True

    def apply(self, query):
        """Returns the answer text, or None for a request the camera does not understand."""
        with self.lock:
            self.settle()
            for name in ("pan", "tilt", "zoom"):
                if query == "get" + name:
                    return "%s=%.2f" % (name, getattr(self, name))
            if query == "stop":
                self.velocity = (0.0, 0.0)
                return "OK"
            fields = {key: values[0] for key, values in parse_qs(query).items()}
            try:
                speed = int(fields.get("speed", 1))
                if "command" in fields:
                    return "OK" if self.command(fields["command"], speed) else None
                if "vx" in fields:
                    self.velocity = (int(fields["vx"]) * speed * DEGREES_PER_SECOND,
                                     int(fields["vy"]) * speed * DEGREES_PER_SECOND)
                    return "OK"
                if "pan" in fields:
                    self.velocity = (0.0, 0.0)
                    self.pan = float(fields["pan"]) % 360
                    self.tilt = max(-90.0, min(90.0, float(fields["tilt"])))
                    self.zoom = max(1.0, float(fields["zoom"]))
                    return "OK"
            except (KeyError, ValueError):
                return None
            return None


def handler_for(camera):
    class Handler(BaseHTTPRequestHandler):
        def do_GET(self):
            url = urlsplit(self.path)
            answer = camera.apply(url.query) if url.path == "/cgi-bin/camctrl/camctrl.cgi" else None
            body = (answer if answer is not None else "Bad Request").encode()
            self.send_response(200 if answer is not None else 400)
            self.send_header("Content-Type", "text/plain")
            self.send_header("Content-Length", str(len(body)))
            self.end_headers()
            self.wfile.write(body)

        def log_message(self, format, *args):
            sys.stderr.write("camera %d: %s\n" % (self.server.server_port, format % args))
    return Handler


def main(ports):
    servers = [ThreadingHTTPServer(("127.0.0.1", int(port)), handler_for(Camera())) for port in ports]
    for server in servers[1:]:
        threading.Thread(target=server.serve_forever, daemon=True).start()
    servers[0].serve_forever()


if __name__ == "__main__":
    if len(sys.argv) < 2:
        sys.exit(__doc__)
    main(sys.argv[1:])
