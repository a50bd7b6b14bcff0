/*
 * Drives the broker that runs engine jobs in the background. A BackgroundBroker takes an ordered
 * array of BrokerProcess jobs, RunWorkerAsync starts them, and Wait blocks until a BrokerResult
 * carries the result, a cancelled flag or an error. The tests show that an error in one job stops
 * the jobs after it, that cancelling leaves a null result, and that progress and warnings are read
 * from the engine's output. Most tests call Engine.Init first, and the class joins the Engine
 * collection so its tests do not run in parallel with others in that collection.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using RceBrokerUtils;
using Xunit;

namespace Tests.P050
{
    [Collection("Engine")]
    public class BrokerTests
    {
        /// <summary>
        /// Starts the jobs and blocks for the result; it is used where the broker itself is not
        /// needed afterwards.
        /// </summary>
        private static BrokerResult Run(params BrokerProcess[] jobs)
        {
            var broker = new BackgroundBroker(jobs);
            broker.RunWorkerAsync();
            return broker.Wait();
        }

        [Fact]
        public void OpenJobReportsDecodedProgressAndTheEngineWarnings()
        {
            Engine.Init();
            // Each string is a line of engine output for the model. The line beginning "warning: "
            // comes back among the broker warnings without that prefix.
            string model = Engine.Model("house.rvt", "wall 1", "warning: wall 2 overlaps wall 1", "wall 2");
            var broker = new BackgroundBroker(new BrokerProcess[] { new BrokerOpenProcess(model) });
            broker.RunWorkerAsync();

            BrokerResult result = broker.Wait();

            Assert.Equal(true, result.Result);
            Assert.False(result.Cancelled);
            Assert.Equal(new[] { "wall 2 overlaps wall 1" }, broker.RevitWarnings);
            // Progress arrives on the thread pool; the label is the line before "100%".
            SpinWait.SpinUntil(() => broker.Progress == "Opening: house.rvt", 2000);
            Assert.Equal("Opening: house.rvt", broker.Progress);
        }

        [Fact]
        public void CancellingEndsWithTheCancelledResult()
        {
            Engine.Init();
            string model = Engine.Model("big.rvt", Enumerable.Range(0, 100).Select(i => "wall " + i).ToArray());
            // CancelAsync right after the start ends with Cancelled set and a null Result, rather
            // than the jobs' own outcome.
            var broker = new BackgroundBroker(new BrokerProcess[] { new BrokerOpenProcess(model), new BrokerCloseProcess(model) });
            broker.RunWorkerAsync();
            broker.CancelAsync();

            BrokerResult result = broker.Wait();

            Assert.True(result.Cancelled);
            Assert.Null(result.Result);
        }

        [Fact]
        public void EngineErrorsBecomeTheErrorResultAndStopTheChain()
        {
            Engine.Init();
            string missing = Path.Combine(Engine.Folder, "missing.rvt");
            string xml = Path.Combine(Engine.Folder, "version.xml");
            // The version file is deleted first, so its absence afterwards shows that the job
            // after the failed open never ran.
            File.Delete(xml);

            BrokerResult result = Run(new BrokerOpenProcess(missing), new BrokerVersionProcess(xml));

            Assert.True(result.HasError);
            Assert.IsType<RceBrokerException>(result.Error);
            Assert.Contains("Cannot open '" + missing + "'.", result.Error.Message);
            Assert.False(File.Exists(xml));
        }

        [Fact]
        public void AnEngineThatCannotStartBecomesTheErrorResultInsteadOfAHang()
        {
            Engine.Init();
            var open = new BrokerOpenProcess(Engine.Model("house.rvt", "wall 1"));
            // A nonexistent engine executable makes the job's process fail to start. If Wait has
            // not returned within ten seconds, the broker is shut down, so the test fails on
            // IsCompleted instead of hanging.
            open.StartInfo.FileName = Path.Combine(Engine.Folder, "NoEngine.exe");
            string xml = Path.Combine(Engine.Folder, "version.xml");
            File.Delete(xml);
            var broker = new BackgroundBroker(new BrokerProcess[] { open, new BrokerVersionProcess(xml) });
            broker.RunWorkerAsync();

            var wait = System.Threading.Tasks.Task.Run(() => broker.Wait());
            if (!wait.Wait(10000))
                broker.Shutdown();

            Assert.True(wait.IsCompleted, "Wait did not return");
            Assert.IsType<RceBrokerException>(wait.Result.Error);
            Assert.StartsWith("Background worker: '", wait.Result.Error.Message);
            Assert.False(File.Exists(xml));
        }

        [Fact]
        public void InitRefusesAMissingEngineOrFolder()
        {
            string missing = Path.Combine(Engine.Folder, "NoEngine.exe");

            // Init checks that both the executable and the folder exist. It throws
            // FileNotFoundException quoting the path for a missing executable, or
            // DirectoryNotFoundException for a missing folder.
            var exe = Assert.Throws<FileNotFoundException>(() => BrokerInitializationInfo.Init(missing, Engine.Host, Engine.Folder, 1033));
            Assert.Equal("Cannot find  '" + missing + "'.", exe.Message);
            Assert.Throws<DirectoryNotFoundException>(() => BrokerInitializationInfo.Init(Engine.Broker, Engine.Host, missing, 1033));
        }

        [Fact]
        public void ClearForgetsAnInitialization()
        {
            Engine.Init();
            // Clear resets the initialized flag and returns the locale to 0.
            BrokerInitializationInfo.Clear();
            Assert.False(BrokerInitializationInfo.IsInitialized);
            Assert.Equal(0, BrokerInitializationInfo.Locale);
        }

        [Fact]
        public void Get3DViewsStartsTheHostOpensTheModelAndReportsUsage()
        {
            Engine.Init();
            // Starting from no hosts means the later count of 1 is the one host this test started.
            RceBroker.Shutdown(false);
            // Shutdown ends the hosts of earlier tests; they are counted until they are gone.
            Assert.True(SpinWait.SpinUntil(() => RceBroker.GetRceHostCounts() == 0, 10000));
            string model = Engine.Model("tower.rvt", "view: 3D", "floor 1", "floor 2");
            var reports = new List<Dictionary<string, string>>();
            PRIRORIOUtils.PRIRORIOWrite = (waypoint, type, arguments) => { lock (reports) reports.Add(arguments); };
            try
            {
                // The three model lines give one view and two elements, which the open-document
                // report counts. The initialization report must say Success.
                BackgroundBroker broker = RceBroker.Get3DViews(model, true);

                Assert.Equal(true, broker.Result.Result);
                Assert.Equal(1, RceBroker.GetRceHostCounts());
                Assert.Equal("Success", reports.Single(r => r["IRceSubtype"] == "SIRIRceInitialization")["IRceInitializationResult"]);
                Dictionary<string, string> open = reports.Single(r => r["IRceSubtype"] == "SIRIRceOpenDocument");
                Assert.Equal("1", open["IRceOpenDocumentViews"]);
                Assert.Equal("2", open["IRceOpenDocumentElements"]);

                RceBroker.Shutdown(false);
                Assert.True(SpinWait.SpinUntil(() => RceBroker.GetRceHostCounts() == 0, 5000));
            }
            finally
            {
                // This runs even after a failed assertion, so later tests see no reporting hook
                // and no running hosts.
                PRIRORIOUtils.PRIRORIOWrite = null;
                RceBroker.Shutdown(false);
            }
        }
    }
}
