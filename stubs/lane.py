#!/usr/bin/env python3
"""Stand-in for a Soldalix lane (a device): it answers FastCmd as a lane does, from its own state.

- Discovery: a "D" on UDP port 30303 gets the reply "Name\r\nMAC\r\nProductCode,CPU,MotorLoc,MotorRem",
  sent from the lane's own address to the sender.
- Status: GET /main.xml gives tsp, dsi, endisp, exdisp, lnimg1 (Rx barrier) and lnimg2 (Tx barrier).
- Commands: GET /cmd.cgi?cmd=TEXT with HTTP Basic login user:password; 200 taken, 401 refused.
  A command taken sets its TSP flag and opens a barrier; ^NN and ^NX close them again.
- Pages: /, /config and /admin.

Usage: lane.py IP NAME MAC PRODUCT_CODE [USER PASSWORD]   (run as the host that owns IP)
"""
import base64
import socket
import sys
import threading
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer
from urllib.parse import parse_qs, urlparse

ip, name, mac, product = sys.argv[1:5]
login = ':'.join(sys.argv[5:7]) if len(sys.argv) > 6 else 'admin:admin'
state = {'tsp': 0, 'dsi': 0, 'lnimg1': 2, 'lnimg2': 2}
lock = threading.Lock()

# Command text: (TSP flags it sets, TSP flags it clears, barrier, code the barrier takes)
COMMANDS = {
    '^EN;E000': (2, 0, 'lnimg1', 4),  # single entry
    '^EX;E000': (8, 0, 'lnimg2', 3),  # single exit
    '^GN;E000': (1, 0, 'lnimg1', 4),  # group (multiple) entry
    '^GX;E000': (4, 0, 'lnimg2', 3),  # group (multiple) exit
    '^NN;E000': (0, 1 | 2, 'lnimg1', 2),  # no entry: closed
    '^NX;E000': (0, 4 | 8, 'lnimg2', 2),  # no exit: closed
}


def discovery():
    listen = socket.socket(socket.AF_INET, socket.SOCK_DGRAM)
    listen.setsockopt(socket.SOL_SOCKET, socket.SO_REUSEADDR, 1)
    listen.bind(('0.0.0.0', 30303))
    reply = socket.socket(socket.AF_INET, socket.SOCK_DGRAM)
    reply.bind((ip, 0))
    text = f'{name}\r\n{mac}\r\n{product},1.4,2.1,2.2'.encode('ascii')
    while True:
        data, sender = listen.recvfrom(1024)
        if data == b'D':
            reply.sendto(text, sender)


class Handler(BaseHTTPRequestHandler):
    def answer(self, status, body, kind='text/html'):
        data = body.encode()
        self.send_response(status)
        self.send_header('Content-Type', kind)
        self.send_header('Content-Length', str(len(data)))
        self.end_headers()
        self.wfile.write(data)

    def do_GET(self):
        url = urlparse(self.path)
        if url.path == '/main.xml':
            with lock:
                s = dict(state)
            self.answer(200, f"<response><tsp>{s['tsp']}</tsp><dsi>{s['dsi']}</dsi><endisp>Entry</endisp>"
                             f"<exdisp>Exit</exdisp><lnimg1>{s['lnimg1']}</lnimg1><lnimg2>{s['lnimg2']}</lnimg2></response>",
                        'text/xml')
        elif url.path == '/cmd.cgi':
            if self.headers.get('Authorization') != 'Basic ' + base64.b64encode(login.encode()).decode():
                self.answer(401, 'Unauthorized')
                return
            command = COMMANDS.get(parse_qs(url.query).get('cmd', [''])[0])
            if command is None:
                self.answer(400, 'Unknown command')
                return
            sets, clears, barrier, code = command
            with lock:
                state['tsp'] = (state['tsp'] | sets) & ~clears
                state[barrier] = code
            self.answer(200, 'OK')
        elif url.path in ('/', ''):
            self.answer(200, f'<html><body><h1>{name}</h1><p>Connect page of lane {mac}</p></body></html>')
        elif url.path == '/config':
            self.answer(200, f'<html><body><h1>{name}: network configuration</h1><p>IP {ip}, MAC {mac}</p></body></html>')
        elif url.path == '/admin':
            self.answer(200, f"<html><body><h1>{name}: user administration</h1><p>User {login.split(':')[0]}</p></body></html>")
        else:
            self.answer(404, 'Not found')

    def log_message(self, format, *args):
        sys.stderr.write(f'{name} {ip}: {format % args}\n')


threading.Thread(target=discovery, daemon=True).start()
ThreadingHTTPServer((ip, 80), Handler).serve_forever()
