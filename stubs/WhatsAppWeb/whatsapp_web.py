#!/usr/bin/env python3
"""Stands in for WhatsApp Web (https://web.whatsapp.com/), which the WhatsApp automation
(src/CLASS/WHATSAPPAUTOMATION.cs) drives in a browser.

Usage: whatsapp_web.py PORT OUTDIR CERT KEY   (prints "listening" when ready)
HTTPS on 127.0.0.1:PORT; with stubs/LocalTls/setup.sh web.whatsapp.com is this machine, so run it
on 443. "/" is a plain page. "/send?phone=N" is a chat with N, 10 to 15 digits; any other N gets
"Phone number shared via url is invalid". The chat has what the automation finds with the default
SETTING.ini selectors: the focused composer in class _ak1r, the attach button
span[data-icon='plus'] that adds the document and image inputs, and span[data-icon='send'] that
sends a chosen file. Enter in the composer sends the text; Enter with Alt or Shift held is a new
line (the automation holds Alt while it types, so the text's line breaks stay in one message).
Each message is appended to OUTDIR/messages.log as "PHONE<TAB>text" (line breaks as \\n); a file is
saved in OUTDIR and logged as "PHONE<TAB>file:NAME".
"""
import html, os, re, ssl, sys, urllib.parse
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer

port, out, cert, key = int(sys.argv[1]), sys.argv[2], sys.argv[3], sys.argv[4]
os.makedirs(out, exist_ok=True)

CHAT = """<!doctype html><html><head><title>WhatsApp</title></head><body>
<h3>Chat with %s</h3><div id="sent"></div>
<div class="_ak1r"><div id="box" contenteditable="true" style="border:1px solid;min-height:2em"></div></div>
<span data-icon="plus">[+]</span> <span id="att"></span>
<span data-icon="send" style="display:none">[send]</span>
<script>
const box = document.getElementById('box'), send = document.querySelector("span[data-icon='send']");
function post(kind, body, name) {
  return fetch('/' + kind + location.search + '&name=' + encodeURIComponent(name || ''), {method: 'POST', body: body}).then(() =>
    document.getElementById('sent').insertAdjacentHTML('beforeend', '<p>sent</p>'));
}
box.focus();
box.addEventListener('keydown', e => {
  if (e.key !== 'Enter') return;
  e.preventDefault();
  if (e.altKey || e.shiftKey) document.execCommand('insertLineBreak');
  else { post('message', box.innerText.replace(/\\n$/, '')); box.textContent = ''; }
});
document.querySelector("span[data-icon='plus']").onclick = () => {
  document.getElementById('att').innerHTML = "<input type='file' accept='*'>" +
    "<input type='file' accept='image/*,video/mp4,video/3gpp,video/quicktime'>";
  for (const i of document.querySelectorAll('#att input')) i.onchange = () => send.style.display = '';
};
send.onclick = () => {
  for (const i of document.querySelectorAll('#att input'))
    for (const f of i.files) post('file', f, f.name);
  send.style.display = 'none';
};
</script></body></html>"""


class WhatsAppWeb(BaseHTTPRequestHandler):
    def page(self, text):
        body = text.encode("utf-8")
        self.send_response(200)
        self.send_header("Content-Type", "text/html; charset=utf-8")
        self.send_header("Content-Length", str(len(body)))
        self.end_headers()
        self.wfile.write(body)

    def do_GET(self):
        url = urllib.parse.urlsplit(self.path)
        phone = urllib.parse.parse_qs(url.query).get("phone", [""])[0]
        if url.path != "/send":
            self.page("<html><body><h3>WhatsApp Web</h3></body></html>")
        elif re.fullmatch(r"\d{10,15}", phone):
            self.page(CHAT % html.escape(phone))
        else:
            self.page("<html><body><p>Phone number shared via url is invalid.</p></body></html>")

    def do_POST(self):
        url = urllib.parse.urlsplit(self.path)
        q = urllib.parse.parse_qs(url.query)
        phone = q.get("phone", [""])[0]
        data = self.rfile.read(int(self.headers.get("Content-Length") or 0))
        if url.path == "/file":
            name = os.path.basename(q.get("name", ["file"])[0])
            with open(os.path.join(out, name), "wb") as f:
                f.write(data)
            line = "file:" + name
        else:
            line = data.decode("utf-8").replace("\n", "\\n")
        with open(os.path.join(out, "messages.log"), "a", encoding="utf-8") as f:
            f.write(phone + "\t" + line + "\n")
        self.page("ok")

    def log_message(self, *a):
        pass


class Server(ThreadingHTTPServer):
    def finish_request(self, request, client_address):
        # The TLS handshake happens in the connection's own thread, so a browser's idle
        # preconnection does not hold up the others.
        super().finish_request(tls.wrap_socket(request, server_side=True), client_address)


tls = ssl.SSLContext(ssl.PROTOCOL_TLS_SERVER)
tls.load_cert_chain(cert, key)
server = Server(("127.0.0.1", port), WhatsAppWeb)
print("listening", flush=True)
server.serve_forever()
