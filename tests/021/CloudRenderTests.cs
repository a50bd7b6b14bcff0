/*
 * Tests the web-service clients and the render job manager against a LocalRenderService created
 * fresh for each test. xUnit builds a new instance per test, so the constructor resets the host,
 * logs in, and writes the service's base URL under the registry key for all three services. It
 * then calls ServiceConfigurator.Configure so the static client URLs point at the local service.
 * Dispose stops the service and logs in again, undoing the logout done in one test. The
 * RENDERONLINE tests instead run the host as a separate mono process, pass the same URLs through a
 * registry file named in an environment variable, and feed it commands on standard input.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Internal;
using Autodesk.AutoCAD.WebServices.Clients;
using Autodesk.AutoCAD.WebServices.Clients.Neon;
using Autodesk.AutoCAD.WebServices.Clients.RaaS;
using Autodesk.AutoCAD.WebServices.Clients.S3;
using Autodesk.AutoCAD.WebServices.CloudRender.Data;
using RenderService;
using Xunit;

namespace Tests.P021
{
    /// <summary>
    /// The web-service clients and the render job against the local rendering service on the loopback address,
    /// pointed to through the host registry values that ServiceConfigurator reads.
    /// </summary>
    public class CloudRenderTests : IDisposable
    {
        /// <summary>
        /// The key path sits under the host's machine product root. Both the in-process registry
        /// and the registry file written by RunHost use it.
        /// </summary>
        static readonly string KeyName = HostApplicationServices.Current.MachineRegistryProductRootKey + @"\Applications\AcCloudRender";
        /// <summary>
        /// A render time of 300 ms lets renderings move from queued to completed well within the
        /// 30-second polling waits below.
        /// </summary>
        readonly LocalRenderService service = new LocalRenderService { RenderTime = TimeSpan.FromMilliseconds(300) };

        public CloudRenderTests()
        {
            CadHost.Host.Reset();
            WSUtils.Login();
            SetUrls(service.BaseUrl);
            ServiceConfigurator.Configure();
        }

        public void Dispose()
        {
            service.Dispose();
            // Logs in again because client login state is static and one test logs out; the next
            // test's constructor depends on it.
            WSUtils.Login();
        }

        static void SetUrls(string url)
        {
            var key = Autodesk.AutoCAD.Runtime.Registry.LocalMachine.CreateSubKey(KeyName);
            // The same URL goes to all three values that ServiceConfigurator reads, one for each
            // client.
            foreach (var name in new[] { "RAASPRODURL", "NEONPRODURL", "S3PRODURL" }) key.SetValue(name, url);
        }

        /// <summary>
        /// Builds one scene with one rendering per camera view. Each rendering's name and result
        /// file come from its view, so the view Top gives plan.dwg-Top and Top.jpeg.
        /// </summary>
        static RaaSJob Job(string fileUri, params string[] views) => new RaaSJob
        {
            UserInfo = new RaaSUserInfo { UserId = "me", UserType = RaaSUserType.Acad },
            Scenes = new[] { new RaaSScene { Name = "plan.dwg", FileUri = fileUri, Renderings = views.Select(v => new RaaSRendering { Name = "plan.dwg-" + v, RenderCameraName = v, RenderKernel = RaaSKernelType.RapidRT_PR, ResultFileName = v + ".jpeg" }).ToArray() } }
        };

        /// <summary>
        /// Polls every 50 ms for at most 30 seconds and returns quietly on timeout, which is why
        /// each caller asserts the state again afterward.
        /// </summary>
        static void WaitFor(Func<bool> done)
        {
            var until = DateTime.UtcNow.AddSeconds(30);
            while (!done() && DateTime.UtcNow < until) Thread.Sleep(50);
        }

        [Fact]
        public void ServiceConfiguratorTakesTheRegistryAddressesOrAllThreeDefaults()
        {
            Assert.Equal(service.BaseUrl, RaaSClient.ServiceUrl);
            Assert.Equal(service.BaseUrl, S3Client.ServiceUrl);
            Assert.Equal(service.BaseUrl, NeonClient.WebSiteUrl);
            Assert.Equal(service.BaseUrl + "/mygallery.aspx", NeonClient.MyGalleryUrl);

            // Only NEONPRODURL is removed, yet the assertions expect all three clients to fall
            // back to their defaults, not just the gallery.
            Autodesk.AutoCAD.Runtime.Registry.LocalMachine.OpenSubKey(KeyName).DeleteValue("NEONPRODURL");
            ServiceConfigurator.Configure();
            Assert.Equal("https://render-service.example", RaaSClient.ServiceUrl);
            Assert.Equal("https://render-gallery.example", NeonClient.WebSiteUrl);
            Assert.Equal("https://render-service.example", S3Client.ServiceUrl);
        }

        [Fact]
        public void StorageGivesAnAddressAndKeepsTheUploadedFile()
        {
            Assert.True(S3Client.GetStorageUrl());
            S3Client.UploadFile(new MemoryStream(Encoding.UTF8.GetBytes("SPD 1")), "output.spd");
            // FinalUrl is the base URL, then /files/, then an id. Stripping the prefix leaves the
            // key under which the service stored the upload.
            var id = S3Client.FinalUrl.Substring((service.BaseUrl + "/files/").Length);
            Assert.Equal("SPD 1", Encoding.UTF8.GetString(service.Files[id]));

            // After logout the storage request throws. Dispose logs in again, so the tests that
            // follow are not affected.
            WSUtils.Logout();
            Assert.Throws<ArgumentNullException>(() => S3Client.GetStorageUrl());
        }

        [Fact]
        public void GallerySetsTheMailFlagOfTheUser()
        {
            Assert.True(NeonClient.SetEmailNotification("me", true));
            Assert.True(service.EmailNotification["me"]);
            NeonClient.SetEmailNotification("me", false);
            Assert.False(service.EmailNotification["me"]);
        }

        [Fact]
        public void RenderingStartsForAnUploadedSceneAndItsStatusEndsCompleted()
        {
            // A scene URL that was never uploaded makes StartRender return null instead of
            // renderings.
            Assert.Null(RaaSClient.StartRender(Job(service.BaseUrl + "/files/never-uploaded", "Top")));

            S3Client.GetStorageUrl();
            S3Client.UploadFile(new MemoryStream(new byte[] { 1 }), "output.spd");
            // Two views give two renderings, and both are queued right after the start.
            var renderings = RaaSClient.StartRender(Job(S3Client.FinalUrl, "Top", "Front"));
            Assert.Equal(2, renderings.Length);
            Assert.Equal(RaaSStatus.Queued, renderings[0].Status);
            // Status queries take the rendering ids as strings.
            var ids = renderings.Select(r => r.Id.Value.ToString()).ToArray();
            WaitFor(() => RaaSClient.QueryStatus(ids).All(r => r.JobInfo.Status == RaaSStatus.Completed));
            var status = RaaSClient.QueryStatus(ids);
            Assert.Equal(new[] { RaaSStatus.Completed, RaaSStatus.Completed }, status.Select(s => s.JobInfo.Status).ToArray());
            // Status results keep the order of the ids passed in, so the second entry is the Front
            // view.
            Assert.Equal("Front", status[1].Render.RenderCameraName);
        }

        [Fact]
        public void AJobFollowsItsRenderingsToCompletedOrToFailedWhenTheServiceIsGone()
        {
            var manager = RenderJobManager.Current;
            // The poll interval is shortened so the manager notices status changes well within
            // WaitFor's 30-second limit.
            manager.PollInterval = TimeSpan.FromMilliseconds(100);
            S3Client.GetStorageUrl();
            S3Client.UploadFile(new MemoryStream(new byte[] { 1 }), "output.spd");
            var done = new RenderJob("plan.dwg", new RenderSetting());
            manager.Add(done);
            // Track takes the renderings returned by StartRender and follows them until the job
            // reaches a final status.
            manager.Track(done, RaaSClient.StartRender(Job(S3Client.FinalUrl, "Top")));
            WaitFor(() => done.Status == RenderJobStatus.Completed);
            Assert.Equal(RenderJobStatus.Completed, done.Status);

            var failed = new RenderJob("plan.dwg", new RenderSetting());
            manager.Add(failed);
            var renderings = RaaSClient.StartRender(Job(S3Client.FinalUrl, "Top"));
            // The service is stopped after the renderings are started but before tracking begins.
            // The manager's polls then fail, and the job is expected to end Failed with an error
            // notification.
            service.Dispose();
            manager.Track(failed, renderings);
            WaitFor(() => failed.Status == RenderJobStatus.Failed);
            Assert.Equal(RenderJobStatus.Failed, failed.Status);
            Assert.True(failed.ShouldShowErrorNotification);
        }

        /// <summary>RENDERONLINE as the README starts it: the host stand-in as its own program (with MONO_IOMAP for
        /// the host's backslash paths) on a saved drawing; the render service here holds the scene and renders.</summary>
        [Fact]
        public void RenderOnlineSavesConvertsUploadsAndRendersTheDrawing()
        {
            // Waits until the service holds two renderings, one for each of the Top and Front
            // views typed at the prompt.
            var output = RunHost(service.BaseUrl, () => service.Renderings.Count == 2);
            Assert.Contains("Rendering 2 view(s) of plan.dwg online.", output);
            // Single asserts there was exactly one upload. Its content is the converted scene,
            // which starts with the SPD header and carries the drawing's line.
            var scene = Encoding.UTF8.GetString(service.Files.Values.Single());
            Assert.StartsWith("SPD 1", scene);
            Assert.Contains("10 Line", scene);
            Assert.Equal(new[] { "Front", "Top" }, service.Renderings.Values.Select(r => r.CameraName).OrderBy(n => n).ToArray());
            // The online render is also expected to have switched the user's mail notification on.
            Assert.True(service.EmailNotification.Values.Single());
        }

        /// <summary>Each upload frees its connection: a second render in the session gets its own upload through.</summary>
        [Fact]
        public void TwoRenderOnlineInOneSessionBothRender()
        {
            var output = RunHost(service.BaseUrl, () => service.Renderings.Count == 4, renders: 2);
            // Counts the message by splitting the output on it: n occurrences give n+1 parts, so
            // the expected 2 means one message for each render.
            Assert.Equal(2, output.Split(new[] { "Rendering 2 view(s) of plan.dwg online." }, StringSplitOptions.None).Length - 1);
            Assert.Equal(2, service.Files.Count);
        }

        [Fact]
        public void RenderOnlineReportsTheFailureWhenTheServiceIsStopped()
        {
            // The URL is kept before the service stops, so the host is given an address where
            // nothing is listening.
            var url = service.BaseUrl;
            service.Dispose();
            // done never turns true, but the failure message itself contains " online", which ends
            // the wait in RunHost before the 8-second limit.
            var output = RunHost(url, () => false, 8);
            Assert.Contains("The drawing could not be rendered online", output);
        }

        static string RunHost(string url, Func<bool> done, int seconds = 60, int renders = 1)
        {
            var dir = Path.Combine(Path.GetTempPath(), "p021-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            // The drawing is plain drawing text with one line, the "10 Line" that the scene
            // assertion looks for.
            File.WriteAllText(Path.Combine(dir, "plan.dwg"), "10 Line StartPoint=0,0,0 EndPoint=10,0,0\n");
            var registry = Path.Combine(dir, "host.reg");
            File.WriteAllText(registry, "[HKEY_LOCAL_MACHINE\\" + KeyName + "]\n\"RAASPRODURL\"=\"" + url + "\"\n\"NEONPRODURL\"=\"" + url + "\"\n\"S3PRODURL\"=\"" + url + "\"\n");
            // CodeBase is a URI, so it is turned into a local path before the folder holding
            // CadHost.exe is taken from it.
            var outDir = Path.GetDirectoryName(new Uri(typeof(ServiceConfigurator).Assembly.CodeBase).LocalPath);
            var start = new ProcessStartInfo("mono", "\"" + Path.Combine(outDir, "CadHost.exe") + "\" \"" + dir + "\\plan.dwg\"")
            {
                UseShellExecute = false, RedirectStandardInput = true, RedirectStandardOutput = true, RedirectStandardError = true
            };
            start.EnvironmentVariables["MONO_IOMAP"] = "all";
            start.EnvironmentVariables["CADHOST_REGISTRY"] = registry;
            var output = new StringBuilder();
            using (var host = Process.Start(start))
            {
                // Both streams append from reader threads, so every append and the final read lock
                // the same builder.
                host.OutputDataReceived += (s, e) => { lock (output) output.AppendLine(e.Data); };
                host.ErrorDataReceived += (s, e) => { lock (output) output.AppendLine(e.Data); };
                host.BeginOutputReadLine();
                host.BeginErrorReadLine();
                // One deadline covers all the renders together, not each one separately.
                var until = DateTime.UtcNow.AddSeconds(seconds);
                for (int i = 1; i <= renders; i++)
                {
                    // Each render types the command, the views and Yes. The wait that follows ends
                    // when done holds, when the deadline passes, or when " online" has appeared i
                    // times, once for each render started so far.
                    host.StandardInput.WriteLine("RENDERONLINE");
                    host.StandardInput.WriteLine("Top, Front");
                    host.StandardInput.WriteLine("Yes");
                    host.StandardInput.Flush();
                    while (DateTime.UtcNow < until && !done() && Regex.Matches(output.ToString(), " online").Count < i) Thread.Sleep(100);
                }
                Thread.Sleep(500);
                // Closing standard input after a short pause is expected to end the host; a host
                // still running after 60 seconds is killed.
                host.StandardInput.Close();
                if (!host.WaitForExit(60000)) host.Kill();
                // The parameterless WaitForExit also waits for the asynchronous output handlers to
                // finish, so the output is complete before it is read.
                host.WaitForExit();
            }
            Directory.Delete(dir, true);
            lock (output) return output.ToString();
        }
    }
}
