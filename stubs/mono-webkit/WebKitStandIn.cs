// Stand-in for a browser engine. Mono's System.Windows.Forms.WebBrowser, run with
// MONO_BROWSER_ENGINE=webkit, loads the assembly "mono-webkit" and creates Mono.WebKit.WebBrowser
// (Mono.WebBrowser.Manager: Assembly.LoadWithPartialName + CreateInstance, no arguments).
// It renders nothing. Pages are fetched with HttpWebRequest (so http_proxy applies; https goes by
// CONNECT, and the server's certificate is accepted on this engine's own requests only), redirects
// are followed, and LoadStarted / LoadCommited / LoadFinished are raised on the UI thread after
// Navigate has returned. The document keeps the page text (DocumentElement.OuterHTML), its final
// address and the elements found by a tag scan. Mono's HtmlElement.InvokeMember("click") calls
// Owner.InvokeScript("eval ('click()');") without naming the element, so a click applies to the
// element last returned by GetElementById (or whose Owner was last read): a file input opens a
// small modal chooser, a checkbox or radio toggles, a submit button posts its form as
// multipart/form-data, a link navigates. A page that can't be loaded becomes an error page that
// links ErrorPageTemplate.css, at res://ieframe.dll/dnserrordiagoff.htm#<address>, as the Windows
// browser's own does. Reload (Mono's WinForms calls it whenever the form's Enabled changes, e.g. around
// every modal dialog) raises no events and keeps the page. Only the members Mono's WinForms calls do
// anything.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using Exception = System.Exception;
using Mono.WebBrowser;
using Mono.WebBrowser.DOM;

namespace Mono.WebKit
{
#pragma warning disable 67 // events WinForms subscribes to that this engine never raises
    /// <summary>
    /// This stub renders nothing and runs no JavaScript, while a WebKit engine draws the page into
    /// the control whose handle Load receives and executes the page's scripts. Content a page
    /// builds by script, or forms it submits by script, therefore never appear here.
    /// </summary>
    public class WebBrowser : IWebBrowser, INavigation
    {
        const string UserAgent = "Mozilla/4.0 (compatible; MSIE 7.0; Windows NT 6.1; Trident/7.0)";
        Control ui;                 // hidden control made on the UI thread: events are posted through it
        Doc doc;                    // the loaded document (null before the first load)
        int seq;                    // number of the latest navigation; older ones are dropped
        int done;                   // number of the last navigation whose LoadFinished was raised
        Control owner;              // the WinForms WebBrowser
        internal Elem Target;       // the element a click applies to
        readonly CookieContainer cookies = new CookieContainer();

        static Exception NS() => new NotSupportedException("not supported by the browser engine stand-in");

        // ---- IWebBrowser: what WinForms calls ----
        public bool Load(IntPtr handle, int width, int height)
        {
            owner = Control.FromHandle(handle);
            ui = new Control { Visible = false };
            var unused = ui.Handle; // create it now, on this (the UI) thread
            return true;
        }
        public void Shutdown() { seq++; if (ui != null) { ui.Dispose(); ui = null; } }
        public void FocusIn(FocusOption focus) { }
        public void FocusOut() { }
        public void Activate() { }
        public void Deactivate() { }
        public void Resize(int width, int height) { }
        /// <summary>
        /// ExecuteScript ignores its argument in this stub; a browser engine would run the script
        /// in the loaded page.
        /// </summary>
        public void ExecuteScript(string script) { }
        public void Render(byte[] data) => Render(Encoding.UTF8.GetString(data ?? new byte[0]));
        public void Render(string html) => Render(html, "about:blank", "text/html");
        public void Render(string html, string uri, string contentType)
        {
            int s = Begin(uri);
            Post(() => Commit(s, uri, html ?? ""));
        }
        public bool Initialized => ui != null;
        public IWindow Window => null;
        public IDocument Document => doc;
        public bool Offline { get => false; set { } }
        public INavigation Navigation => this;
        public bool ScrollbarsEnabled { get; set; } = true;

