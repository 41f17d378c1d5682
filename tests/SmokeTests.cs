using Garbetix.Douban.Radio.Assist;
using Xunit;

namespace Garbetix.Douban.Radio.Tests
{
    public class SmokeTests
    {
        [Fact]
        public void Form()
        {
            var form = new Main();
            Assert.Equal(420, form.ClientSize.Width);
            form.Dispose();
        }
    }
}
