/*
 * Sends HTTP/1.x requests over raw sockets, directly or through a proxy, parses response heads,
 * and builds multipart form bodies as text. HttpRequest2 holds the request settings. Send turns
 * its headers into an array, and SendRequest builds the request and follows Location headers
 * recursively. SendOverConnection opens one socket and stream per hop and runs proxy
 * authentication, while Exchange writes the request and reads back an HttpReply that holds the
 * parsed HttpResponse and the decoded body in memory. The direct-connection path needs ResolveHost
 * to run before OpenStream, because OpenStream reads the target address from a static cache that
 * ResolveHost fills. FormBuilder stands apart and renders form fields, byte arrays and images into
 * one multipart string.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Collections.Specialized;
using System.Collections.Generic;
using System.Text;
using System.Globalization;
using System.Net.Security;
using System.Security.Authentication;
using System.Drawing;
using System.Drawing.Imaging;
using App.Http;
using App.Strings;
namespace App.Text {
    /// <summary>
    /// Holds a parsed response head: the status code, the status line text after the protocol, and
    /// the headers inherited from HeaderCollection. It can be parsed from text, deep-cloned,
    /// serialized back to text or bytes, and searched for cookies and NTLM proxy challenges.
    /// </summary>
    public class HttpResponse : HeaderCollection , System.ICloneable {
        /// <summary>
        /// This is a public field, not a property, so Int32.TryParse in Contains can write into it
        /// directly through out.
        /// </summary>
        public int StatusCode;
        private string statusText;
        /// <summary>
        /// Despite its name, this holds the rest of the status line after the protocol token, such
        /// as "404 Not Found", and Serialize writes it back after ProtocolVersion.
        /// </summary>
        public string Method {
            get {
                return statusText;
            }
            set {
                statusText = value;
            }
        }
        /// <summary>
        /// Parses response text into a new instance and returns null for anything unusable. For an
        /// input such as "HTTP/1.1 404 Not Found" whose protocol matches the prefix,
        /// ProtocolVersion becomes "HTTP/1.1", Method becomes "404 Not Found" and StatusCode
        /// becomes 404.
        /// </summary>
        public static HttpResponse Contains(string text) {
            int headerEnd = text.IndexOf(StringTable.HeaderEnd(), StringComparison.Ordinal);
            // The terminator was either not found (-1) or sits at position 0, so the whole text is
            // taken as the head; empty text then has length 0 and falls through to null.
            if (headerEnd < 1) {
                headerEnd = text.Length;
            }
            if (headerEnd >= 1) {
                // Only the head is kept, without the terminator and any body after it, and CRLF is
                // reduced to LF so the split on '\n' handles both line-ending styles.
                string headerText = text.Substring(0 , headerEnd).Replace(StringTable.CrLf(), StringTable.Lf());
                string[] lines;
                HttpResponse response;
                int space;
                bool parsed;
                string group;
                lines = headerText.Split('\n');
                if (lines.Length < 1) {
                    return null;
                }
                response = new HttpResponse();
                space = lines[0].IndexOf(' ');
                // The protocol token must be non-empty; a first line with no space, or one
                // starting with a space, yields null.
                if (space > 0) {
                    response.ProtocolVersion = lines[0].Substring(0 , space).ToUpper();
                    lines[0] = lines[0].Substring(space + 1).Trim();
                    // The prefix check ignores case, and ToUpper above makes the stored version
                    // uppercase whatever the input case.
                    if (!response.ProtocolVersion.StartsWith(StringTable.ProtocolPrefix() , StringComparison.OrdinalIgnoreCase)) {
                        return null;
                    }
                    response.Method = lines[0];
                    // The status code is the first token of the remainder, or the whole remainder
                    // when there is no reason phrase, as in a bare "204".
                    space = lines[0].IndexOf(' ');
                    if (space > 0) {
                        parsed = Int32.TryParse(lines[0].Substring(0 , space).Trim(), NumberStyles.Integer, NumberFormatInfo.InvariantInfo, out response.StatusCode);
                    }
                    else {
                        parsed = Int32.TryParse(lines[0].Trim(), NumberStyles.Integer, NumberFormatInfo.InvariantInfo, out response.StatusCode);
                    }
                    // TryParse leaves 0 on failure, so returning null here stops callers from
                    // receiving a response whose status code is 0.
                    if (!parsed) {
                        return null;
                    }
                    group = String.Empty;
                    // Header lines start at index 1, after the status line; group starts empty and
                    // is passed by reference so ParseHeaderLines can carry it from one line to the
                    // next.
                    ParseHeaderLines(response, lines, 1, ref group);
                    return response;
                }
            }
            return null;
        }
        public HttpResponse() {
            // Method starts empty rather than null so that Serialize and callers can use it before
            // any parse.
            Method = String.Empty;
        }
        /// <summary>
        /// Re-parses text into this instance: any exception from parsing is swallowed and reported
        /// as false, and on false every field stays as it was.
        /// </summary>
        public bool RemoveAll(string text) {
            HttpResponse parsed = null;
            try {
                parsed = HttpResponse.Contains(text);
            }
            catch {
            }
            if (parsed != null) {
                StatusCode = parsed.StatusCode;
                Method = parsed.Method;
                ProtocolVersion = parsed.ProtocolVersion;
                // The parsed instance's header list object itself is taken over; the parsed
                // instance is not used again.
                headers = parsed.headers;
                return true;
            }
            return false;
        }
        /// <summary>
        /// Finds the first Proxy-Authenticate header, matched without regard to case, whose value
        /// starts with the NTLM scheme string (a case-sensitive match), and returns true for it
        /// even when no challenge text follows.
        /// </summary>
        public bool TryGetNtlmChallenge (out string challenge) {
            challenge = string.Empty;
            for (int index = 0; index < headers.Count; index++) {
                if (String.Equals(headers[index].Name, StringTable.ProxyAuthenticateHeader(), StringComparison.OrdinalIgnoreCase) && !String.IsNullOrEmpty(headers[index].Value) && headers[index].Value.StartsWith(StringTable.NtlmScheme())) {
                    // A value of length 4 or less leaves challenge empty, and a value of exactly
                    // length 5 yields an empty Substring; otherwise everything from index 5 on is
                    // returned.
                    if (headers[index].Value.Length > 4) {
                        challenge = headers[index].Value.Substring(5);
                    }
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// MemberwiseClone copies StatusCode, Method and ProtocolVersion, and a new list of cloned
        /// headers then replaces the shared one, so header edits on the copy leave the original
        /// untouched.
        /// </summary>
        public object Clone() {
            HttpResponse copy = (HttpResponse) MemberwiseClone();
            copy.headers = new List<HttpHeader> (headers.Count);
            foreach (HttpHeader header in headers) {
                copy.headers.Add((HttpHeader) header.Clone());
            }
            return copy;
        }
        public byte[] ToBytes (bool includeStatusLine, bool includeTerminator) {
            // ASCII encoding turns every character outside the ASCII range into '?', so non-ASCII
            // header values are not sent as written.
            return System.Text.Encoding.ASCII.GetBytes(Serialize(includeStatusLine, includeTerminator));
        }
        public override string ToString() {
            // Gives the status line and headers without the blank line that ends a head.
            return Serialize(true, false);
        }
        /// <summary>
        /// Writes each header as name, separator and value followed by CRLF, in list order;
        /// includeTerminator adds one more CRLF so the text forms a complete head.
        /// </summary>
        public string Serialize(bool includeStatusLine, bool includeTerminator) {
            System.Text.StringBuilder builder = new System.Text.StringBuilder (512);
            if (includeStatusLine) {
                builder.AppendFormat(StringTable.StatusLineFormat(), ProtocolVersion, Method);
            }
            for (int index = 0; index < headers.Count; index++) {
                builder.Append(headers[index].Name + StringTable.HeaderSeparator() + headers[index].Value + StringTable.CrLf());
            }
            if (includeTerminator) {
                builder.Append(StringTable.CrLf());
            }
            return builder.ToString();
        }
        /// <summary>
        /// Collects the value of every Set-Cookie header, matched without regard to case, into a
        /// new AuthParameters; the result is empty when there are none.
        /// </summary>
        public AuthParameters GetCount() {
            AuthParameters cookies = new AuthParameters();
            foreach (HttpHeader header in this) {
                if (string.Equals(header.Name, StringTable.SetCookieHeader(), StringComparison.InvariantCultureIgnoreCase)) {
                    cookies.AddParsed(header.Value);
                }
            }
            return cookies;
        }
    }
}
namespace App.Text {
    /// <summary>
    /// Per-request settings plus the whole send pipeline. Instances come only from Create or
    /// CreateFromUrl, or from subclasses, because the constructors are protected.
    /// </summary>
    public class HttpRequest2 {
        private bool followRedirects;
        private int maxRedirects;
        private string method;
        private string referer;
        private string userAgent;
        private string accept;
        private string contentType;
        private bool keepAlive;
        private int timeout;
        private Uri uri;
        private string body;
        private Renrorix.Net.Interfaces.IProxy proxy;
        private AuthParameters cookies;
        private NameValueCollection headers;
        /// <summary>
        /// This cache is static and shared by all instances and threads, keyed by the normalized
        /// host name. Entries are never removed, so the one IPv4 address picked for a host is
        /// reused for the life of the process.
        /// </summary>
        private static readonly System.Collections.Concurrent.ConcurrentDictionary<string , IPAddress> hostAddresses = new System.Collections.Concurrent.ConcurrentDictionary<string, IPAddress> ();
        public bool FollowRedirects {
            get {
                return followRedirects;
            }
            set {
                followRedirects = value;
            }
        }
        /// <summary>
        /// Compared with the recursion depth in SendRequest; left at its default of 0 with
        /// FollowRedirects on, the first redirect (depth 1) already throws.
        /// </summary>
        public int MaxRedirects {
            get {
                return maxRedirects;
            }
            set {
                maxRedirects = value;
            }
        }
        public string Method {
            get {
                return method;
            }
            set {
                method = value;
            }
        }
        public string Referer {
            get {
                return referer;
            }
            set {
                referer = value;
            }
        }
        public string UserAgent {
            get {
                return userAgent;
            }
            set {
                userAgent = value;
            }
        }
        public string Accept {
            get {
                return accept;
            }
            set {
                accept = value;
            }
        }
        public string ContentType {
            get {
                return contentType;
            }
            set {
                contentType = value;
            }
        }
        public bool KeepAlive {
            get {
                return keepAlive;
            }
            set {
                keepAlive = value;
            }
        }
        /// <summary>
        /// Given in milliseconds and used for both send and receive; 0 is replaced by 30000 in
        /// CreateSocket.
        /// </summary>
        public int Timeout {
            get {
                return timeout;
            }
            set {
                timeout = value;
            }
        }
        public Uri Uri {
            get {
                return uri;
            }
            protected set {
                uri = value;
            }
        }
        /// <summary>
        /// Encoded with code page 1252 in Send; a null or empty body sends no content and no
        /// Content-Length, and the method then defaults to GET.
        /// </summary>
        public string Body {
            get {
                return body;
            }
            set {
                body = value;
            }
        }
        public Renrorix.Net.Interfaces.IProxy Proxy {
            get {
                return proxy;
            }
            set {
                proxy = value;
            }
        }
        /// <summary>
        /// When set, this collection both supplies the Cookie header and receives every Set-Cookie
        /// value from each reply, including replies along a redirect chain.
        /// </summary>
        internal AuthParameters Cookies {
            get {
                return cookies;
            }
            set {
                cookies = value;
            }
        }
        /// <summary>
        /// These extra headers are applied last in SendRequest and replace any built-in header that
        /// has the same name.
        /// </summary>
        public NameValueCollection Headers {
            get {
                return headers;
            }
            set {
                headers = value;
            }
        }
        protected HttpRequest2() {
        }
        protected HttpRequest2(Uri requestUri)
            : this () {
            Uri = requestUri;
        }
        public static HttpRequest2 Create(Uri requestUri) {
            return new HttpRequest2(requestUri);
        }
        public static HttpRequest2 CreateFromUrl(string url) {
            // The Uri constructor throws on a malformed or relative URL, so this fails before any
            // network activity.
            return new HttpRequest2(new Uri(url));
        }
        /// <summary>
        /// Passing true adds the header and creates the collection if needed; false removes
        /// nothing, and calling with true twice stores the value twice, which the
        /// NameValueCollection indexer returns comma-joined.
        /// </summary>
        public void SetXmlHttpRequest(bool value) {
            if (value) {
                (Headers ?? (Headers = new NameValueCollection ())).Add(StringTable.RequestedWithHeaderName(), StringTable.XmlHttpRequestHeaderValue());
            }
        }
        public HttpReply Send() {
            // The array is sized by Count, and the key loop fills every slot; a key with several
            // values becomes one header whose value the indexer joins with commas.
            HttpHeader[] extraHeaders = new HttpHeader[Headers == null ? 0 : Headers.Count];
            if (Headers != null) {
                for (int index = 0; index < Headers.Keys.Count; index++) {
                    string key = Headers.Keys[index];
                    extraHeaders[index] = new HttpHeader (key, Headers[key]);
                }
            }
            // The body is encoded with code page 1252 (null becomes the empty text), and the
            // redirect count starts at 0.
            return SendRequest(Uri, Method, ContentType, System.Text.Encoding.GetEncoding(1252).GetBytes(Body ?? StringTable.EmptyText()), KeepAlive, Cookies, extraHeaders, 0);
        }
        /// <summary>
        /// Builds one request for target, sends it, and follows a Location header by calling itself
        /// with redirectCount + 1.
        /// </summary>
        private HttpReply SendRequest(Uri target, string requestMethod, string referrer, byte[] content, bool useKeepAlive, AuthParameters requestCookies, HttpHeader[] extraHeaders, int redirectCount) {
            // With MaxRedirects set to 3, depths 1 to 3 are followed and depth 4 throws, so at
            // most three redirects are taken.
            if (redirectCount > MaxRedirects) {
                throw new Renrorix.Net.HttpException(StringTable.RedirectLimitMessage (), Renrorix.Net.HttpExceptionStatus.InfiniteRedirect);
            }
            // An empty body is treated as no body, so the request gets no Content-Length header
            // and the method defaults to GET.
            if (content != null && content.Length == 0) {
                content = null;
            }
            bool viaHttpProxy = Proxy != null && Proxy.ProxyType == Renrorix.Net.Interfaces.ProxyTypes.HTTP;
            HttpRequest request = new HttpRequest ();
            // An HTTP proxy needs the absolute URI as the request target; a direct or socket-level
            // proxy connection sends only path and query, such as "/a?b=1".
            request.Target = viaHttpProxy ? target.AbsoluteUri : target.PathAndQuery;
            // An explicit Method always wins; otherwise the request is GET without a body and POST
            // with one.
            request.Method = requestMethod ?? (content == null ? StringTable.GetMethod() : StringTable.PostMethod());
            request.Host = target.Scheme;
            // The Host header carries the normalized host name without the port.
            request.SetHeader(StringTable.HostHeader(), HostNormalizer.Normalize(target.Host));
            if (!String.IsNullOrEmpty(Accept)) {
                request.SetHeader(StringTable.AcceptHeader(), Accept);
            }
            if (!String.IsNullOrEmpty(UserAgent)) {
                request.SetHeader(StringTable.UserAgentHeader(), UserAgent);
            }
            if (!String.IsNullOrEmpty(Referer)) {
                request.SetHeader(StringTable.RefererHeader(), Referer);
            }
            if (!String.IsNullOrEmpty(ContentType)) {
                request.SetHeader(StringTable.ContentTypeHeader(), ContentType);
            }
            // Accept-Encoding is always sent; Exchange passes the body through ContentDecoder,
            // which works from the response headers.
            request.SetHeader(StringTable.AcceptEncodingHeader(), StringTable.AcceptEncodingValue());
            if (useKeepAlive) {
                request.SetHeader(StringTable.ConnectionHeader(), StringTable.KeepAliveValue());
            }
            // A Cookie header is sent only when the collection has parameters, and its value is
            // built for the normalized target host.
            if (requestCookies != null && requestCookies.HasParameters) {
                request.SetHeader(StringTable.CookieHeader(), requestCookies.BuildHeaderValue(HostNormalizer.Normalize(target.Host)));
            }
            if (content != null) {
                request.SetHeader(StringTable.ContentLengthHeader(), content.Length.ToString());
            }
            // Each extra header first removes all headers of the same name and is then added, so
            // an extra User-Agent, for example, replaces the one set above.
            for (int index = 0; index < extraHeaders.Length; index++) {
                HttpHeader header = extraHeaders[index];
                ((HeaderCollection) request).RemoveAll(header.Name);
                ((HeaderCollection) request).AddHeader(header);
            }
            HttpReply reply = SendOverConnection(target, request, content, requestCookies);
            // Any non-empty Location header triggers a redirect, whatever the status code.
            if (FollowRedirects && ((HeaderCollection) reply.Response)[StringTable.LocationHeader()].Length > 0) {
                Uri location = ResolveRedirect(((HeaderCollection) reply.Response)[StringTable.LocationHeader()], target);
                // Each redirect is a body-less GET that keeps the keep-alive choice, the extra
                // headers and the cookie collection. Exchange has already added this reply's
                // Set-Cookie values to that collection, so they are sent on the next hop.
                reply = SendRequest(location, StringTable.GetMethod(), target.AbsoluteUri, (byte[]) null, useKeepAlive, requestCookies, extraHeaders, redirectCount + 1);
            }
            return reply;
        }
        /// <summary>
        /// Uses one socket per call and closes it in finally, even when an exchange throws. By then
        /// the reply body has already been copied into memory, so the returned reply does not
        /// depend on the socket. The steps run in order: create the socket, resolve the host, open
        /// the stream, authenticate, then exchange.
        /// </summary>
        private HttpReply SendOverConnection(Uri target, HttpRequest request, byte[] content, AuthParameters requestCookies) {
            ProxySocket socket = null;
            HttpReply reply;
            try {
                // The scheme comparison is ordinal and case-sensitive.
                bool secure = string.Equals(target.Scheme, StringTable.HttpsScheme ());
                socket = CreateSocket(Proxy);
                // Through an HTTP proxy the proxy looks the target host up, so it is resolved here
                // only for the other connections, which connect to its address.
                if (Proxy == null || Proxy.ProxyType != Renrorix.Net.Interfaces.ProxyTypes.HTTP) {
                    ResolveHost(target.Host);
                }
                // For the direct and socket-level proxy paths, OpenStream looks the target address
                // up in the cache, so ResolveHost above must already have run.
                System.IO.Stream stream = OpenStream(socket, Proxy, HostNormalizer.Normalize(target.Host), secure, target.Port);
                // Only an HTTP proxy with a non-null Login is authenticated here; other proxy
                // types get their credentials on the socket in CreateSocket.
                if (Proxy != null && Proxy.ProxyType == Renrorix.Net.Interfaces.ProxyTypes.HTTP && Proxy.Login != null) {
                    // Basic credentials are built by formatting Login and Password, encoding the
                    // result as ASCII and then as Base64.
                    request.SetHeader(StringTable.ProxyAuthorizationHeader(), StringTable.BasicAuthPrefix() + Convert.ToBase64String(Encoding.ASCII.GetBytes(String.Format(StringTable.CredentialsFormat (), Proxy.Login, Proxy.Password))));
                    try {
                        // NTLM proxy authentication takes up to three rounds on this same stream:
                        // Basic first; if Exchange raises the NTLM exception, a negotiate message;
                        // if it is raised again, an authenticate message built from the proxy's
                        // challenge. NTLM binds authentication to a connection, so every round
                        // must reuse this stream.
                        reply = Exchange(stream, request, content, requestCookies);
                    }
                    catch (Renrorix.Net.NtlmAuthenticationRequeredException) {
                        request.SetHeader(StringTable.ProxyAuthorizationHeader(), StringTable.NtlmAuthPrefix() + new NtlmNegotiator(Proxy.Domain).CreateMessage());
                        try {
                            reply = Exchange(stream, request, content, requestCookies);
                        }
                        catch (Renrorix.Net.NtlmAuthenticationRequeredException challengeException) {
                            // The challenge text that Exchange put into the exception's Status is
                            // parsed to get the server challenge.
                            NtlmChallengeParser parser = new NtlmChallengeParser (challengeException.Status);
                            NtlmAuthenticateMessage authenticator = new NtlmAuthenticateMessage (Proxy.Domain, Proxy.Login, Proxy.Password);
                            authenticator.Challenge = parser.GetChallenge();
                            request.SetHeader(StringTable.ProxyAuthorizationHeader(), StringTable.NtlmAuthPrefix() + authenticator.EncodeBase64());
                            // If this third round raises the NTLM exception again, it is not
                            // caught here and propagates to the caller.
                            reply = Exchange(stream, request, content, requestCookies);
                        }
                    }
                }
                else {
                    reply = Exchange(stream, request, content, requestCookies);
                }
                // Each hop stamps its own target here; after redirects, the returned reply comes
                // from the last hop, so ResponseUri is the final URI.
                reply.ResponseUri = target;
            }
            finally {
                if (socket != null) {
                    socket.Close();
                }
            }
            return reply;
        }
        private static Uri ResolveRedirect (string location, Uri baseUri) {
            // TrimStart with an empty character array removes leading white space.
            location = location.TrimStart(new char[] {});
            if (location.StartsWith(StringTable.AbsoluteUrlPrefix())) {
                return new Uri (location);
            }
            if (location.StartsWith (StringTable.Slash())) {
                // A value starting with a slash keeps the base scheme and authority, including any
                // port, and replaces the path.
                return new Uri (baseUri.Scheme + StringTable.SchemeSeparator() + baseUri.Authority + location);
            }
            {
                string absoluteUri = baseUri.AbsoluteUri;
                // The query and anything after a space are dropped, so that only the base path
                // remains.
                string text = absoluteUri.Split('?', ' ')[0];
                if (location.StartsWith(StringTable.QueryPrefix ())) {
                    return new Uri(text + location);
                }
                // A relative path replaces everything after the last '/' of the base path.
                return new Uri(text.Remove(text.LastIndexOf('/')) + StringTable.Slash() + location);
            }
        }
        /// <summary>
        /// Double-checked locking: the outer check reads without the lock, which the concurrent
        /// dictionary allows, and the inner check stops two threads from both adding the same host.
        /// </summary>
        private static void ResolveHost(string host) {
            // The host is normalized so that the cache key matches the one OpenStream uses for its
            // lookup.
            host = HostNormalizer.Normalize (host);
            if (!hostAddresses.ContainsKey(host)) {
                lock (hostAddresses) {
                    if (!hostAddresses.ContainsKey(host)) {
                        try {
                            // Only IPv4 addresses are kept, because the sockets are created for
                            // InterNetwork.
                            IEnumerable<IPAddress> addresses = Dns.GetHostAddresses(host);
                            List<IPAddress> ipv4Addresses = new List<IPAddress> ();
                            foreach (IPAddress item in addresses) {
                                if (item.AddressFamily == AddressFamily.InterNetwork) {
                                    ipv4Addresses.Add(item);
                                }
                            }
                            {
                                // One address is picked at random with a new Random. If no IPv4
                                // address was found, Next(0) returns 0 and indexing the empty list
                                // throws; the catch below then reports a resolve error and nothing
                                // is cached.
                                IPAddress value = ipv4Addresses [new Random().Next(ipv4Addresses.Count)];
                                // Under the lock, after the second ContainsKey check, the key is
                                // absent, so this TryAdd stores the address.
                                hostAddresses.TryAdd(host, value);
                            }
                        }
                        catch (Exception resolveException) {
                            // Any lookup failure, including one with no IPv4 address, surfaces as
                            // an HttpException that names the host and keeps the original
                            // exception as inner.
                            throw new Renrorix.Net.HttpException(string.Format(StringTable.HostResolveErrorFormat(), host), resolveException);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Creates an IPv4 TCP socket. For a proxy that is not HTTP, the proxy endpoint and
        /// credentials are set on the socket itself, and the proxy address must be an IP literal,
        /// because IPAddress.Parse throws on a host name.
        /// </summary>
        private ProxySocket CreateSocket(Renrorix.Net.Interfaces.IProxy connectionProxy) {
            ProxySocket socket = new ProxySocket (AddressFamily.InterNetwork , SocketType.Stream , ProtocolType.Tcp );
            if (connectionProxy != null && connectionProxy.ProxyType != Renrorix.Net.Interfaces.ProxyTypes.HTTP) {
                try {
                    socket.SetProxyEndPoint(new IPEndPoint (IPAddress.Parse(connectionProxy.Address), connectionProxy.Port));
                    if (connectionProxy.Login != null) {
                        socket.SetLogin(connectionProxy.FullLogin);
                        // A null password is sent as an empty string once a login is present.
                        socket.SetPassword(connectionProxy.Password ?? string.Empty);
                    }
                }
                catch (Exception proxyException) {
                    // A bad proxy address or port is reported with both values attached to the
                    // exception's Data, so the caller can see which proxy failed.
                    Renrorix.Net.HttpException error = new Renrorix.Net.HttpException (StringTable.ProxyAddressError(), proxyException);
                    error.Data.Add(StringTable.ProxyAddressKey(), connectionProxy.Address);
                    error.Data.Add(StringTable.ProxyPortKey(), connectionProxy.Port);
                    throw error;
                }
            }
            // Disabling Nagle's algorithm lets small writes, such as a request head, go out at
            // once.
            socket.NoDelay = true;
            // With no proxy the socket is marked as HTTP; OpenStream then takes its non-proxy
            // branch and connects to the cached target address.
            socket.SetProxyKind(connectionProxy == null ? Renrorix.Net.Interfaces.ProxyTypes.HTTP : connectionProxy.ProxyType);
            // A Timeout of 0 gives 30000 ms for both directions; a Timeout of 5000 gives 5000 ms.
            socket.SendTimeout = socket.ReceiveTimeout = Timeout == 0 ? 30000 : Timeout;
            return socket;
        }
        /// <summary>
        /// Connects and returns a plain or TLS stream. An HTTP proxy is connected to directly and,
        /// for HTTPS, a CONNECT tunnel is opened first; any other case connects to the cached
        /// target address. Socket and TLS failures are mapped to the library's own exception types.
        /// </summary>
        private static Stream OpenStream(ProxySocket socket, Renrorix.Net.Interfaces.IProxy connectionProxy, string host, bool secure, int port) {
            try {
                NetworkStream networkStream;
                if (connectionProxy != null && connectionProxy.ProxyType == Renrorix.Net.Interfaces.ProxyTypes.HTTP) {
                    IPAddress proxyAddress;
                    // The proxy address may be a host name, which is then resolved through the
                    // same shared cache.
                    if (!IPAddress.TryParse(connectionProxy.Address, out proxyAddress)) {
                        ResolveHost(connectionProxy.Address);
                        proxyAddress = hostAddresses[connectionProxy.Address];
                    }
                    socket.ConnectThroughProxy((EndPoint) new IPEndPoint (proxyAddress, connectionProxy.Port));
                    // The NetworkStream owns the socket, so closing either one closes the
                    // connection.
                    networkStream = new NetworkStream (socket, true);
                    // HTTPS through an HTTP proxy needs a CONNECT tunnel to "host:port", such as
                    // "example.com:443", with Basic credentials when a login is set; any status
                    // other than 200 aborts before TLS starts.
                    if (secure) {
                        HttpRequest connectRequest = new HttpRequest ();
                        connectRequest.Target = host + StringTable.PortSeparator() + port;
                        connectRequest.Method = StringTable.ConnectMethod();
                        connectRequest.SetHeader(StringTable.HostHeader(), host);
                        if (connectionProxy.Login != null) {
                            connectRequest.SetHeader(StringTable.ProxyAuthorizationHeader(), StringTable.BasicAuthPrefix() + Convert.ToBase64String(Encoding.ASCII.GetBytes(String.Format(StringTable.CredentialsFormat (), connectionProxy.Login, connectionProxy.Password))));
                        }
                        // The CONNECT exchange sends no body and no cookies.
                        HttpReply connectReply = Exchange(networkStream, connectRequest, (byte[]) null, (AuthParameters) null);
                        if (connectReply.Response.StatusCode != 200) {
                            throw new Renrorix.Net.HttpException(StringTable.TunnelFailedMessage());
                        }
                    }
                }
                else {
                    // The cached address must exist; a missing host here throws
                    // KeyNotFoundException, which the catch below wraps as a socket connect error.
                    socket.ConnectThroughProxy((EndPoint) new IPEndPoint (hostAddresses[host], port));
                    networkStream = new NetworkStream (socket, true);
                }
                if (!secure) {
                    return networkStream;
                }
                // TLS runs over the plain stream, or over the tunnel, with the callback below
                // deciding whether to accept the certificate; false means closing the SslStream
                // also closes the inner stream.
                SslStream sslStream = new SslStream (networkStream, false, new RemoteCertificateValidationCallback (ValidateServerCertificate));
                // The host name is both sent to the server and checked against its certificate,
                // and any mismatch shows up as a policy error in the callback.
                sslStream.AuthenticateAsClient(host);
                return sslStream;
            }
            catch (Exception connectException) {
                // Socket errors whose codes are in the first group become ConnectionException,
                // with the code in the message; code 10060 becomes TimeOutException.
                if (connectException is SocketException) {
                    int errorCode = ((SocketException) connectException).ErrorCode;
                    if (errorCode == 10061 || errorCode == 10054 || errorCode == 10053) {
                        throw new Renrorix.Net.ConnectionException(string.Format(StringTable.ConnectionErrorFormat(), errorCode), connectException);
                    }
                    if (errorCode == 10060) {
                        throw new Renrorix.Net.TimeOutException(StringTable.ConnectTimeoutMessage(), connectException);
                    }
                }
                // A bare throw rethrows the TimeoutException with its original stack trace.
                if (connectException is TimeoutException) {
                    throw;
                }
                if (connectException is ProtocolViolationException) {
                    throw new Renrorix.Net.ConnectionException (StringTable.ProtocolViolationMessage (), connectException);
                }
                // A proxy login failure from the socket becomes ProxyException, and a failed TLS
                // handshake becomes ProxyAuthException.
                if (connectException is Renrorix.Net.ProxyAuthException) {
                    throw new Renrorix.Net.ProxyException (StringTable.ProxyAuthFailedMessage(), connectException);
                }
                if (connectException is AuthenticationException) {
                    throw new Renrorix.Net.ProxyAuthException(StringTable.SslAuthFailedMessage());
                }
                {
                    // Everything else becomes a socket connect error carrying the host and, when
                    // present, the proxy address and port in Data.
                    Renrorix.Net.HttpException error = new Renrorix.Net.HttpException (StringTable.SocketConnectErrorMessage(), connectException, Renrorix.Net.HttpExceptionStatus.SocketConnectError);
                    error.Data.Add(StringTable.HostHeader(), host);
                    if (connectionProxy != null) {
                        error.Data.Add(StringTable.ProxyAddressKey(), connectionProxy.Address);
                        error.Data.Add(StringTable.ProxyPortKey(), connectionProxy.Port);
                    }
                    throw error;
                }
            }
        }
        private static bool ValidateServerCertificate (object sender, System.Security.Cryptography.X509Certificates.X509Certificate certificate, System.Security.Cryptography.X509Certificates.X509Chain chain, SslPolicyErrors policyErrors) {
            // A certificate is accepted only when there are no policy errors; a name mismatch, a
            // chain problem or a missing certificate each fails the handshake.
            return policyErrors == SslPolicyErrors.None;
        }
        /// <summary>
        /// Performs one round trip on an already open stream: a single write of head and body, a
        /// full response read, NTLM detection, body decoding, and optional cookie collection.
        /// </summary>
        private static HttpReply Exchange (Stream stream, HttpRequest request, byte[] content, AuthParameters requestCookies) {
            HttpReply reply = new HttpReply ();
            try {
                // The head is encoded with code page 1252 and joined with the body into one
                // buffer, so a single Write sends the whole request.
                byte[] headerBytes = Encoding.GetEncoding(1252).GetBytes(request.FormatText(true, true));
                byte[] message = new byte[headerBytes.Length + (content == null ? 0 : content.Length)];
                headerBytes.CopyTo(message, 0);
                if (content != null) {
                    content.CopyTo(message, headerBytes.Length);
                }
                stream.Write(message, 0, message.Length);
                stream.Flush();
                HttpResponseReader reader = new HttpResponseReader (stream);
                reader.ReadResponse(request);
                reply.Response = reader.Response;
                // This check runs before the body is decoded, so a 407 carrying an NTLM challenge
                // throws and SendOverConnection can retry on the same stream.
                CheckNtlmChallenge(reply.Response);
                byte[] decoded = ContentDecoder.DecodeContent(reader.Response, reader.TakeRemainingBytes());
                // The stream is writable and publicly visible, so GetBuffer works on it; it is
                // rewound so readers start at the first byte.
                reply.ContentStream = new System.IO.MemoryStream (decoded, 0, decoded.Length, true, true);
                reply.ContentStream.Position = 0;
                if (requestCookies != null) {
                    // The caller's collection is changed in place, which is how cookies set on one
                    // hop reach the next redirect.
                    CollectCookies(reply, requestCookies);
                }
            }
            catch (Renrorix.Net.HttpException) {
                throw;
            }
            catch (System.Exception ex) {
                // Socket errors wrapped in an IOException are mapped as in OpenStream, but a
                // timeout here uses the read-timeout message.
                if (ex is System.IO.IOException && ex.InnerException is SocketException) {
                    int errorCode = ((SocketException) ex.InnerException).ErrorCode;
                    if (errorCode == 10061 || errorCode == 10054 || errorCode == 10053) {
                        throw new Renrorix.Net.ConnectionException (string.Format(StringTable.ConnectionErrorFormat(), errorCode), ex);
                    }
                    if (errorCode == 10060) {
                        throw new Renrorix.Net.TimeOutException(StringTable.ReadTimeoutMessage(), ex);
                    }
                }
                // Any other failure becomes an HttpException with status
                // ErrorReadingNetworkStream, and the original message is included in its text.
                Renrorix.Net.HttpException readException = new Renrorix.Net.HttpException (string.Format(StringTable.ReadErrorFormat(), ex.Message), ex, Renrorix.Net.HttpExceptionStatus.ErrorReadingNetworkStream);
                throw readException;
            }
            return reply;
        }
        /// <summary>
        /// Throws only for status 407 with an NTLM Proxy-Authenticate header; a null response, any
        /// other status, or a 407 without such a header returns normally, so the caller gets the
        /// reply as it is.
        /// </summary>
        private static void CheckNtlmChallenge(HttpResponse response) {
            if (response == null) {
                return;
            }
            string challenge;
            int statusCode = response.StatusCode;
            if (statusCode != 407) {
                return;
            }
            if (response.TryGetNtlmChallenge(out challenge)) {
                throw new Renrorix.Net.NtlmAuthenticationRequeredException(StringTable.NtlmRequiredMessage(), challenge);
            }
        }
        /// <summary>
        /// Adds the value of every Set-Cookie header, matched without regard to case, to the
        /// caller's collection; headers of other names are skipped.
        /// </summary>
        private static void CollectCookies(HttpReply reply, AuthParameters requestCookies) {
            foreach (HttpHeader item in reply.Response) {
                if (String.Equals(item.Name, StringTable.SetCookieHeader(), StringComparison.OrdinalIgnoreCase)) {
                    requestCookies.AddParsed(item.Value);
                }
            }
        }
    }
}
namespace App.Text {
    /// <summary>
    /// Result of one exchange: the parsed response head, the decoded body held in memory, and the
    /// URI that was requested for it.
    /// </summary>
    public class HttpReply {
        private HttpResponse response;
        private System.IO.MemoryStream contentStream;
        private Uri responseUri;
        public HttpResponse Response {
            get {
                return response;
            }
            set {
                response = value;
            }
        }
        public System.IO.MemoryStream ContentStream {
            get {
                return contentStream;
            }
            set {
                contentStream = value;
            }
        }
        public Uri ResponseUri {
            get {
                return responseUri;
            }
            set {
                responseUri = value;
            }
        }
        /// <summary>
        /// Rewinds before and after reading, so repeated calls and GetBodyStream all see the whole
        /// body. The reader is not disposed, because disposing a StreamReader closes the stream it
        /// reads.
        /// </summary>
        public string ReadText (System.Text.Encoding encoding) {
            ContentStream.Position = 0;
            string text = new System.IO.StreamReader (ContentStream, encoding).ReadToEnd();
            ContentStream.Position = 0;
            return text;
        }
        public System.IO.MemoryStream GetBodyStream() {
            // The same stream instance is returned each time, so reading from it moves the
            // position that ReadText and later callers share.
            ContentStream.Position = 0;
            return ContentStream;
        }
        public AuthParameters GetHeaders() {
            // With no parsed response, an empty collection is returned rather than null.
            if (Response == null) {
                return new AuthParameters();
            }
            // Despite the method names, this returns the Set-Cookie values collected by GetCount,
            // not the full header set.
            return Response.GetCount();
        }
        public HttpReply() {
        }
    }
}
namespace App.Text {
    /// <summary>
    /// Builds a multipart form body as text: each field, file or image is appended to one
    /// StringBuilder, and Build wraps the result in the body format with the boundary.
    /// </summary>
    public class FormBuilder {
        /// <summary>
        /// Controls the image format in AddImage: CookieMode.Disabled gives JPEG, and any other
        /// value gives PNG.
        /// </summary>
        private CookieMode mode;
        private StringBuilder body = new StringBuilder ();
        public CookieMode Mode {
            get {
                return mode;
            }
            set {
                mode = value;
            }
        }
        public static HttpHeader CreateContentHeader() {
            return new HttpHeader (StringTable.ContentTypeHeader(), StringTable.MultipartContentType());
        }
        /// <summary>
        /// Returns the same content-type value that CreateContentHeader puts in its header.
        /// </summary>
        public static string GetBoundary() {
            return (StringTable.MultipartContentType());
        }
        public string Build() {
            // Can be called at any time; with no fields added, the body slot in the format stays
            // empty.
            return string.Format(StringTable.FormBodyFormat(), body, StringTable.Boundary());
        }
        /// <summary>
        /// The default mode is Disabled, so images are encoded as JPEG.
        /// </summary>
        public static string Render (string format, params object[] args) {
            return Render(CookieMode.Disabled, format, args);
        }
        public static string Render (CookieMode renderMode , string format, params object[] args) {
            // A new builder is used for each call, so nothing carries over between Render calls.
            FormBuilder builder = new FormBuilder ();
            builder.Mode = renderMode;
            return builder.AppendFormat(format, args).ToString();
        }
        /// <summary>
        /// Builds fields from a query-style format. For example, "user={0}&amp;pic={1}" with args
        /// "bob" and a byte array first becomes "user=bob&amp;pic=" plus the marker and "1", giving
        /// a field user=bob and a file part named pic filled from args[1].
        /// </summary>
        public FormBuilder AppendFormat(string format, params object[] args) {
            // The marker must appear neither in the format nor in any argument's text; otherwise
            // no field is added and the ArgumentException at the end is thrown.
            if (!format.Contains(StringTable.PlaceholderMarker())) {
                bool argumentHasMarker = false;
                foreach (object item in args) {
                    if (item.ToString().Contains(StringTable.PlaceholderMarker())) {
                        argumentHasMarker = true;
                    }
                }
                if (!argumentHasMarker) {
                    object[] formatArgs = new object[args.Length];
                    for (int index = 0; index < args.Length; index++) {
                        // Image and byte-array arguments are replaced by the marker plus their
                        // index, so that they pass through string.Format as plain tokens.
                        if (!(args[index] is Image) && !(args[index] is byte[])) {
                            formatArgs[index] = args[index];
                        }
                        else {
                            formatArgs[index] = StringTable.PlaceholderMarker() + index;
                        }
                    }
                    format = string.Format(format, formatArgs);
                    string formatted = format;
                    // Pairs are split on '&' with no URL decoding, so an '&' inside a plain
                    // argument splits that value into another pair.
                    string[] pairs = formatted.Split(new char[] { '&' });
                    foreach (string pair in pairs) {
                        int separator = pair.IndexOf('=');
                        // A pair with no '=', or with '=' as its last character, becomes a field
                        // named after the whole pair with an empty value.
                        if (separator == -1 || separator == pair.Length - 1) {
                            AddField(pair, StringTable.EmptyText(), null, new string[] { });
                        }
                        else {
                            string name = pair.Substring(0, separator);
                            string value = pair.Substring(separator + 1);
                            if (!value.StartsWith(StringTable.PlaceholderMarker())) {
                                AddField(name, value, null, new string[] { });
                            }
                            else {
                                // The argument index is read from the fourth character on, so this
                                // lookup works when the marker is three characters long.
                                object obj = args[int.Parse(value.Substring(3))];
                                if (obj is Image) {
                                    AddImage(name, obj as Image, null);
                                }
                                else {
                                    if (!(obj is byte[])) {
                                        throw new Renrorix.Net.HttpException(StringTable.UnsupportedValueMessage());
                                    }
                                    AddFile(name, obj as byte[], null, new string[] { });
                                }
                            }
                        }
                    }
                    return this;
                }
            }
            throw new ArgumentException(StringTable.PlaceholderConflictMessage(), StringTable.FormatParameterName());
        }
        /// <summary>
        /// Appends one part: the boundary line, the disposition with the name and an optional file
        /// name, any extra header lines, a blank line, and then the value followed by a line break.
        /// </summary>
        public FormBuilder AddField (string name, string value, string fileName = null, params string[] additionalHeaders) {
            // Exactly one trailing character is removed, so this works when the suffix is a single
            // character.
            if (name.EndsWith(StringTable.FieldNameSuffix())) {
                name = name.Substring(0, name.Length - 1);
            }
            body.Append(StringTable.BoundaryPrefix()).AppendLine(StringTable.Boundary());
            body.Append(StringTable.DispositionPrefix()).Append(name).Append(StringTable.Quote());
            if (fileName != null) {
                body.Append(StringTable.FileNamePrefix()).Append(fileName);
            }
            body.AppendLine();
            for (int index = 0; index < additionalHeaders.Length; index++) {
                string header = additionalHeaders[index];
                body.AppendLine(header);
            }
            // The blank line separates the part headers from the content. AppendLine uses
            // Environment.NewLine, so the line endings follow the platform.
            body.AppendLine().AppendLine(value);
            return this;
        }
        public FormBuilder AddFile (string name, byte[] data, string fileName = null, params string[] additionalHeaders) {
            // Code page 1252 maps each byte to one character, so the file bytes are carried as
            // text inside the body.
            return AddField(name, Encoding.GetEncoding(1252).GetString(data), fileName, additionalHeaders);
        }
        public FormBuilder AddImage (string name, Image image, string fileName = null) {
            FormBuilder result;
            using (MemoryStream memoryStream = new MemoryStream ()) {
                // Disabled mode selects JPEG, as in the default Render overload; any other mode
                // selects PNG.
                bool useJpeg = Mode == CookieMode.Disabled;
                if (fileName == null) {
                    // Without a file name, the first 8 characters of a random file name are used,
                    // with an extension that matches the format.
                    fileName = Path.GetRandomFileName().Substring(0, 8) + (useJpeg ? StringTable.JpegExtension () : StringTable.PngExtension());
                }
                image.Save(memoryStream, useJpeg ? ImageFormat.Jpeg : ImageFormat.Png);
                // The file name is passed through FileNameFormat, and a content-type line for JPEG
                // or PNG is added as an extra part header.
                result = AddFile (name, memoryStream.ToArray(), string.Format(StringTable.FileNameFormat(), fileName), StringTable.ContentTypeLinePrefix() + (useJpeg ? StringTable.JpegMimeType () : StringTable.PngMimeType()));
            }
            return result;
        }
        public override string ToString() {
            // Gives the same text as Build, so Render and string conversions produce the complete
            // body.
            return Build();
        }
    }
}
