// Stand-in for the cloud rendering, storage and gallery services: not the real services. One HTTP listener
// on 127.0.0.1 (a free port) answers:
//   GET  /render/storage?host=s3          (signed) an upload address and the address the file will have
//   PUT  /upload/<id>                     keeps the file; GET /files/<id> gives it back
//   POST /render.ashx                     (signed) starts one rendering per rendering of the job's scene,
//                                         when the scene's file was uploaded
//   GET  /query/renderings?q=jobid=a,b    (signed) the renderings' status: Queued, InProgress, then
//                                         Completed once RenderTime has passed since the start
//   GET  /render/cancel?id=<id>           (signed) cancels a rendering
//   GET  /DataProxy.aspx?t=acad&ce=1&uid=<user>   sets the user's e-mail notification flag
// "Signed" requests need an "Authorization: Bearer <token>" header (any token: there is no sign-in here).
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Newtonsoft.Json.Linq;

namespace RenderService
{
    /// <summary>
    /// Serves the routes listed above from one background thread: the constructor asks the system
    /// for a free loopback port through a short-lived TcpListener, then starts an HttpListener on
    /// that port, and Serve passes each request to Answer, which checks the Bearer header, routes
    /// by path and method, and turns a thrown exception into a 500 reply. Uploads, renderings and
    /// notification flags sit in concurrent dictionaries that callers can read while the thread
    /// writes them. No image is rendered and no result file is written; Status is derived from the
    /// clock alone, so with RenderTime at one second a rendering reads Queued for its first half
    /// second, then InProgress, then Completed. Dispose closes the listener, which makes GetContext
    /// throw and ends the loop, and then waits up to five seconds for the thread.
    /// </summary>
    public sealed class LocalRenderService : IDisposable
    {
        public sealed class Rendering
        {
            public Guid Id;
            public string Name;
            public string Scene;
            public string CameraName;
            public string ResultFileName;
            public string Kernel;
            public DateTime Started;
            public bool Cancelled;
        }

        private readonly HttpListener listener = new HttpListener();
        private readonly Thread thread;

        public LocalRenderService()
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            BaseUrl = "http://127.0.0.1:" + port;
            listener.Prefixes.Add(BaseUrl + "/");
            listener.Start();
            thread = new Thread(Serve) { IsBackground = true, Name = "LocalRenderService" };
            thread.Start();
        }

        public string BaseUrl { get; }

        /// <summary>Where each request is logged (method, path, answer status), if set.</summary>
        public TextWriter Log { get; set; }

        /// <summary>How long a rendering takes.</summary>
        public TimeSpan RenderTime { get; set; } = TimeSpan.FromSeconds(1);

        /// <summary>Uploaded files by id.</summary>
        public ConcurrentDictionary<string, byte[]> Files { get; } = new ConcurrentDictionary<string, byte[]>();

        public ConcurrentDictionary<Guid, Rendering> Renderings { get; } = new ConcurrentDictionary<Guid, Rendering>();

        /// <summary>E-mail notification flag by user id.</summary>
        public ConcurrentDictionary<string, bool> EmailNotification { get; } = new ConcurrentDictionary<string, bool>();

        public string Status(Rendering r)
        {
            if (r.Cancelled) return "Cancelled";
            var elapsed = DateTime.UtcNow - r.Started;
            if (elapsed >= RenderTime) return "Completed";
            return elapsed.Ticks * 2 < RenderTime.Ticks ? "Queued" : "InProgress";
        }

        private void Serve()
        {
            while (listener.IsListening)
            {
                HttpListenerContext context;
                try { context = listener.GetContext(); }
                catch (Exception) { return; }
                Log?.WriteLine(context.Request.HttpMethod + " " + context.Request.Url.PathAndQuery);
                try { Answer(context); }
                catch (Exception e) { Reply(context, 500, "text/plain", e.Message); }
            }
        }

