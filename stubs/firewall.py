#!/usr/bin/env python3
"""Stand-in for the Zenvotia firewall (the vendor's server, not rebuilt here).

HTTPS on :8880 answers the two API calls of the clients from a users file, and the
handshake listener on :8881 keeps the sessions that the clients' login and logout
messages open and close. Accounts: `users` beside this file, one a line:
username password enabled|disabled|blocked.
"""
import argparse, hashlib, http.server, os, socketserver, ssl, subprocess, threading, urllib.parse

TYPES = {"0": "zenvotia", "zenvotia": "zenvotia", "1": "ssl", "ssl": "ssl", "2": "pptp", "pptp": "pptp"}
TUNNEL = {
    "zenvotia": "[qstp]\nserver = {fw}\nuser = {user}\naddress = {ip}\n",
    "ssl": "client\ndev tun\nproto tcp\nremote {fw} 1194\nauth-user-pass\nifconfig {ip} 255.255.255.0\n",
    "pptp": "[zenvotia]\nMEDIA=rastapi\nDevice=WAN Miniport (PPTP)\nPhoneNumber={fw}\nVpnStrategy=1\n",
}


def read_users(path):
    users = {}
    for line in open(path):
        if line.strip() and not line.startswith("#"):
            name, password, state = line.split()
            users[name] = (password, state, "127.8.0.%d" % (10 + len(users)))
    return users


def answer(args, path, form, caller, host):
    """The body the firewall sends back: an error code, or the config of that type."""
    users = read_users(args.users)
    user, password = form.get("username", ""), form.get("password", "")
    if path == "/api/vpn/config":
        if not user or not password:
            return "101"
        kind = TYPES.get(form.get("type", ""))
        if kind is None:
            return "100"
        check = lambda stored: stored == password
    elif path == "/api/vpn/zenvotia":
        if form.get("type") != "login":
            return "99"
        kind = "zenvotia"
        check = lambda stored: hashlib.md5(stored.encode()).hexdigest() == password
    else:
        return None
    if user not in users or not check(users[user][0]):
        return "1"
    stored, state, ip = users[user]
    if state != "enabled":
        return "0" if state == "disabled" else "-1"
    head = "# gateway = %s\n# ipaddr = %s\n# public = %s\n" % (args.gateway, ip, caller)
    return head + TUNNEL[kind].format(fw=host, user=user, ip=ip)


class Api(http.server.BaseHTTPRequestHandler):
    def do_POST(self):
        length = int(self.headers.get("Content-Length", 0))
        form = dict(urllib.parse.parse_qsl(self.rfile.read(length).decode()))
        host = (self.headers.get("Host") or "localhost").split(":")[0]
        body = answer(self.server.args, self.path, form, self.client_address[0], host)
        self.send_response(404 if body is None else 200)
        self.send_header("Content-Type", "text/plain")
        body = (body or "not found").encode()
        self.send_header("Content-Length", str(len(body)))
        self.end_headers()
        self.wfile.write(body)


class Handshake(socketserver.StreamRequestHandler):
    def handle(self):
        words = self.rfile.read(4096).decode(errors="replace").split()
        if len(words) < 2 or words[0] != "vpn_client":
            return
        opts = dict(w[2:].split("=", 1) for w in words[2:] if w.startswith("--") and "=" in w)
        sessions, key = self.server.sessions, opts.get("ipaddr", "")
        with self.server.lock:
            if words[1] == "--login" and key not in sessions:
                sessions[key] = opts
                print("session up: %s %s from %s" % (opts.get("type"), key, opts.get("remote")), flush=True)
            elif words[1] == "--logout" and sessions.pop(key, None):
                print("session down: %s %s" % (opts.get("type"), key), flush=True)
            with open(os.path.join(self.server.state, "sessions"), "w") as f:
                f.writelines("%s %s %s\n" % (o.get("type"), ip, o.get("remote")) for ip, o in sessions.items())


def main():
    here = os.path.dirname(os.path.abspath(__file__))
    p = argparse.ArgumentParser()
    p.add_argument("--users", default=os.path.join(here, "users"))
    p.add_argument("--state", required=True, help="folder for the certificate and the sessions file")
    p.add_argument("--host", default="127.0.0.1")
    p.add_argument("--gateway", default="127.0.0.1")
    args = p.parse_args()
    os.makedirs(args.state, exist_ok=True)
    cert, key = os.path.join(args.state, "cert.pem"), os.path.join(args.state, "key.pem")
    if not os.path.exists(cert):
        # a subject of its own: Mono's cert-sync files a certificate under its subject's hash and,
        # given another one with the same subject, deletes the one it has just written
        subprocess.run(["openssl", "req", "-x509", "-newkey", "rsa:2048", "-nodes", "-days", "365",
                        "-subj", "/CN=localhost/O=firewall stand-in " + os.urandom(8).hex(),
                        "-addext", "subjectAltName=DNS:localhost",
                        "-keyout", key, "-out", cert], check=True, capture_output=True)
    # Mono's user store then trusts this certificate (the cloud client checks it)
    subprocess.run(["cert-sync", "--user", cert], check=True, capture_output=True)

    socketserver.TCPServer.allow_reuse_address = True
    listener = socketserver.ThreadingTCPServer((args.gateway, 8881), Handshake)
    listener.sessions, listener.lock, listener.state = {}, threading.Lock(), args.state
    open(os.path.join(args.state, "sessions"), "w").close()
    threading.Thread(target=listener.serve_forever, daemon=True).start()

    api = http.server.ThreadingHTTPServer((args.host, 8880), Api)
    api.args = args
    tls = ssl.SSLContext(ssl.PROTOCOL_TLS_SERVER)
    tls.load_cert_chain(cert, key)
    api.socket = tls.wrap_socket(api.socket, server_side=True)
    print("firewall on https://%s:8880, handshake on %s:8881" % (args.host, args.gateway), flush=True)
    api.serve_forever()


if __name__ == "__main__":
    main()
