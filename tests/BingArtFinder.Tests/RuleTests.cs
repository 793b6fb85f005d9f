/*
 * Tests the shared rules that do not involve parsing rows: search-text cleaning, dropping copied
 * works from an id list, great-circle distances and the home-range check, and the third tile line
 * built by TileInfo from a JSON record. The Line3 helper builds each record from a few fields so
 * that each assertion shows only the location inputs that change the result.
 */
using System.Collections.Generic;
using Eldelia;
using Newtonsoft.Json.Linq;
using Xunit;

namespace BingArtFinder.Tests
{
    public class RuleTests
    {
        [Fact]
        public void CleanNormalisesSearchText()
        {
            // Case is lowered, the period and apostrophe are removed, and the hyphen becomes a
            // space.
            Assert.Equal("st johns wood", MyData.Clean("St. John's-Wood"));
            // The en dash becomes a space like a hyphen does, and the comma is dropped.
            Assert.Equal("post impressionism paris", MyData.Clean("Post–Impressionism, Paris"));
        }

        [Fact]
        public void RemoveDupesDropsTheCopiesOfAPresentWork()
        {
            var ids = new List<int> { 87, 88, 89, 90, 91, 154, 1613, 1614, 1783, 5222, 5223, 1815, 3984, 34, 393, 7 };
            MyData.RemoveDupes(ref ids);
            // The kept ids 87, 154, 1783, 1815, 34 and 7 remain in their original order, and every
            // other id is removed.
            Assert.Equal(new[] { 87, 154, 1783, 1815, 34, 7 }, ids);

            // Without any of the kept ids present, none of these are treated as copies and all
            // stay.
            var copiesOnly = new List<int> { 88, 1613, 5222, 3984, 393 };
            MyData.RemoveDupes(ref copiesOnly);
            Assert.Equal(new[] { 88, 1613, 5222, 3984, 393 }, copiesOnly);
        }

        [Fact]
        public void DistancesAreInMetresAndHomeIsWithin29Km()
        {
            // A quarter turn along the equator comes out just above 10,000,000, so results are in
            // metres.
            Assert.InRange(GeoC.CalcDistance(0, 0, 0, 90), 10_000_000, 10_002_000);
            var paris = new GeoC(48.8606, 2.3376);
            var chicago = new GeoC(41.8796, -87.6237);
            Assert.Equal(0, paris.GetDistanceTo(paris));

            // Chicago is a second home point alongside Paris.
            var home = new HomeRange(new List<GeoC> { paris, chicago }, "01/01/2024 00:00:00");
            // One degree of latitude is about 111.2 km, so 0.26° ≈ 28.9 km and 0.262° ≈ 29.1 km.
            // This places the limit between them.
            Assert.False(home.OutsideLocation(new GeoC(48.8606 + 0.26, 2.3376)));    // about 28.9 km
            Assert.True(home.OutsideLocation(new GeoC(48.8606 + 0.262, 2.3376)));    // about 29.1 km
            // Being near any one home point is enough, however far the others are.
            Assert.False(home.OutsideLocation(chicago));
            // With no home points, every location counts as outside.
            Assert.True(new HomeRange(new List<GeoC>(), "").OutsideLocation(paris));
        }

        static string Line3(string gallery, string city, string country, string state = null, string title = "Work")
        {
            var json = new JObject { ["title"] = title, ["sig"] = "Artist", ["gal"] = gallery, ["city"] = city, ["country"] = country };
            if (state != null) json["state"] = state;
            // The JSON fields map to title, signature, gallery, city, country and an optional
            // state.
            return new TileInfo(json.ToString(), 1).Line3;
        }

        [Fact]
        public void TileLine3WithoutCoordinates()
        {
            // Galleries that are a status, not a place
            Assert.Equal("Private Collection", Line3("Private Collection", "Paris", "France"));
            // "Stolen" is expanded with a whereabouts note, and the city and country are not
            // shown.
            Assert.Equal("Stolen · Whereabouts Unknown", Line3("Stolen", "Boston", "United States"));
            // The work is the venue: the city, and the country outside the US
            Assert.Equal("Barcelona, Spain", Line3("Sagrada Família", "Barcelona", "Spain", title: "Sagrada Família"));
            Assert.Equal("New York City", Line3("Chrysler Building", "New York City", "United States", "New York", "Chrysler Building"));
            // US: the city unless named, the state unless named or a federal city
            Assert.Equal("Art Institute, Chicago, Illinois", Line3("Art Institute", "Chicago", "United States", "Illinois"));
            // The city is dropped because the gallery name already contains "Chicago".
            Assert.Equal("Art Institute of Chicago, Illinois", Line3("Art Institute of Chicago", "Chicago", "United States", "Illinois"));
            // Washington DC is a federal city, so "District of Columbia" is not appended.
            Assert.Equal("National Gallery of Art, Washington DC", Line3("National Gallery of Art", "Washington DC", "United States", "District of Columbia"));
            // Elsewhere: the country unless the gallery names the country or its adjective as a whole word
            Assert.Equal("Kunsthistorisches Museum Wien, Austria", Line3("Kunsthistorisches Museum Wien", "Wien", "Austria"));
            Assert.Equal("National Gallery of Ireland, Dublin", Line3("National Gallery of Ireland", "Dublin", "Ireland"));
            Assert.Equal("Ukrainian Museum of Modern Art, Kyiv", Line3("Ukrainian Museum of Modern Art", "Kyiv", "Ukraine"));
            // "Germanisches" contains "German" only as part of a longer word, so the country is
            // kept.
            Assert.Equal("Germanisches Nationalmuseum, Nuremberg, Germany", Line3("Germanisches Nationalmuseum", "Nuremberg", "Germany"));
            // City and country overrides
            Assert.Equal("National Gallery Singapore, Asia", Line3("National Gallery Singapore", "Singapore City", "Singapore"));
            Assert.Equal("Israel Museum, Jerusalem, Israel/Palestine", Line3("Israel Museum", "Jerusalem", "Israel"));
            Assert.Equal("Aivazovsky Gallery, Feodosia, Ukraine/Russia", ParserTests.InCulture("en-US", () => Line3("Aivazovsky Gallery", "Feodosia", "Ukraine")));
            // Under ru-RU, a record whose country is Russia shows it unchanged, whereas en-US
            // turns Ukraine into "Ukraine/Russia".
            Assert.Equal("Aivazovsky Gallery, Feodosia, Russia", ParserTests.InCulture("ru-RU", () => Line3("Aivazovsky Gallery", "Feodosia", "Russia")));
        }
    }
}
