#!/usr/bin/env python3
# Stand-in for the online analysis services (VirusTotal, Comodo Valkyrie, Comodo CAMAS, NictaTech
# and Comodo File Intelligence) and for the update server the program talks to. It runs on
# 127.0.0.1 as the HTTP proxy the program is pointed at (http_proxy), answers each host with small
# pages holding the element ids, addresses and texts the program looks for, and computes verdicts
# by scanning uploaded files against signatures.txt and reading their PE header. Results are kept
# in STATE_DIR under each file's MD5, SHA-1 and SHA-256; seed.txt lists hashes known beforehand.
# https comes as CONNECT and is answered with TLS from a self-signed certificate made at start.
#
# Usage: python3 stubs/services/services.py PORT STATE_DIR   (prints "ready" once listening)
# STATE_DIR/store.json and STATE_DIR/files/ hold scanned files; a file put in
# STATE_DIR/published/ is offered as an update setup. Python 3.11 standard library + openssl.
import hashlib, html, json, os, re, shutil, ssl, subprocess, sys, tempfile, threading, time
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer
from urllib.parse import parse_qs, quote, unquote, urlsplit

HERE = os.path.dirname(os.path.abspath(__file__))
# File Intelligence lookup address (the program's code names none); the SHA-1 is appended.
FI_LOOKUP = "http://fileintelligence.comodo.com/windows/?sha1="
FI_HOST, FI_PATH = urlsplit(FI_LOOKUP).hostname, urlsplit(FI_LOOKUP).path
TOTAL_ENGINES = 70
CAMAS_PLUS = 10  # suspicious files flagged by at least this many engines are "Suspicious+" at CAMAS


def valkyrie_text(inner):  # same markup as Unknown.Text in src/Form1.9.cs, inner text replaced
    return ('<strong>Final Result: </strong><span id="finalresult0">\r\n' + ' ' * 36 +
            '<span id="ctl00_ContentPlaceHolder1_lblFinalResult">' + inner + '</span>\r\n' +
            ' ' * 32 + '</span>')


NICTA = {  # label1.Text in the program is the double quote
    'malware': '<font color="red"><b>[100% RISK] MALWARE detected!</b></font>',
    'suspicious': '<font color="red"><b>[70% risk] File detected as suspicious MALWARE!</b></font>',
    'clean': '<font color="gray"><b>[10% risk] Safe file. (This is auto-verdict)</b></font>',
    'good': '<font color="green"><b>[0% risk] Safe.</b></font>'}
FI_MALWARE = '<td class="typem"><strong>The file is</strong> <span class="malware">'
FI_SAFE = '<td class="types"><strong>The file is</strong> <span class="safe">'
FI_UNKNOWN = 'File Error'
VT_DATE_ROW = '<tr>\r\n                  <td>Analysis date:</td>\r\n                  <td>'  # textBox2


def page(title, body):
    return ('<!DOCTYPE html>\r\n<html>\r\n<head><title>' + title + '</title></head>\r\n<body>\r\n'
            + body + '\r\n</body>\r\n</html>\r\n')


# ---- verdict engine -------------------------------------------------------------------------
def load_signatures(path):
    sigs = []
    for line in open(path, encoding='utf-8'):
        line = line.rstrip('\r\n')
        if not line.strip() or line.startswith('#'):
            continue
        name, level, engines, pat = line.split('|', 3)
        data = bytes.fromhex(pat[4:]) if pat.startswith('hex:') else pat.encode('latin-1')
        sigs.append((name, level, int(engines), data))
    return sigs


def load_seed(path):
    seed = {}
    for line in open(path, encoding='utf-8'):
        line = line.strip()
        if not line or line.startswith('#'):
            continue
        f = line.split('|')
        rec = dict(sha256=f[0].lower(), md5=f[1].lower(), sha1=f[2].lower(), level=f[3],
                   engines=int(f[4]) if len(f) > 4 else 0, is_pe=None, pe64=None, seen=[],
                   name='', size=None, scanned_at=None, ts=0)
        for h in f[:3]:
            seed[h.lower()] = rec
    return seed


def pe_info(d):
    """(is_pe, is_64bit): MZ at 0, e_lfanew at 0x3C pointing to PE\\0\\0, optional header magic."""
    if len(d) < 0x40 or d[:2] != b'MZ':
        return False, False
    off = int.from_bytes(d[0x3C:0x40], 'little')
    if d[off:off + 4] != b'PE\0\0':
        return False, False
    return True, d[off + 24:off + 26] == b'\x0b\x02'


