using Xunit;

namespace GlobalResource.Tests
{
    public class FontHelperTests
    {
        [Fact]
        public void GetFontNamesListsInstalledFonts()
        {
            Assert.Contains("DejaVu Sans", FontHelper.GetFontNames);
        }
    }
}