        public event NodeEventHandler KeyDown, KeyPress, KeyUp, MouseClick, MouseDoubleClick, MouseDown,
            MouseEnter, MouseLeave, MouseMove, MouseUp;
        public event EventHandler Focus;
        public event CreateNewWindowEventHandler CreateNewWindow;
        public event AlertEventHandler Alert;
        public event LoadStartedEventHandler LoadStarted;
        public event LoadCommitedEventHandler LoadCommited;
        public event ProgressChangedEventHandler ProgressChanged;
        public event LoadFinishedEventHandler LoadFinished;
        public event StatusChangedEventHandler StatusChanged;
        public event SecurityChangedEventHandler SecurityChanged;
        public event ContextMenuEventHandler ContextMenuShown;
        public event NavigationRequestedEventHandler NavigationRequested;

        // ---- INavigation ----
        public bool CanGoBack => false;
        public bool CanGoForward => false;
        public int HistoryCount => 0;
        /// <summary>
        /// No history is kept in this stub. CanGoBack, CanGoForward and Back/Forward always report
        /// false or 0, and Go by index does nothing, whereas a browser engine moves through the
        /// pages visited.
        /// </summary>
        public bool Back() => false;
        public bool Forward() => false;
        public void Home() => Go("about:blank");
        public void Go(int index) { }
        public void Go(int index, bool relative) { }
        public void Go(string url, LoadFlags flags) => Go(url);
        public void Go(string url) => Start(url, "GET", null, null);
        // Mono's Control.OnEnabledChanged calls Refresh(), so WebBrowser.Refresh -> Reload runs whenever the
        // form is disabled or enabled again, i.e. each time a modal dialog (MessageBox, file chooser) opens
        // or closes; Refresh has just set the control's documentReady to false, which makes
        // WebBrowser.Document null. Like the Windows browser's refresh, reload raises no events here; the
        // page stays and, unless a load is under way, the control's document is made available again.
        public void Reload() { if (doc != null && done == seq && owner != null) ReadyField?.SetValue(owner, true); }
        public void Reload(ReloadOption option) => Reload();
        static readonly FieldInfo ReadyField = typeof(WebBrowserBase).GetField("documentReady", BindingFlags.Instance | BindingFlags.NonPublic);
        public void Stop() => done = ++seq;

        // ---- loading ----
        void Post(Action a)
        {
            var c = ui;
            try { if (c != null && c.IsHandleCreated && !c.IsDisposed) c.BeginInvoke(a); }
            catch (Exception) { } // shut down meanwhile
        }

        static string Absolute(string url)
        {
            url = (url ?? "").Trim();
            if (url == "" || url.StartsWith("about:", StringComparison.OrdinalIgnoreCase)) return url == "" ? "about:blank" : url;
            if (!url.Contains("://")) url = "http://" + url;
            return Uri.TryCreate(url, UriKind.Absolute, out var u) ? u.AbsoluteUri : url;
        }

        // Starts a navigation: LoadStarted is raised once the caller has returned to the message loop.
        int Begin(string url)
        {
            int s = ++seq;
            Post(() =>
            {
                if (s != seq) return;
                var e = new LoadStartedEventArgs(url, "");
                LoadStarted?.Invoke(this, e);
                if (e.Cancel && s == seq) seq++;
            });
            return s;
        }

        internal void Start(string url, string method, byte[] body, string contentType)
        {
            url = Absolute(url);
            int s = Begin(url);
            if (url.StartsWith("about:", StringComparison.OrdinalIgnoreCase)) { Post(() => Commit(s, url, "")); return; }
            ThreadPool.QueueUserWorkItem(_ =>
            {
                var page = Fetch(url, method, body, contentType);
                Post(() => Commit(s, page.Key, page.Value));
            });
        }

        void Commit(int s, string url, string html)
        {
            if (s != seq) return;
            doc = new Doc(this, url, html);
            Target = null;
            LoadCommited?.Invoke(this, new LoadCommitedEventArgs(url));
            Post(() => { if (s == seq) { done = s; LoadFinished?.Invoke(this, new LoadFinishedEventArgs(url)); } });
        }