class Store:
    def __init__(self, state_dir):
        self.path = os.path.join(state_dir, 'store.json')
        self.files = os.path.join(state_dir, 'files')
        os.makedirs(self.files, exist_ok=True)
        os.makedirs(os.path.join(state_dir, 'published'), exist_ok=True)
        self.lock = threading.Lock()
        self.recs = json.load(open(self.path)) if os.path.exists(self.path) else {}  # by sha256
        self.sigs = load_signatures(os.path.join(HERE, 'signatures.txt'))
        self.seed = load_seed(os.path.join(HERE, 'seed.txt'))

    def scan(self, data, name, service):
        hit = [s for s in self.sigs if s[3] in data]
        level = 'clean' if not hit else ('malware' if any(s[1] == 'malware' for s in hit) else 'suspicious')
        engines = max((s[2] for s in hit if s[1] == level), default=0)
        is_pe, pe64 = pe_info(data)
        sha256 = hashlib.sha256(data).hexdigest()
        with self.lock:
            seen = set(self.recs.get(sha256, {}).get('seen', [])) | {service}
            self.recs[sha256] = dict(
                sha256=sha256, md5=hashlib.md5(data).hexdigest(), sha1=hashlib.sha1(data).hexdigest(),
                name=name, size=len(data), level=level, engines=engines, is_pe=is_pe, pe64=pe64,
                seen=sorted(seen), scanned_at=time.strftime('%Y-%m-%d %H:%M:%S', time.gmtime()),
                ts=int(time.time()))
            with open(os.path.join(self.files, sha256), 'wb') as f:
                f.write(data)
            with open(self.path + '.tmp', 'w') as f:
                json.dump(self.recs, f, indent=1)
            os.replace(self.path + '.tmp', self.path)
        return self.find(sha256)

    def rescan(self, h, service):
        rec = self.find(h)
        if not rec or rec['size'] is None:
            return None
        with open(os.path.join(self.files, rec['sha256']), 'rb') as f:
            return self.scan(f.read(), rec['name'], service)

    def find(self, h):
        """The scan record of a hash (any of the three, any case), else the seed's, else None."""
        h = h.strip().lower()
        with self.lock:
            rec = next((dict(r) for r in self.recs.values() if h in (r['md5'], r['sha1'], r['sha256'])), None)
        seed = self.seed.get(h)
        if rec is None:
            return dict(seed) if seed else None
        if seed and seed['level'] == 'good' and rec['level'] == 'clean':
            rec['level'] = 'good'
        return rec

    def seen_by(self, data, service):
        rec = self.recs.get(hashlib.sha256(data).hexdigest())
        return rec is not None and service in rec['seen']


def parse_form(ctype, body):
    """Returns (fields, files): fields name -> text, files name -> (filename, bytes)."""
    fields, files = {}, {}
    m = re.search(r'boundary="?([^";]+)"?', ctype or '')
    if 'multipart/form-data' in (ctype or '') and m:
        for part in body.split(b'--' + m.group(1).encode())[1:]:
            if part.startswith(b'--'):
                break
            head, _, data = part[2:].partition(b'\r\n\r\n')
            data = data[:-2] if data.endswith(b'\r\n') else data
            head = head.decode('utf-8', 'replace')
            name = re.search(r'[; ]name="([^"]*)"', head)
            fn = re.search(r'filename="([^"]*)"', head)
            name = name.group(1) if name else ''
            if fn:
                files[name] = (re.split(r'[\\/]', fn.group(1))[-1], data)
            else:
                fields[name] = data.decode('utf-8', 'replace')
    else:
        fields = {k: v[0] for k, v in parse_qs(body.decode('latin-1'), keep_blank_values=True).items()}
    return fields, files


