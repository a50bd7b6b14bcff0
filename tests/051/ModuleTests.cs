/*
 * Calls exported functions of the assembly under the P051 extern alias against the engine set up
 * by Engine.Init, and shares the Engine collection so no other test runs beside them. Pointer
 * parameters make two tests unsafe, and each test calls RceBroker.Shutdown(false).
 */
extern alias P051;
using System.Diagnostics;
using System.Threading;
using RceBrokerUtils;
using Tests.P050;
using Xunit;

namespace Tests.P051
{
    [Collection("Engine")]
    public class ModuleTests
    {
        [Fact]
        public unsafe void ExtractRevitVersionsGivesTheEngineVersions()
        {
            Engine.Init();
            int engine, translator, geometry;

            // The locals live on the stack, so their addresses need no fixed; the call must fill
            // all three.
            Assert.True(P051::Module1.ExtractRevitVersions(&engine, &translator, &geometry));

            Assert.Equal((2024, 7, 229), (engine, translator, geometry));
            RceBroker.Shutdown(false);
        }

        [Fact]
        public unsafe void StartExtract3DViewsRunsTheViewJobsInTheBackground()
        {
            Engine.Init();
            string model = Engine.Model("shed.rvt", "view: 3D", "roof");
            try
            {
                // fixed pins the path string so the char pointer stays valid during the call.
                fixed (char* file = model)
                    Assert.True(P051::Module1.StartExtract3DViews(file));
                Assert.NotNull(BackgroundBroker.Instance);

                RceBroker.WaitBrokersToComplete();
                Assert.Null(BackgroundBroker.Instance);
            }
            finally
            {
                RceBroker.Shutdown(false);
            }
        }

        [Fact]
        public void GetRceProcessIdThrowsWithTwoEngineHosts()
        {
            Engine.Init();
            RceBroker.Shutdown(false);
            // Shutdown ends the hosts of earlier tests; they are counted until they are gone.
            Assert.True(SpinWait.SpinUntil(() => RceBroker.GetRceHostCounts() == 0, 10000));
            Process first = Engine.StartHost();
            Process second = Engine.StartHost();
            try
            {
                // Both hosts carry this process's id, so two hosts are counted and GetRceProcessId
                // cannot pick one.
                Assert.True(SpinWait.SpinUntil(() => RceBroker.GetRceHostCounts() == 2, 5000));

                var error = Assert.Throws<RceBrokerException>(() => P051::Module1.GetRceProcessId());
                Assert.Equal("Cannot identify correct host process", error.Message);
            }
            finally
            {
                foreach (var host in new[] { first, second })
                    if (!host.HasExited) host.Kill();
            }
        }
    }
}
