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
        public void GetRceProcessIdThrowsWithTwoEngineHosts()
        {
            Engine.Init();
            RceBroker.Shutdown(false);
            Process first = Engine.StartHost();
            Process second = Engine.StartHost();
            try
            {
                Assert.True(SpinWait.SpinUntil(() => RceBroker.GetRceHostCounts() == 2, 5000));

                var error = Assert.Throws<RceBrokerException>(() => P051::Module1.GetRceProcessId());
                Assert.Equal("Cannot identify correct host process", error.Message);
            }
            finally
            {
                first.Kill();
                second.Kill();
            }
        }
    }
}
