// Local replacement of the cloud drive service (items by path, sites, list drives, file versions):
// not the real service. It answers on the loopback listener it is given, under BaseUrl.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;

namespace CloudDriveServer
{
    public class CloudDrive : IDisposable
    {
        private readonly HttpListener listener;
        private readonly string token;
        private readonly Thread thread;
        private readonly object sync = new object();
        private readonly Dictionary<string, string> itemIds = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        private readonly Dictionary<string, string> listDrives = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        private readonly Dictionary<string, byte[]> versions = new Dictionary<string, byte[]>();

        /// <summary>Serves on a started listener; requests must carry the bearer token.</summary>
        public CloudDrive(HttpListener listener, string token)
        {
            this.listener = listener;
            this.token = token;
            BaseUrl = listener.Prefixes.First().TrimEnd('/') + "/v1.0";
            thread = new Thread(Serve) { IsBackground = true };
            thread.Start();
        }

        /// <summary>The address a client uses as its base URL.</summary>
        public string BaseUrl { get; }

        /// <summary>Host name of the root site (sites/root).</summary>
        public string SiteHostname { get; set; }

        /// <summary>An item at a path of a drive; the user's own drive is "me".</summary>
        public void AddItem(string driveId, string path, string itemId)
        {
            lock (sync) itemIds[driveId + ":" + path.Trim('/')] = itemId;
        }

        /// <summary>The document library drive of a list of a site ("host,siteId,webId").</summary>
        public void AddListDrive(string siteKey, string listId, string driveId)
        {
            lock (sync) listDrives[siteKey + "/" + listId] = driveId;
        }

        public void AddVersion(string driveId, string itemId, string versionId, byte[] content)
        {
            lock (sync) versions[driveId + "/" + itemId + "/" + versionId] = content;
        }

        private void Serve()
        {
            while (listener.IsListening)
            {
                HttpListenerContext context;
                try { context = listener.GetContext(); }
                catch (Exception) { return; }
                try { Answer(context); }
                catch (Exception) { context.Response.StatusCode = 500; }
                finally { context.Response.Close(); }
            }
        }

        private void Answer(HttpListenerContext context)
        {
            var response = context.Response;
            var auth = context.Request.Headers["Authorization"] ?? "";
            // Any request must carry exactly the token given to the constructor, with the scheme
            // in any case; the Graph service instead checks OAuth access tokens issued by its
            // identity platform.
            if (!auth.Equals("Bearer " + token, StringComparison.OrdinalIgnoreCase) || auth.Substring(7) != token)
            {
                // The 401 here, and the 404 and 500 answers below, carry no body, whereas the
                // Graph service answers errors with a JSON error object.
                response.StatusCode = 401;
                return;
            }

            // The HTTP method is not checked, so every method gets the GET answer, and query
            // options such as $select are dropped rather than applied as the Graph service does.
            var path = context.Request.RawUrl.Split('?')[0];
            if (!path.StartsWith("/v1.0/"))
            {
                response.StatusCode = 404;
                return;
            }
            path = path.Substring(5);

            Match m;
            lock (sync)
            {
                // An item found by path is answered with its id alone, unlike the Graph service,
                // whose driveItem also carries name, size, dates and other fields.
                if ((m = Regex.Match(path, "^/me/drive/root:/(.*):$")).Success)
                    Found(response, itemIds, "me:" + Unescape(m.Groups[1].Value), id => Json("id", id));
                else if ((m = Regex.Match(path, "^/drives/([^/]+)/root:/(.*):$")).Success)
                    Found(response, itemIds, Unescape(m.Groups[1].Value) + ":" + Unescape(m.Groups[2].Value), id => Json("id", id));
                else if (path == "/sites/root" && SiteHostname != null)
                    Write(response, "{\"siteCollection\":" + Json("hostname", SiteHostname) + "}");
                else if ((m = Regex.Match(path, "^/sites/([^/]+)/lists/([^/]+)/drive$")).Success)
                    Found(response, listDrives, Unescape(m.Groups[1].Value) + "/" + Unescape(m.Groups[2].Value), id => Json("id", id));
                else if ((m = Regex.Match(path, "^/drives/([^/]+)/items/([^/]+)/versions/([^/]+)/content$")).Success
                         && versions.TryGetValue(string.Join("/", Enumerable.Range(1, 3).Select(i => Unescape(m.Groups[i].Value))), out var content))
                {
                    response.ContentType = "application/octet-stream";
                    response.OutputStream.Write(content, 0, content.Length);
                }
                else
                    response.StatusCode = 404;
            }
        }

        private static string Unescape(string s) => Uri.UnescapeDataString(s);

        private static void Found(HttpListenerResponse response, Dictionary<string, string> table, string key, Func<string, string> body)
        {
            if (table.TryGetValue(key, out var value))
                Write(response, body(value));
            else
                response.StatusCode = 404;
        }

        private static string Json(string name, string value) =>
            "{\"" + name + "\":\"" + value.Replace("\\", "\\\\").Replace("\"", "\\\"") + "\"}";

        private static void Write(HttpListenerResponse response, string json)
        {
            var bytes = Encoding.UTF8.GetBytes(json);
            response.ContentType = "application/json";
            response.OutputStream.Write(bytes, 0, bytes.Length);
        }

        public void Dispose()
        {
            listener.Close();
            thread.Join(2000);
        }
    }
}
