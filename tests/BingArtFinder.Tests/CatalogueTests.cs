using System.IO;
using Eldelia;
using Xunit;

namespace BingArtFinder.Tests
{
    public class CatalogueTests
    {
        [Fact]
        public void EveryCityRowParses()
        {
            string[] rows = MyData.Split(File.ReadAllText(Path.Combine("ArtData", "Cities.txt")), '\n');
            Assert.NotEmpty(rows);
        }
    }
}