        private void Answer(HttpListenerContext context)
        {
            var request = context.Request;
            var path = request.Url.AbsolutePath;
            bool signed = (request.Headers["Authorization"] ?? "").StartsWith("Bearer ") && request.Headers["Authorization"].Length > 7;
            if ((path == "/render/storage" || path == "/render.ashx" || path.StartsWith("/query/") || path == "/render/cancel") && !signed)
            {
                Reply(context, 401, "text/plain", "not signed in");
                return;
            }
            if (path == "/render/storage" && request.HttpMethod == "GET")
            {
                var id = Guid.NewGuid().ToString("N");
                Reply(context, 200, "application/json", new JObject { ["uploadSPDUrl"] = BaseUrl + "/upload/" + id, ["finalSPDUrl"] = BaseUrl + "/files/" + id }.ToString());
            }
            else if (path.StartsWith("/upload/") && request.HttpMethod == "PUT")
            {
                using (var memory = new MemoryStream())
                {
                    request.InputStream.CopyTo(memory);
                    Files[path.Substring("/upload/".Length)] = memory.ToArray();
                }
                Reply(context, 200, "text/plain", "");
            }
            else if (path.StartsWith("/files/") && request.HttpMethod == "GET" && Files.TryGetValue(path.Substring("/files/".Length), out var content))
            {
                Reply(context, 200, "application/octet-stream", content);
            }
            else if (path == "/render.ashx" && request.HttpMethod == "POST")
            {
                Reply(context, 200, "application/json", StartRender(JObject.Parse(new StreamReader(request.InputStream, Encoding.UTF8).ReadToEnd())).ToString());
            }
            else if (path == "/query/renderings" && request.HttpMethod == "GET")
            {
                var q = request.QueryString["q"] ?? "";
                var ids = q.StartsWith("jobid=") ? q.Substring(6).Split(',') : new string[0];
                var found = ids.Select(i => Guid.TryParse(i, out var g) && Renderings.TryGetValue(g, out var r) ? r : null).Where(r => r != null).ToList();
                var list = new JArray(found.Select(r => new JObject
                {
                    ["JobInfo"] = new JObject { ["JobStatus"] = Status(r), ["JobID"] = r.Id.ToString(), ["Progress"] = Status(r) == "Completed" ? 100.0 : 0.0 },
                    ["ImageParams"] = new JObject { ["ResultFileName"] = r.ResultFileName },
                    ["Render"] = new JObject { ["RenderCameraName"] = r.CameraName, ["RenderKernel"] = r.Kernel },
                    ["Actions"] = new JObject { ["Actions"] = new JArray() }
                }));
                Reply(context, 200, "application/json", new JObject { ["count"] = list.Count, ["renderings"] = list }.ToString());
            }
            else if (path == "/render/cancel" && request.HttpMethod == "GET")
            {
                bool ok = Guid.TryParse(request.QueryString["id"], out var g) && Renderings.TryGetValue(g, out var r);
                if (ok) Renderings[g].Cancelled = true;
                Reply(context, 200, "application/json", new JObject { ["is_success"] = ok ? "T" : "F", ["error"] = ok ? null : "no such rendering" }.ToString());
            }
            else if (path == "/DataProxy.aspx" && request.HttpMethod == "GET" && request.QueryString["uid"] != null)
            {
                EmailNotification[request.QueryString["uid"]] = request.QueryString["ce"] == "1";
                Reply(context, 200, "text/plain", "OK");
            }
            else
            {
                Reply(context, 404, "text/plain", "not found");
            }
        }

        /// <summary>Starts the scenes' renderings when every scene's file was uploaded here.</summary>
        private JObject StartRender(JObject job)
        {
            var scenes = job["Scenes"] as JArray ?? new JArray();
            var started = new JArray();
            var renderings = new List<Rendering>();
            foreach (var scene in scenes)
            {
                var uri = (string)scene["FileUri"] ?? "";
                var prefix = BaseUrl + "/files/";
                if (!uri.StartsWith(prefix) || !Files.ContainsKey(uri.Substring(prefix.Length)))
                    return new JObject { ["is_success"] = "F", ["error"] = "the scene file " + uri + " was not uploaded" };
                foreach (var r in scene["Renderings"] as JArray ?? new JArray())
                {
                    renderings.Add(new Rendering
                    {
                        Id = Guid.NewGuid(),
                        Name = (string)r["Name"],
                        Scene = (string)scene["Name"],
                        CameraName = (string)r["RenderCameraName"],
                        ResultFileName = (string)r["ResultFileName"],
                        Kernel = (string)r["RenderKernel"],
                        Started = DateTime.UtcNow
                    });
                }
            }
            if (renderings.Count == 0) return new JObject { ["is_success"] = "F", ["error"] = "the job has no renderings" };
            foreach (var r in renderings)
            {
                Renderings[r.Id] = r;
                started.Add(new JObject { ["Id"] = r.Id.ToString(), ["Name"] = r.Name, ["Scene"] = r.Scene, ["Status"] = Status(r), ["ResultFileName"] = r.ResultFileName, ["RenderCameraName"] = r.CameraName, ["IsRenderProgressive"] = false });
            }
            return new JObject { ["is_success"] = "T", ["response"] = started };
        }

        private static void Reply(HttpListenerContext context, int status, string contentType, string text) => Reply(context, status, contentType, Encoding.UTF8.GetBytes(text));

        private static void Reply(HttpListenerContext context, int status, string contentType, byte[] body)
        {
            context.Response.StatusCode = status;
            context.Response.ContentType = contentType;
            context.Response.ContentLength64 = body.Length;
            context.Response.OutputStream.Write(body, 0, body.Length);
            context.Response.Close();
        }

        /// <summary>The host's registry values that point the clients here (a .reg text for CADHOST_REGISTRY).</summary>
        public string RegistryText(string productRootKey) =>
            "Windows Registry Editor Version 5.00\r\n\r\n[HKEY_LOCAL_MACHINE\\" + productRootKey + "\\Applications\\AcCloudRender]\r\n" +
            string.Concat(new[] { "RAASPRODURL", "NEONPRODURL", "S3PRODURL", "RAASSTAGINGURL", "NEONSTAGINGURL", "S3STAGINGURL" }.Select(n => "\"" + n + "\"=\"" + BaseUrl + "\"\r\n"));

        public void Dispose()
        {
            listener.Close();
            thread.Join(TimeSpan.FromSeconds(5));
        }
    }
}