        KeyValuePair<string, string> Fetch(string url, string method, byte[] body, string contentType)
        {
            try
            {
                for (int hop = 0; hop < 20; hop++)
                {
                    var req = (HttpWebRequest)WebRequest.Create(url);
                    req.Method = method;
                    req.AllowAutoRedirect = false;
                    req.KeepAlive = false;
                    req.Timeout = req.ReadWriteTimeout = 60000;
                    req.UserAgent = UserAgent;
                    req.Accept = "*/*";
                    req.CookieContainer = cookies;
                    req.ServerCertificateValidationCallback = (sender, cert, chain, errors) => true;
                    if (body != null)
                    {
                        req.ContentType = contentType;
                        req.ContentLength = body.Length;
                        using (var rs = req.GetRequestStream()) rs.Write(body, 0, body.Length);
                    }
                    HttpWebResponse resp;
                    try { resp = (HttpWebResponse)req.GetResponse(); }
                    catch (WebException ex) when (ex.Response is HttpWebResponse r) { resp = r; }
                    using (resp)
                    {
                        int code = (int)resp.StatusCode;
                        string location = resp.Headers["Location"];
                        if (code >= 300 && code < 400 && !string.IsNullOrEmpty(location))
                        {
                            url = new Uri(new Uri(url), location).AbsoluteUri;
                            if (code != 307 && code != 308) { method = "GET"; body = null; }
                            continue;
                        }
                        var ms = new MemoryStream();
                        using (var st = resp.GetResponseStream()) st.CopyTo(ms);
                        var cs = Regex.Match(resp.ContentType ?? "", @"charset\s*=\s*""?([\w.:-]+)", RegexOptions.IgnoreCase);
                        Encoding enc = Encoding.UTF8;
                        try { if (cs.Success) enc = Encoding.GetEncoding(cs.Groups[1].Value); } catch (ArgumentException) { }
                        string text = enc.GetString(ms.ToArray());
                        // a gateway error (the proxy could not reach the host) or an empty error answer:
                        // the site is unreachable
                        if (code == 502 || code == 504 || (code >= 400 && text.Trim() == "")) break;
                        return new KeyValuePair<string, string>(url, text);
                    }
                }
            }
            catch (Exception) { } // connection refused, DNS, TLS, time-out, proxy refusal...
            return new KeyValuePair<string, string>("res://ieframe.dll/dnserrordiagoff.htm#" + url, ErrorPage(url));
        }

        static string ErrorPage(string url) =>
            "<!DOCTYPE HTML PUBLIC \"-//W3C//DTD HTML 4.01//EN\">\r\n<html><head>" +
            "<meta http-equiv=\"Content-Type\" content=\"text/html; charset=UTF-8\">" +
            "<title>This page can't be displayed</title>" +
            "<link rel=\"stylesheet\" type=\"text/css\" href=\"res://ieframe.dll/ErrorPageTemplate.css\">" +
            "</head><body><div id=\"contentContainer\"><h1 id=\"mainTitle\">This page can't be displayed</h1>" +
            "<div id=\"task1-1\">Make sure the web address " + WebUtility.HtmlEncode(url) + " is correct.</div>" +
            "</div></body></html>";

        // ---- clicks (InvokeScript) ----
        internal void Click(Elem e)
        {
            if (e == null || doc == null) return;
            string tag = e.Tag, type = e.Attr("type").ToLowerInvariant();
            if (tag == "input" && type == "file") ChooseFile(e);
            else if (tag == "input" && type == "checkbox") e.Checked = !e.Checked;
            else if (tag == "input" && type == "radio")
            {
                foreach (var o in e.Doc.Elems.Where(o => o.Attr("type").ToLowerInvariant() == "radio" && o.Attr("name") == e.Attr("name") && o.FormOf == e.FormOf))
                    o.Checked = false;
                e.Checked = true;
            }
            else if ((tag == "input" && (type == "submit" || type == "image")) || (tag == "button" && type != "button" && type != "reset"))
                Submit(e.FormOf, e);
            else if (tag == "form") Submit(e, null);
            else if (tag == "a")
            {
                string href = e.Attr("href").Trim();
                if (href != "" && !href.StartsWith("#") && !href.StartsWith("javascript:", StringComparison.OrdinalIgnoreCase))
                    Go(new Uri(new Uri(e.Doc.Url), href).AbsoluteUri);
            }
        }

