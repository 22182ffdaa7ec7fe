using Xunit;

namespace EAP.Tests
{
    public class SmokeTests
    {
        [Fact]
        public void RunsUnderMono() => Assert.Equal(4, 2 + 2);
    }
}
