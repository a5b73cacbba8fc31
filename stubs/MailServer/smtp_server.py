#!/usr/bin/env python3
"""Stands in for the mail server the program sends through (smtp.gmail.com, port 587, STARTTLS).

Usage: smtp_server.py PORT MAILDIR CERT KEY
Listens on 127.0.0.1:PORT and speaks SMTP: EHLO/HELO, STARTTLS (with CERT and KEY), AUTH PLAIN
and LOGIN (the user name is noted; any password is taken), MAIL FROM, RCPT TO, DATA, RSET, NOOP,
QUIT. As the real server does, it refuses AUTH and MAIL before STARTTLS. Each message received is
written to MAILDIR as NNNN.eml, the envelope first as "X-Envelope-*" and "X-Auth-User" lines.
The host name is mapped to this machine by stubs/LocalTls/setup.sh.
"""
import base64, os, socket, ssl, sys, threading, warnings

warnings.simplefilter("ignore", DeprecationWarning)

port, maildir, cert, key = int(sys.argv[1]), sys.argv[2], sys.argv[3], sys.argv[4]
os.makedirs(maildir, exist_ok=True)
context = ssl.SSLContext(ssl.PROTOCOL_TLS_SERVER)
context.load_cert_chain(cert, key)
# Mono's SmtpClient negotiates TLS 1.0 only, which OpenSSL 3 allows at security level 0.
context.minimum_version = ssl.TLSVersion.TLSv1
context.set_ciphers("DEFAULT:@SECLEVEL=0")
lock = threading.Lock()


def store(user, sender, recipients, data):
    with lock:
        n = len([f for f in os.listdir(maildir) if f.endswith(".eml")]) + 1
        with open(os.path.join(maildir, "%04d.eml" % n), "wb") as f:
            f.write(("X-Auth-User: %s\r\nX-Envelope-From: %s\r\nX-Envelope-To: %s\r\n"
                     % (user, sender, ", ".join(recipients))).encode())
            f.write(data)


def session(conn):
    f = conn.makefile("rb")
    tls, user, sender, recipients = False, "", None, []

    def say(text):
        conn.sendall((text + "\r\n").encode())

    def line():
        raw = f.readline()
        if not raw:
            raise EOFError
        return raw.decode("utf-8", "replace").rstrip("\r\n")

    say("220 smtp stand-in ready")
    while True:
        cmd = line()
        verb = cmd[:4].upper()
        arg = cmd[5:] if len(cmd) > 5 else ""
        if verb in ("EHLO", "HELO"):
            conn.sendall(b"250-stand-in\r\n")
            say("250 " + ("AUTH LOGIN PLAIN" if tls else "STARTTLS"))
        elif verb == "STAR" and cmd.upper() == "STARTTLS" and not tls:
            say("220 Ready to start TLS")
            conn = context.wrap_socket(conn, server_side=True)
            f, tls, user = conn.makefile("rb"), True, ""
        elif verb == "AUTH" and tls:
            parts = arg.split()
            if parts and parts[0].upper() == "PLAIN":
                if len(parts) < 2:
                    say("334 ")
                    parts.append(line())
                fields = base64.b64decode(parts[1]).split(b"\0")
                user = fields[1].decode() if len(fields) > 1 else ""
            elif parts and parts[0].upper() == "LOGIN":
                if len(parts) > 1:
                    user = base64.b64decode(parts[1]).decode()
                else:
                    say("334 " + base64.b64encode(b"Username:").decode())
                    user = base64.b64decode(line()).decode()
                say("334 " + base64.b64encode(b"Password:").decode())
                line()
            else:
                say("504 Unrecognized authentication type")
                continue
            say("235 Accepted")
        elif verb == "MAIL" and tls:
            sender, recipients = arg.split(":", 1)[1].strip().strip("<>"), []
            say("250 OK")
        elif verb == "RCPT" and sender is not None:
            recipients.append(arg.split(":", 1)[1].strip().strip("<>"))
            say("250 OK")
        elif verb == "DATA" and recipients:
            say("354 Go ahead")
            data = b""
            while True:
                raw = f.readline()
                if not raw:
                    raise EOFError
                if raw in (b".\r\n", b".\n"):
                    break
                data += raw[1:] if raw.startswith(b"..") else raw
            store(user, sender, recipients, data)
            sender, recipients = None, []
            say("250 OK queued")
        elif verb == "RSET":
            sender, recipients = None, []
            say("250 OK")
        elif verb == "NOOP":
            say("250 OK")
        elif verb == "QUIT":
            say("221 Bye")
            return
        elif verb in ("AUTH", "MAIL"):
            say("530 Must issue a STARTTLS command first")
        else:
            say("503 Bad sequence of commands")


def serve(conn):
    try:
        session(conn)
    except (EOFError, OSError, ssl.SSLError, ValueError, IndexError):
        pass
    finally:
        conn.close()


server = socket.create_server(("127.0.0.1", port), reuse_port=False)
print("listening", flush=True)
while True:
    c, _ = server.accept()
    threading.Thread(target=serve, args=(c,), daemon=True).start()
