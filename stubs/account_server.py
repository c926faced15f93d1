#!/usr/bin/env python3
"""Stand-in for the vendor's account server (a sign-in service), on 127.0.0.1.

POST /api/user/sendCode (email): makes a 6-digit code for that e-mail and prints it, since no
mail is sent. POST /api/user/register (username, password, email, code): creates the account
only with the code made for that e-mail and a user name not yet taken; anything else is 400.
"""
import argparse
import random
import threading
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer
from urllib.parse import parse_qs

codes = {}
users = {}
lock = threading.Lock()


class Handler(BaseHTTPRequestHandler):
    def do_POST(self):
        length = int(self.headers.get('Content-Length') or 0)
        form = {k: v[0] for k, v in parse_qs(self.rfile.read(length).decode('utf-8')).items()}
        with lock:
            if self.path == '/api/user/sendCode' and form.get('email'):
                code = '%06d' % random.randrange(1000000)
                codes[form['email']] = code
                print('code for %s: %s' % (form['email'], code), flush=True)
                status = 200
            elif self.path == '/api/user/register':
                email, username = form.get('email'), form.get('username')
                ok = username and username not in users and codes.get(email) and codes.get(email) == form.get('code')
                if ok:
                    users[username] = (form.get('password'), email)
                    del codes[email]
                status = 200 if ok else 400
            else:
                status = 404
        self.send_response(status)
        self.send_header('Content-Length', '0')
        self.end_headers()

    def log_message(self, fmt, *args):
        print('%s %s' % (self.requestline, args[1]), flush=True)


def main():
    parser = argparse.ArgumentParser(description=__doc__.splitlines()[0])
    parser.add_argument('--port', type=int, default=8800)
    args = parser.parse_args()
    server = ThreadingHTTPServer(('127.0.0.1', args.port), Handler)
    print('account server on http://127.0.0.1:%d/' % args.port, flush=True)
    server.serve_forever()


if __name__ == '__main__':
    main()
