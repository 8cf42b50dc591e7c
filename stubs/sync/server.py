#!/usr/bin/env python3
"""Stand-in for the sync API that dlgJson asks (http://localhost/solvidor/index.php/api).

It keeps accounts and their notes in daten.json beside this file. A form POST (email, passw as
MD5, key) that matches an account gets that account's notes as a JSON list with the fields of
dlgJson.NotizSync; every other request is refused. Start: python3 stubs/sync/server.py [port]
(port 80 by default, on localhost only).
"""
import json
import os
import sys
from http.server import BaseHTTPRequestHandler, HTTPServer
from urllib.parse import parse_qs

PFAD = '/solvidor/index.php/api'
DATEN = os.path.join(os.path.dirname(os.path.abspath(__file__)), 'daten.json')


def notizen_fuer(email, passw, key):
    with open(DATEN, encoding='utf-8') as f:
        konten = json.load(f)['konten']
    for konto in konten:
        if (konto['email'], konto['passw'], konto['key']) == (email, passw, key):
            return [dict(n, user_id=konto['user_id']) for n in konto['notizen']]
    return None


class Api(BaseHTTPRequestHandler):
    def antwort(self, status, inhalt):
        daten = json.dumps(inhalt).encode('utf-8')
        self.send_response(status)
        self.send_header('Content-Type', 'application/json')
        self.send_header('Content-Length', str(len(daten)))
        self.end_headers()
        self.wfile.write(daten)

    def do_POST(self):
        if self.path != PFAD:
            return self.antwort(404, {'fehler': 'unbekannter Pfad'})
        laenge = int(self.headers.get('Content-Length', 0))
        form = parse_qs(self.rfile.read(laenge).decode('utf-8'))
        feld = lambda name: form.get(name, [''])[0]
        notizen = notizen_fuer(feld('email'), feld('passw'), feld('key'))
        if notizen is None:
            return self.antwort(403, {'fehler': 'Konto, Passwort oder Schlüssel falsch'})
        self.antwort(200, notizen)

    def do_GET(self):
        self.antwort(405, {'fehler': 'nur POST'})


if __name__ == '__main__':
    port = int(sys.argv[1]) if len(sys.argv) > 1 else 80
    HTTPServer(('localhost', port), Api).serve_forever()
