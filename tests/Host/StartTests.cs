using Xunit;

namespace Tests.Host
{
    public class StartTests
    {
        [Fact]
        public void HostStartReturnsZeroWithNoInput()
        {
            Assert.Equal(0, CadHost.Program.Main(new string[0]));
        }
    }
}
