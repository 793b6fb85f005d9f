/*
 * Checks how the loader's row parsers turn tab-split lines into City, Gallery, Artist and ArtMedia
 * objects. Each parser registers itself in a shared dictionary under a prefixed key and resolves
 * its references through keys already there. Dict seeds one country, two tag rows and the Florence
 * city, so each test starts from the same references. InCulture runs a read under a chosen UI
 * culture, because some country names depend on it.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using Eldelia;
using Xunit;

namespace BingArtFinder.Tests
{
    // The row parsers as LoadData calls them: a line split with MyData.Split on tabs and one
    // shared dictionary. Countries are registered with Country's own (name, nationality)
    // constructor, since its row parser reads MyData.GetContinent.
    public class ParserTests
    {
        /// <summary>
        /// Splits one row the same way the loader does, so each parser receives the field array it
        /// would get in real use.
        /// </summary>
        static string[] F(string row) => MyData.Split(row, '\t');

        /// <summary>
        /// Gives each test its own fresh dictionary, so registrations in one test cannot leak into
        /// another.
        /// </summary>
        static Dictionary<string, object> Dict()
        {
            var d = new Dictionary<string, object>
            {
                { "co1", new Country("Italy", "Italian") },
                { "t1", "Renaissance" },
                { "t2", "High Renaissance*Renaissance" },
            };
            // The city row's third field 1 resolves to the country stored under "co1". The city
            // registers itself as "c1", which the gallery tests use.
            new City(F("1\tFlorence\t1"), ref d);
            return d;
        }

        /// <summary>
        /// The previous UI culture is restored in finally, so a failing read cannot leave the
        /// culture changed for later tests.
        /// </summary>
        internal static T InCulture<T>(string name, Func<T> read)
        {
            var old = CultureInfo.CurrentUICulture;
            CultureInfo.CurrentUICulture = new CultureInfo(name);
            try { return read(); } finally { CultureInfo.CurrentUICulture = old; }
        }

        [Fact]
        public void SplitDropsCarriageReturnsAndEmptyPiecesThenTrims()
        {
            // Trace: the \r characters are removed, the pieces "a", "", " b ", "\t" and "" come
            // out, and the empty ones are dropped. Only then is trimming done, so "\t" survives as
            // "".
            Assert.Equal(new[] { "a", "b", "" }, MyData.Split("a\r\n\r\n b \n\t\n", '\n'));
            Assert.Equal(new[] { "1", "x" }, MyData.Split("1\t\tx", '\t'));   // an empty field shifts the rest
            // Empty or null input gives null rather than an empty array.
            Assert.Null(MyData.Split("", '\t'));
            Assert.Null(MyData.Split(null, '\t'));
        }

        [Fact]
        public void CityNamesSubdivisionAndCountryOverrides()
        {
            var d = Dict();
            // The name field holds name*alternative, and the fourth field holds subdivision*code.
            var reggio = new City(F("2\tReggio nell'Emilia, Emilia-Romagna*Reggio Emilia\t1\tEmilia-Romagna*RE"), ref d);
            Assert.Same(reggio, d["c2"]);
            Assert.Equal("Reggio Emilia", reggio.NameAlt);
            Assert.Equal("Reggio nell'Emilia", reggio.TrimmedName);  // cut at the comma
            Assert.Equal("RE", reggio.SubdivisionCode);

            var florence = new City(F("3\tFlorence*Firenze*Fiorenza\t1\tTuscany"), ref d);
            Assert.Equal("Tuscany", florence.Subdivision);
            Assert.Null(florence.SubdivisionCode);                   // a code only with name*code

            // With no fourth field there is no subdivision. The country still comes from "co" plus
            // the third field.
            var milan = new City(F("4\tMilan, Lombardy*Mediolanum Insubrum\t1"), ref d);
            Assert.Null(milan.Subdivision);
            Assert.Same(d["co1"], milan.Country);

            // Jerusalem's country name is overridden even though its row points at co1.
            var jerusalem = new City(F("5\tJerusalem\t1"), ref d);
            Assert.Equal("Israel/Palestine", jerusalem.Country.Name);
            // With subdivision Crimea the shown country name depends on the UI culture. Under
            // ru-RU the underlying country's own name comes through.
            var yalta = new City(F("6\tYalta\t1\tCrimea"), ref d);
            Assert.Equal("Ukraine/Russia", InCulture("en-US", () => yalta.Country.Name));
            Assert.Equal("Italy", InCulture("ru-RU", () => yalta.Country.Name));
        }

        [Fact]
        public void GalleryNamesLocationAndType()
        {
            var d = Dict();
            // Fields are id, name*alternative, city id, latitude and longitude. The registration
            // key is "g" plus the id, and the city is looked up as "c1".
            var uffizi = new Gallery(F("1\tGalleria degli Uffizi, Firenze*Uffizi (Florence)\t1\t43.7678\t11.2553"), ref d);
            Assert.Same(uffizi, d["g1"]);
            Assert.Same(d["c1"], uffizi.City);
            Assert.Equal("Uffizi (Florence)", uffizi.NameAlt);
            Assert.Equal("Galleria degli Uffizi", uffizi.NameNoCity);
            Assert.Equal("Galleria degli Uffizi", uffizi.TrimmedName);
            Assert.True(uffizi.IsKnownLocation);
            Assert.Equal(GalleryType.Museum, uffizi.GalleryType);    // five fields: the default

            // Three names leave no alternative. A latitude of 0 marks the location as unknown. The
            // sixth field names the GalleryType member.
            var pitti = new Gallery(F("2\tPalazzo Pitti, Florence*Pitti Palace*Pitti\t1\t0\t11.25\tPalace"), ref d);
            Assert.Null(pitti.NameAlt);                              // an alternative only with exactly two names
            Assert.False(pitti.IsKnownLocation);                     // a zero coordinate
            Assert.Equal(GalleryType.Palace, pitti.GalleryType);
        }

        [Fact]
        public void ArtistNamesGenderAndTags()
        {
            var d = Dict();
            // Unlike the other rows, an artist registers under its bare id. The fourth field is a
            // country id and the fifth a tag row id, so "2" expands "t2" on its asterisk.
            var leonardo = new Artist(F("1\tLeonardo*da Vinci\t1\t1\t2"), ref d);
            Assert.Same(leonardo, d["1"]);
            Assert.Equal("Leonardo da Vinci", leonardo.Name);
            Assert.Equal("da Vinci", leonardo.CriticalName);
            Assert.Equal(new[] { "High Renaissance", "Renaissance" }, leonardo.Tags);

            // A 0 in the third field gives only the Female Artists tag, because this row has no
            // fifth field.
            var artemisia = new Artist(F("2\tArtemisia*Gentileschi\t0\t1"), ref d);
            Assert.Equal(new[] { "Female Artists" }, artemisia.Tags);

            // A single name leaves LastName null, and CriticalName falls back to the whole name.
            var raphael = new Artist(F("3\tRaphael\t1\t1"), ref d);
            Assert.Null(raphael.LastName);
            Assert.Equal("Raphael", raphael.CriticalName);

            // Display text expands "Rus'" to "Kievan Rus'". With true, only the second name part
            // is kept.
            var masters = new Artist(F("4\tUnknown -*Masters of Rus'\t1\t1"), ref d);
            Assert.Equal("Unknown - Masters of Kievan Rus'", masters.DisplayName);
            Assert.Equal("Masters of Kievan Rus'", masters.DisplayNameTruncateInfoBox(true));

            // "Francesco di Giorgio Martini" is 28 characters and stays whole. One more character,
            // in the next row, drops the first part.
            var long28 = new Artist(F("5\tFrancesco*di Giorgio Martini\t1\t1"), ref d);
            Assert.Equal("Francesco di Giorgio Martini", long28.DisplayNameTruncateInfoBox(false));
            var long29 = new Artist(F("6\tFrancesco*di Giovanni Martini\t1\t1"), ref d);
            Assert.Equal("di Giovanni Martini", long29.DisplayNameTruncateInfoBox(false));   // 29 characters: first part dropped

            var stateless = new Artist(F("7\tHans*Memling\t1\t0"), ref d);   // no linked country
            Assert.Equal("Hans Memling", stateless.DisplayName);
            Assert.Equal("Hans Memling", stateless.DisplayNameTruncateInfoBox(false));
        }

        [Fact]
        public void MediaOfBuildingsAddStructureOnce()
        {
            var d = Dict();
            // A 1 in the third field leaves the asterisk-split media list unchanged.
            Assert.Equal(new[] { "Oil Painting", "Painting" }, new ArtMedia(F("1\tOil Painting*Painting\t1"), ref d).Media);
            // A 0 in the third field appends "Structure" after the listed media, and the row
            // registers as "at2".
            var building = new ArtMedia(F("2\tChurch*Palace\t0"), ref d);
            Assert.Same(building, d["at2"]);
            Assert.Equal(new[] { "Church", "Palace", "Structure" }, building.Media);
        }

        [Fact]
        public void RowsWithUnknownReferencesOrABadType()
        {
            var d = Dict();
            // A city whose country key is missing throws and is never registered.
            Assert.Throws<KeyNotFoundException>(() => new City(F("7\tAtlantis\t9"), ref d));
            Assert.False(d.ContainsKey("c7"));

            var nowhere = new Gallery(F("8\tPrivate Collection\t99\t0\t0"), ref d);
            Assert.Null(nowhere.City);                               // an unknown city is accepted
            Assert.Same(nowhere, d["g8"]);

            // "palace" in lower case does not match the enum member Palace, so the row throws and
            // "g9" stays absent.
            Assert.Throws<ArgumentException>(() => new Gallery(F("9\tPitti\t1\t43.7\t11.2\tpalace"), ref d));
            Assert.False(d.ContainsKey("g9"));

            // The artist is stored before its country lookup fails, so a bad row still leaves an
            // entry behind.
            Assert.Throws<KeyNotFoundException>(() => new Artist(F("10\tNobody\t1\t9"), ref d));
            Assert.True(d.ContainsKey("10"));                        // registered before its countries are read
        }
    }
}
