using libObjects;
using LibrarySYRETIA.Classes;
using Xunit;

namespace Tests
{
    public class LibraryTests
    {
        [Fact]
        public void TextMappingRoundTripsCyrillic()
        {
            byte[] b = ArrayOperation.ToAsciiArray("Зона я");
            Assert.Equal(0xFF, b[5]);
            Assert.Equal("Зона я", Func.cropExtraSimbol(Func.AsciiArrayToString(b)));
        }
    }
}