# ---- HTTP ---------------------------------------------------------------------------------------
class Handler(BaseHTTPRequestHandler):
    protocol_version = 'HTTP/1.1'
    tls = None  # the TLS socket inside a CONNECT tunnel
    tunnel_host = None

    def reply(self, code, body='', headers=(), ctype='text/html; charset=utf-8'):
        body = body.encode('utf-8') if isinstance(body, str) else body
        self.send_response(code)
        for k, v in headers:
            self.send_header(k, v)
        self.send_header('Content-Type', ctype)
        self.send_header('Content-Length', str(len(body)))
        self.send_header('Connection', 'close')
        self.end_headers()
        if self.command != 'HEAD':
            self.wfile.write(body)

    def redirect(self, url):
        self.reply(302, page('Moved', '<a href="' + html.escape(url) + '">Moved here</a>'), [('Location', url)])

    def not_found(self):
        self.reply(404, page('Not Found', '<h1>Not Found</h1>'))

    def do_CONNECT(self):
        host = self.path.rsplit(':', 1)[0].strip('[]').lower()
        if host not in self.server.routes:
            self.reply(502, page('Bad Gateway', '<h1>Bad Gateway</h1><p>Host unreachable.</p>'))
            return
        self.send_response(200, 'Connection established')
        self.end_headers()
        self.wfile.flush()
        try:
            self.tls = self.server.ctx.wrap_socket(self.connection, server_side=True)
        except (ssl.SSLError, OSError) as e:
            self.log_message('TLS handshake failed: %s', e)
            self.close_connection = True
            return
        self.rfile, self.wfile = self.tls.makefile('rb'), self.tls.makefile('wb')
        self.tunnel_host, self.close_connection = host, False

    def finish(self):
        try:
            super().finish()
        finally:
            if self.tls:
                self.tls.close()

    def do_GET(self):
        self.dispatch()

    do_POST = do_HEAD = do_GET

    def dispatch(self):
        u = urlsplit(self.path)
        if u.scheme in ('http', 'https'):
            scheme, host = u.scheme, (u.hostname or '')
        else:
            scheme = 'https' if self.tls else 'http'
            host = (self.headers.get('Host') or self.tunnel_host or '').rsplit(':', 1)[0]
        self.scheme, self.host = scheme, host.lower()
        self.req_path, self.query = unquote(u.path or '/'), parse_qs(u.query, keep_blank_values=True)
        self.body = self.read_body()
        route = self.server.routes.get(self.host)
        if route is None:
            self.reply(502, page('Bad Gateway', '<h1>Bad Gateway</h1><p>The site ' + html.escape(host)
                                  + ' could not be reached.</p>'))
            return
        try:
            route(self)
        except Exception as e:  # a stand-in bug shows as a server error, not a hang
            self.log_message('error: %r', e)
            self.reply(500, page('Server Error', '<h1>Server Error</h1>'))

    def read_body(self):
        if 'chunked' not in (self.headers.get('Transfer-Encoding') or '').lower():
            n = int(self.headers.get('Content-Length') or 0)
            return self.rfile.read(n) if n else b''
        body = b''
        while (n := int(self.rfile.readline().split(b';')[0].strip() or b'0', 16)):
            body += self.rfile.read(n)
            self.rfile.readline()
        while self.rfile.readline().strip():  # trailers
            pass
        return body

    def q(self, name):
        return self.query.get(name, [''])[0]

    def upload(self):
        """The first uploaded file field as (filename, bytes) and the text fields; None if no file."""
        fields, files = parse_form(self.headers.get('Content-Type'), self.body)
        f = next((v for v in files.values() if v[0] or v[1]), None)
        return f, fields

    # -- update server --
    def downloads(self):
        pub = os.path.join(self.server.state_dir, 'published')
        names = sorted(n for n in os.listdir(pub) if os.path.isfile(os.path.join(pub, n)))
        if self.req_path == '/update':
            if names:
                return self.redirect('http://downloads.example/setup/' + quote(names[0]))
            return self.reply(200, 'no update', ctype='text/plain')
        if self.req_path.startswith('/setup/') and self.req_path[7:] in names:
            with open(os.path.join(pub, self.req_path[7:]), 'rb') as f:
                return self.reply(200, f.read(), ctype='application/octet-stream')
        if self.req_path == '/updater' and os.path.isfile(os.path.join(HERE, 'updater.exe')):
            with open(os.path.join(HERE, 'updater.exe'), 'rb') as f:
                return self.reply(200, f.read(), ctype='application/octet-stream')
        self.not_found()

    # -- VirusTotal --
    def virustotal(self):
        base, p, store = 'https://www.virustotal.com', self.req_path, self.server.store
        if self.scheme == 'http':
            return self.redirect(base + quote(p))
        if p == '/':
            return self.reply(200, page('VirusTotal', (
                '<form id="upload-form" method="post" enctype="multipart/form-data" action="' + base + '/upload">\r\n'
                '<input type="file" id="file-choosen" name="file">\r\n'
                '<input type="submit" id="btn-scan-file" value="Scan it">\r\n</form>')))
        if p == '/upload' and self.command == 'POST':
            f, _ = self.upload()
            if not f:
                return self.reply(400, page('VirusTotal', '<p>No file was chosen.</p>'))
            if store.seen_by(f[1], 'virustotal'):
                return self.redirect('%s/file/%s/confirmation/' % (base, hashlib.sha256(f[1]).hexdigest()))
            rec = store.scan(f[1], f[0], 'virustotal')
            return self.redirect('%s/file/%s/analysis/%d/' % (base, rec['sha256'], rec['ts']))
        m = re.fullmatch(r'/file/([^/]+)/(confirmation|reanalyse|analysis)/(.*)', p)
        if not m:
            return self.not_found()
        h, what = m.group(1), m.group(2)
        rec = store.find(h)
        if what == 'confirmation' and rec and rec['size'] is not None:
            last = '%s/file/%s/analysis/%d/' % (base, rec['sha256'], rec['ts'])
            return self.reply(200, page('VirusTotal', (
                '<p>This file was already analysed.</p>\r\n'
                '<a id="btn-file-reanalyse" href="%s/file/%s/reanalyse/">Reanalyse</a>\r\n'
                '<a id="btn-file-view-last-analysis" href="%s">View last analysis</a>') % (base, rec['sha256'], last)))
        if what == 'reanalyse' and rec and rec['size'] is not None:
            rec = store.rescan(h, 'virustotal')
            return self.redirect('%s/file/%s/analysis/%d/' % (base, rec['sha256'], rec['ts']))
        if what != 'analysis':
            return self.not_found()
        if rec is None:
            return self.reply(200, page('VirusTotal', '<h1>File not found</h1>\r\n<p>This file has never been analysed.</p>'))
        n = rec['engines'] if rec['level'] in ('malware', 'suspicious') else 0
        body = ('<h1>Analysis</h1>\r\n<table>\r\n<tr><td>SHA256:</td><td>%s</td></tr>\r\n'
                '<tr><td>Detection ratio:</td><td class="ratio">%d / %d</td></tr>\r\n' % (rec['sha256'], n, TOTAL_ENGINES))
        if rec['scanned_at']:
            body += VT_DATE_ROW + rec['scanned_at'] + ' UTC</td>\r\n</tr>\r\n'
        self.reply(200, page('VirusTotal', body + '</table>'))

    # -- Valkyrie --
    def valkyrie(self):
        base, p, store = 'http://v.comodo.com', self.req_path.lower(), self.server.store
        if p == '/':
            return self.reply(200, page('Valkyrie', (
                '<form id="aspnetForm" method="post" enctype="multipart/form-data" action="' + base + '/Upload.aspx">\r\n'
                '<input type="file" id="filepc" name="filepc">\r\n'
                '<input type="submit" id="ctl00_ContentPlaceHolder1_uploadfile1_btnUpload" name="btnUpload" value="Upload">\r\n'
                '</form>')))
        if p == '/upload.aspx' and self.command == 'POST':
            f, _ = self.upload()
            if not f:
                return self.redirect(base + '/GenericErrorPage.htm?aspxerrorpath=/Upload.aspx')
            if store.seen_by(f[1], 'valkyrie'):
                return self.redirect(base + '/PreResult.html?sha1=' + hashlib.sha1(f[1]).hexdigest())
            rec = store.scan(f[1], f[0], 'valkyrie')
            return self.redirect(base + '/Result.html?sha1=' + rec['sha1'])
        if p == '/genericerrorpage.htm':
            return self.reply(200, page('Valkyrie', '<h1>An error occurred while processing your request.</h1>'))
        h = self.q('sha1')
        rec = store.find(h) if h else None
        if p == '/preresult.html' and rec:
            return self.reply(200, page('Valkyrie', (
                '<p>This file was analysed before.</p>\r\n'
                '<a id="ctl00_ContentPlaceHolder1_btnReanalyse" href="%s/Reanalyse.html?sha1=%s">Reanalyse</a>\r\n'
                '<a id="ctl00_ContentPlaceHolder1_btnView" href="%s/Result.html?sha1=%s">View result</a>')
                % (base, rec['sha1'], base, rec['sha1'])))
        if p == '/reanalyse.html' and rec and rec['size'] is not None:
            return self.redirect(base + '/Result.html?sha1=' + store.rescan(h, 'valkyrie')['sha1'])
        if p != '/result.html':
            return self.not_found()
        if rec is None:
            inner = ''  # UnknownFile
        elif 'valkyrie' not in rec['seen']:
            inner = 'Unknown'
        elif not rec['is_pe']:
            inner = 'File is not PE'
        elif rec['pe64']:
            inner = 'PE64 File is not supported'
        else:
            inner = 'Malware' if rec['level'] in ('malware', 'suspicious') else 'Normal'
        self.reply(200, page('Valkyrie Result', '<p>SHA1: %s</p>\r\n%s' % (html.escape(h), valkyrie_text(inner))))

    # -- CAMAS --
    def camas(self):
        base, p, store = 'http://camas.comodo.com', self.req_path, self.server.store
        if p == '/':
            return self.reply(200, page('CAMAS', (
                '<form method="post" enctype="multipart/form-data" action="' + base + '/cgi-bin/upload">\r\n'
                '<input type="file" id="file" name="file">\r\n'
                '<input type="checkbox" id="agree" name="agree" value="1"> I agree to the terms of service\r\n'
                '<input type="submit" id="upload" name="upload" value="Upload">\r\n</form>')))
        if p == '/cgi-bin/upload' and self.command == 'POST':
            f, fields = self.upload()
            if 'agree' not in fields:
                return self.reply(200, page('CAMAS', '<p>Error: you must agree to the terms of service.</p>'))
            if not f:
                return self.reply(200, page('CAMAS', '<p>Error: no file was chosen.</p>'))
            return self.redirect(base + '/cgi-bin/submit?file=' + store.scan(f[1], f[0], 'camas')['sha256'])
        if p != '/cgi-bin/submit':
            return self.not_found()
        h = self.q('file')
        if 'iframe' not in self.query:
            src = html.escape(base + '/cgi-bin/submit?file=' + h + '&iframe=')
            return self.reply(200, page('CAMAS', '<iframe src="' + src + '" width="800" height="600"></iframe>'))
        rec = store.find(h)
        if rec is None:
            verdict = 'No report is available for this file.'
        elif rec['level'] == 'malware':
            verdict = 'Suspicious++'
        elif rec['level'] == 'suspicious':
            verdict = 'Suspicious+' if rec['engines'] >= CAMAS_PLUS else 'Suspicious'
        else:
            verdict = 'Undetected'
        self.reply(200, page('CAMAS report', '<p>File: %s</p>\r\n<p>Verdict: <b>%s</b></p>' % (html.escape(h), verdict)))

    # -- NictaTech --
    def nictasoft(self):
        m = re.fullmatch(r'/ace/md5/([^/]*)', self.req_path)
        if not m:
            return self.not_found()
        rec = self.server.store.find(m.group(1)) if m.group(1) else None
        body = NICTA[rec['level']] if rec else 'No information is available about this file.'
        self.reply(200, page('NictaTech', '<p>MD5: %s</p>\r\n<p>%s</p>' % (html.escape(m.group(1)), body)))

    # -- File Intelligence --
    def fileintelligence(self):
        if self.req_path != FI_PATH:
            return self.not_found()
        rec = self.server.store.find(self.q('sha1')) if self.q('sha1') else None
        if rec is None:
            body = '<p>' + FI_UNKNOWN + '</p>'
        elif rec['level'] in ('malware', 'suspicious'):
            body = '<table><tr>' + FI_MALWARE + 'Malware</span></td></tr></table>'
        else:
            body = '<table><tr>' + FI_SAFE + 'Safe</span></td></tr></table>'
        self.reply(200, page('File Intelligence', body))