        static void ChooseFile(Elem e)
        {
            using (var f = new Form
            {
                Text = "Choose File to Upload", FormBorderStyle = FormBorderStyle.FixedDialog, StartPosition = FormStartPosition.CenterScreen,
                ClientSize = new Size(440, 74), MinimizeBox = false, MaximizeBox = false, ShowInTaskbar = false, TopMost = true
            })
            {
                var name = new TextBox { Name = "FileName", Location = new Point(10, 10), Width = 420 };
                var ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(270, 40) };
                var cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Location = new Point(355, 40) };
                f.Controls.AddRange(new Control[] { name, ok, cancel });
                f.AcceptButton = ok;
                f.CancelButton = cancel;
                f.ActiveControl = name;
                f.Shown += (s, a) => { f.Activate(); name.Focus(); };
                if (f.ShowDialog() == DialogResult.OK && name.Text.Trim() != "") e.File = name.Text.Trim();
            }
        }

        void Submit(Elem form, Elem submitter)
        {
            if (form == null) return;
            var fields = new List<Tuple<string, string, string>>(); // name, value, file path (file inputs)
            foreach (var x in form.Doc.Elems.Where(x => x.FormOf == form && x.Attr("name") != "" && !x.Has("disabled")))
            {
                string type = x.Attr("type").ToLowerInvariant(), name = x.Attr("name");
                if (x.Tag == "input" && type == "file") fields.Add(Tuple.Create(name, "", x.File ?? ""));
                else if (x.Tag == "input" && (type == "checkbox" || type == "radio")) { if (x.Checked) fields.Add(Tuple.Create(name, x.Has("value") ? x.Attr("value") : "on", (string)null)); }
                else if (x.Tag == "input" && (type == "submit" || type == "image" || type == "button" || type == "reset")) { if (x == submitter) fields.Add(Tuple.Create(name, x.Attr("value"), (string)null)); }
                else if (x.Tag == "button") { if (x == submitter) fields.Add(Tuple.Create(name, x.Attr("value"), (string)null)); }
                else if (x.Tag == "input" || x.Tag == "textarea" || x.Tag == "select") fields.Add(Tuple.Create(name, x.Attr("value"), (string)null));
            }
            string action = form.Attr("action").Trim();
            string target = action == "" ? form.Doc.Url : new Uri(new Uri(form.Doc.Url), action).AbsoluteUri;
            if (form.Attr("method").Trim().ToLowerInvariant() == "get")
            {
                string query = string.Join("&", fields.Where(f => f.Item3 == null).Select(f => Uri.EscapeDataString(f.Item1) + "=" + Uri.EscapeDataString(f.Item2)));
                int q = target.IndexOfAny(new[] { '?', '#' });
                Start((q >= 0 ? target.Substring(0, q) : target) + "?" + query, "GET", null, null);
                return;
            }
            string boundary = "---------------------------" + DateTime.Now.Ticks.ToString("x");
            var body = new MemoryStream();
            Action<string> put = t => { var b = Encoding.UTF8.GetBytes(t); body.Write(b, 0, b.Length); };
            foreach (var f in fields)
            {
                put("--" + boundary + "\r\nContent-Disposition: form-data; name=\"" + f.Item1 + "\"");
                if (f.Item3 == null) { put("\r\n\r\n" + f.Item2 + "\r\n"); continue; }
                byte[] bytes = new byte[0];
                try { if (f.Item3 != "") bytes = File.ReadAllBytes(f.Item3); } catch (Exception) { }
                put("; filename=\"" + f.Item3.Substring(f.Item3.LastIndexOfAny(new[] { '/', '\\' }) + 1) + "\"\r\nContent-Type: application/octet-stream\r\n\r\n");
                body.Write(bytes, 0, bytes.Length);
                put("\r\n");
            }
            put("--" + boundary + "--\r\n");
            Start(target, "POST", body.ToArray(), "multipart/form-data; boundary=" + boundary);
        }
    }

    // ---- DOM: a node base whose members return defaults, the document and its elements ----
    class Node : INode
    {
        protected static Exception NS() => new NotSupportedException("not supported by the browser engine stand-in");
        public virtual IDocument Owner => null;
        public INode AppendChild(INode child) => throw NS();
        public void AttachEventHandler(string eventName, Delegate handler) { }
        public void AttachEventHandler(string eventName, EventHandler handler) { }
        public void DetachEventHandler(string eventName, Delegate handler) { }
        public void DetachEventHandler(string eventName, EventHandler handler) { }
        public void FireEvent(string eventName) { }
        public INode InsertBefore(INode newChild, INode refChild) => throw NS();
        public INode RemoveChild(INode child) => throw NS();
        public INode ReplaceChild(INode newChild, INode oldChild) => throw NS();
        /// <summary>
        /// GetElementsByTagName, ChildNodes, Parent and the sibling links give null in this stub,
        /// where a DOM gives collections and the node tree; here the elements are only a flat list
        /// in Doc.Elems.
        /// </summary>
        public IElementCollection GetElementsByTagName(string id) => null;
        public IntPtr AccessibleObject => IntPtr.Zero;
        public IAttributeCollection Attributes => null;
        public INodeList ChildNodes => null;
        public INode FirstChild => null;
        public INode LastChild => null;
        public virtual string LocalName => null;
        public INode Next => null;
        public INode Parent => null;
        public INode Previous => null;
        public virtual NodeType Type => NodeType.Element;
        public string Value { get => null; set { } }
        public event NodeEventHandler Click, DoubleClick, KeyDown, KeyPress, KeyUp, MouseDown, MouseEnter, MouseLeave,
            MouseMove, MouseOver, MouseUp, OnBlur, OnFocus;
    }

    class Doc : Node, IDocument
    {
        readonly WebBrowser browser;
        readonly string html;
        readonly Elem root;
        internal readonly List<Elem> Elems = new List<Elem>();
        public string Url { get; }

        public Doc(WebBrowser browser, string url, string html)
        {
            this.browser = browser; Url = url; this.html = html;
            root = new Elem(this, "html", html, new Dictionary<string, string>());
            // blank out comments, scripts and styles, then scan the start and end tags
            string scan = Regex.Replace(html, @"<!--.*?-->|<(script|style)\b.*?</\1\s*>", m => new string(' ', m.Length),
                RegexOptions.Singleline | RegexOptions.IgnoreCase);
            Elem form = null;
            foreach (Match m in Regex.Matches(scan, @"<(/?)([a-zA-Z][\w:-]*)((?:[^>""']|""[^""]*""|'[^']*')*)>"))
            {
                string tag = m.Groups[2].Value.ToLowerInvariant();
                if (m.Groups[1].Length > 0) { if (tag == "form") form = null; continue; }
                var attrs = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
                foreach (Match a in Regex.Matches(m.Groups[3].Value, @"([^\s=/>""']+)(?:\s*=\s*(?:""([^""]*)""|'([^']*)'|([^\s>]+)))?"))
                    if (!attrs.ContainsKey(a.Groups[1].Value))
                        attrs[a.Groups[1].Value] = WebUtility.HtmlDecode(a.Groups[2].Value + a.Groups[3].Value + a.Groups[4].Value);
                var e = new Elem(this, tag, m.Value, attrs) { Form = tag == "form" ? null : form };
                if (tag == "form") form = e;
                Elems.Add(e);
            }
        }

        internal void Aim(Elem e) => browser.Target = e;
        public IElement GetElementById(string id)
        {
            var e = Elems.FirstOrDefault(x => x.Has("id") && x.Attr("id") == id);
            if (e != null) browser.Target = e;
            return e;
        }
        /// <summary>
        /// A browser engine evaluates the script and returns its result. This stub only looks for
        /// "click(" or "submit(" anywhere in the text, acts on browser.Target whatever element the
        /// script names, and always returns null.
        /// </summary>
        public string InvokeScript(string script)
        {
            if (Regex.IsMatch(script ?? "", @"\bclick\s*\(")) browser.Click(browser.Target);
            else if (Regex.IsMatch(script ?? "", @"\bsubmit\s*\(") && browser.Target != null)
                browser.Click(browser.Target.Tag == "form" ? browser.Target : browser.Target.FormOf);
            return null;
        }
        public IElement DocumentElement => root;
        public IElement Body => root;
        public string Title
        {
            get => WebUtility.HtmlDecode(Regex.Match(html, @"<title[^>]*>(.*?)</title", RegexOptions.Singleline | RegexOptions.IgnoreCase).Groups[1].Value.Trim());
            set => throw NS();
        }
        public override IDocument Owner => this;
        public override NodeType Type => NodeType.Document;
        public IAttribute CreateAttribute(string name) => throw NS();
        public IElement CreateElement(string tagName) => throw NS();
        /// <summary>
        /// Nothing is laid out, so no element is found at a point in this stub.
        /// </summary>
        public IElement GetElement(int x, int y) => null;
        public void Write(string text) => throw NS();
        public IElement Active => null;
        public string ActiveLinkColor { get => ""; set { } }
        public IElementCollection Anchors => null;
        public IElementCollection Applets => null;
        public string BackColor { get => ""; set { } }
        public string Background { get => ""; set { } }
        /// <summary>
        /// The charset is fixed to "utf-8" here, even when Fetch decoded the page with a charset
        /// taken from its Content-Type; a browser reports the charset it actually used.
        /// </summary>
        public string Charset { get => "utf-8"; set { } }
        /// <summary>
        /// This gives "" even though Fetch keeps cookies in the CookieContainer; a browser returns
        /// the page's cookies here.
        /// </summary>
        public string Cookie { get => ""; set { } }
        public IDocumentType DocType => null;
        public string Domain => Uri.TryCreate(Url, UriKind.Absolute, out var u) ? u.Host : "";
        public string ForeColor { get => ""; set { } }
        public IElementCollection Forms => null;
        public IElementCollection Images => null;
        public IDOMImplementation Implementation => null;
        public string LinkColor { get => ""; set { } }
        public IElementCollection Links => null;
        public IStylesheetList Stylesheets => null;
        public string VisitedLinkColor { get => ""; set { } }
        public IWindow Window => null;
        public event EventHandler LoadStopped;
    }

    class Elem : Node, IElement
    {
        internal readonly Doc Doc;
        internal readonly string Tag;
        readonly string outer;
        readonly Dictionary<string, string> attrs;
        internal Elem Form;      // the enclosing form
        internal bool Checked;   // checkbox / radio state
        internal string File;    // file input: the path chosen

        public Elem(Doc doc, string tag, string outer, Dictionary<string, string> attrs)
        {
            Doc = doc; Tag = tag; this.outer = outer; this.attrs = attrs; Checked = attrs.ContainsKey("checked");
        }
        internal bool Has(string name) => attrs.ContainsKey(name);
        internal string Attr(string name) => attrs.TryGetValue(name, out var v) ? v : "";
        internal Elem FormOf => Has("form") ? Doc.Elems.FirstOrDefault(x => x.Tag == "form" && x.Attr("id") == Attr("form")) : Form;

        public override IDocument Owner { get { Doc.Aim(this); return Doc; } } // read by InvokeMember before InvokeScript
        public override string LocalName => Tag;
        public string TagName => Tag.ToUpperInvariant();
        public string GetAttribute(string name)
        {
            if (string.Equals(name, "checked", StringComparison.OrdinalIgnoreCase)) return Checked ? "true" : "false";
            if (string.Equals(name, "value", StringComparison.OrdinalIgnoreCase) && File != null) return File;
            return Attr(name);
        }
        public bool HasAttribute(string name) => Has(name);
        public void SetAttribute(string name, string value)
        {
            if (string.Equals(name, "checked", StringComparison.OrdinalIgnoreCase)) Checked = value != null && value.ToLowerInvariant() != "false";
            else attrs[name] = value ?? "";
        }
        public string OuterHTML { get => outer; set => throw NS(); }
        public string InnerHTML { get => Tag == "html" ? outer : ""; set => throw NS(); }
        /// <summary>
        /// InnerText and OuterText are always empty in this stub, and InnerHTML is empty for every
        /// element but the root, where a DOM gives the element's text and content.
        /// </summary>
        public string InnerText { get => ""; set => throw NS(); }
        public string OuterText { get => ""; set => throw NS(); }
        public IElement AppendChild(IElement child) => throw NS();
        public void Blur() { }
        public void Focus() { }
        public void ScrollIntoView(bool alignWithTop) { }
        public IElementCollection All => null;
        public IElementCollection Children => null;
        /// <summary>
        /// Every size and offset is 0 in this stub, since no layout is done; a rendering engine
        /// reports the element's laid-out box.
        /// </summary>
        public int ClientHeight => 0;
        public int ClientWidth => 0;
        public Stream ContentStream => null;
        public bool Disabled { get => Has("disabled"); set { if (value) attrs["disabled"] = ""; else attrs.Remove("disabled"); } }
        public int OffsetHeight => 0;
        public int OffsetLeft => 0;
        public IElement OffsetParent => null;
        public int OffsetTop => 0;
        public int OffsetWidth => 0;
        public int ScrollHeight => 0;
        public int ScrollLeft { get => 0; set { } }
        public int ScrollTop { get => 0; set { } }
        public int ScrollWidth => 0;
        public string Style { get => Attr("style"); set => attrs["style"] = value ?? ""; }
        public int TabIndex { get => 0; set { } }
    }
}