def main():
    if len(sys.argv) != 3:
        sys.exit('usage: services.py PORT STATE_DIR')
    port, state_dir = int(sys.argv[1]), os.path.abspath(sys.argv[2])
    tmp = tempfile.mkdtemp(prefix='services-cert-')
    try:
        key, cert = os.path.join(tmp, 'key.pem'), os.path.join(tmp, 'cert.pem')
        subprocess.run(['openssl', 'req', '-x509', '-newkey', 'rsa:2048', '-nodes', '-days', '30',
                        '-subj', '/CN=services stand-in', '-keyout', key, '-out', cert],
                       check=True, stdout=subprocess.DEVNULL, stderr=subprocess.DEVNULL)
        ctx = ssl.SSLContext(ssl.PROTOCOL_TLS_SERVER)
        ctx.load_cert_chain(cert, key)
    finally:
        shutil.rmtree(tmp, ignore_errors=True)
    srv = ThreadingHTTPServer(('127.0.0.1', port), Handler)
    srv.daemon_threads = True
    srv.ctx, srv.state_dir, srv.store = ctx, state_dir, Store(state_dir)
    srv.routes = {'downloads.example': Handler.downloads, 'www.virustotal.com': Handler.virustotal,
                  'v.comodo.com': Handler.valkyrie, 'camas.comodo.com': Handler.camas,
                  'www.nictasoft.com': Handler.nictasoft, FI_HOST: Handler.fileintelligence}
    print('ready', flush=True)
    srv.serve_forever()


if __name__ == '__main__':
    main()
