/*
 * Checks the shipped ArtData tables against each other and against the id lists compiled into the
 * app's data-holder classes. Art.txt is parsed once into Works, keyed by each row's first field,
 * and the facts share it for lookups by work id. Each fact fails on the first broken row, naming
 * the row in the assertion message.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using Eldelia;
using Xunit;

namespace BingArtFinder.Tests
{
    // The shipped src/ArtData files, read the way MyData.LoadData reads them: MyData.Split on
    // lines, then on tabs, each row handed to the project's own parser, all keys in one shared
    // dictionary in LoadData's order. Country's row parser and WorkOfArt read MyData statics,
    // whose initialiser touches the Windows Runtime, so those rows are checked field by field.
    public class CatalogueTests
    {
        static string[] Rows(string file) =>
            MyData.Split(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "ArtData", file)), '\n');

        static string[] Fields(string row) => MyData.Split(row, '\t');

        /// <summary>
        /// ToDictionary throws on a repeated first field, so a duplicate work id breaks type
        /// initialisation and fails every fact in the class.
        /// </summary>
        static readonly Dictionary<string, string[]> Works =
            Rows("Art.txt").Select(Fields).ToDictionary(f => f[0]);

        /// <summary>
        /// The invariant format of an integral double has no fraction, so 1234.0 looks up key
        /// "1234"; a fractional id such as 12.5 becomes "12.5" and is never found.
        /// </summary>
        static bool IsWork(double id) => Works.ContainsKey(id.ToString(CultureInfo.InvariantCulture));

        [Fact]
        public void EveryRowLoadsInLoadDataOrderAndItsReferencesResolve()
        {
            var dict = new Dictionary<string, object>();

            var nationalities = new HashSet<string>();
            foreach (var f in Rows("Countries.txt").Select(Fields))
            {
                Assert.True(f.Length == 5 || f.Length == 7, "country " + f[0] + ": a region needs its regionality");
                // Names are compared lower-cased, so "French" and "french" count as the same
                // nationality.
                Assert.True(nationalities.Add(f[2].ToLower()), "LoadData adds each nationality once: " + f[2]);
                // Convert.ToInt32 normalises the id, so a field "007" yields key "co7".
                dict.Add("co" + Convert.ToInt32(f[0]), new Country(f[1], f[2]));
            }

            foreach (var f in Rows("Cities.txt").Select(Fields))
                new City(f, ref dict);

            foreach (var f in Rows("Galleries.txt").Select(Fields))
            {
                var gallery = new Gallery(f, ref dict);
                Assert.True(!gallery.IsKnownLocation || gallery.City != null, "located gallery without a city: " + f[0]);
            }

            foreach (var f in Rows("Tags.txt").Select(Fields))
                dict.Add("t" + f[0], f[1]);

            foreach (var f in Rows("Artists.txt").Select(Fields))
                Assert.NotNull(new Artist(f, ref dict).Countries);   // DisplayName reads Countries[0]

            foreach (var f in Rows("ArtMedia.txt").Select(Fields))
                new ArtMedia(f, ref dict);

            foreach (var f in Rows("Art.txt").Select(Fields))
            {
                string row = "work " + f[0] + ": ";
                Assert.True(f.Length == 11 || f.Length == 12, row + "field count " + f.Length);
                // Accepts forms such as "1889", "c. 1500" or "300 BC"; "1500s" or "c.1500" fail.
                Assert.Matches(@"^(c\. )?\d+( (AD|CE|BC|BCE))?$", f[2]);
                // Artist keys in the '*' list are used as they stand, while gallery and medium ids
                // below gain the "g" and "at" prefixes.
                Assert.All(MyData.Split(f[3], '*'), a => Assert.True(dict.TryGetValue(a, out var o) && o is Artist, row + "artist " + a));
                Assert.True(dict.TryGetValue("g" + f[4], out var g) && g is Gallery, row + "gallery " + f[4]);
                Assert.True(dict.TryGetValue("at" + f[5], out var m) && m is ArtMedia, row + "medium " + f[5]);
                // Convert.ToInt32 throws on a non-numeric field, which fails the fact as well.
                Assert.InRange(Convert.ToInt32(f[6]), 0, 4);
                Assert.True(double.TryParse(f[7], NumberStyles.Float, CultureInfo.InvariantCulture, out _), row + "aspect ratio");
                // A size is either "0" or two invariant numbers joined by 'x', e.g. "61x45.5".
                Assert.True(f[8] == "0" || MyData.Split(f[8], 'x').Count(d => double.TryParse(d, NumberStyles.Float, CultureInfo.InvariantCulture, out _)) == 2, row + "size " + f[8]);
                // Only twelve-field rows carry a tag list; each tag must match a "t"-prefixed key
                // from Tags.txt.
                if (f.Length == 12)
                    Assert.All(MyData.Split(f[11], '*'), t => Assert.True(dict.ContainsKey("t" + t), row + "tag " + t));
            }
        }

        [Fact]
        public void SearchAndLinkFilesReferToLoadedRows()
        {
            var keys = new HashSet<string>();
            foreach (var f in Rows("Lookup.txt").Select(Fields))
            {
                Assert.True(keys.Add(f[0]), "repeated key " + f[0]);
                // Enum.Parse throws, and so fails the fact, when the second field names no
                // SearchType member; case is ignored.
                Enum.Parse(typeof(SearchType), f[1], true);
                // Parsing and reformatting drops leading zeros, so "0042" is checked as work "42".
                Assert.All(f.Skip(2), id => Assert.True(Works.ContainsKey(int.Parse(id).ToString()), f[0] + ": work " + id));
            }
            Assert.DoesNotContain("my favorites", keys);
            Assert.Subset(keys, new HashSet<string> { "multiple print copies", "private collection", "ukraine" });

            foreach (var line in Rows("Suggestions.txt"))
            {
                // The third '*'-separated part is the key, which must already be lower case:
                // "a*b*Paris" fails.
                var parts = line.Split('*');
                Assert.True(parts.Length >= 3, "suggestion without a key: " + line);
                Assert.Equal(parts[2].ToLower(), parts[2]);
            }

            var galleries = Rows("Galleries.txt").Select(r => Convert.ToInt32(Fields(r)[0])).ToHashSet();
            foreach (var f in Rows("Gallery URLs.txt").Select(Fields))
            {
                Assert.Contains(Convert.ToInt32(f[0]), galleries);
                Assert.True(Uri.IsWellFormedUriString(f[1], UriKind.Absolute), f[1]);
            }
        }

        [Fact]
        public void EveryGalleryHoldsAWorkThatACustomSourceKeeps()
        {
            // The options keep only MyData.WhiteListImages() of a search's results, and accept
            // them when a work passes the default filters (nudity and violence).
            var kept = MyData.WhiteListImages().Except(new WhiteList().NudeImages).Except(new WhiteList().ViolentImages).ToList();
            // A gallery passes when at least one work has its id in field 4 and survives both
            // filters; ids are compared as text, so "07" does not match "7".
            Assert.All(Rows("Galleries.txt").Select(Fields), g =>
                Assert.True(Works.Values.Any(f => f[4] == g[0] && kept.Contains(int.Parse(f[0]))), "gallery " + g[0]));
        }

        [Fact]
        public void DataHoldersReferOnlyToWorksOfTheCatalogue()
        {
            var galleries = Rows("Galleries.txt").Select(Fields).ToList();
            foreach (var row in new Galleries().MyArray)
            {
                // Single throws when no gallery row, or more than one, has exactly this latitude
                // and longitude pair.
                var gallery = galleries.Single(f =>
                    double.Parse(f[3], CultureInfo.InvariantCulture) == row[0] &&
                    double.Parse(f[4], CultureInfo.InvariantCulture) == row[1]);
                // Every entry after the coordinates must be a catalogue work whose gallery field
                // is the matched gallery's id.
                Assert.All(row.Skip(2), id => Assert.True(IsWork(id) && Works[id.ToString(CultureInfo.InvariantCulture)][4] == gallery[0],
                    "work " + id + " is not held by gallery " + gallery[0]));
            }

            Assert.All(new TripArtwork().Lookup.Values.SelectMany(ids => ids), id => Assert.True(IsWork(id), "trip art " + id));

            var w = new WhiteList();
            var c = new CoverageBlackList();
            var sets = new[]
            {
                w.Images0, w.Images0_blur, w.Images1, w.Images1_blur, w.Images2, w.Images2_blur, w.Images34, w.Images34_blur,
                w.NudeImages, w.ViolentImages, w.PhotoImages, w.ReligiousImages, w.PortraitImages, w.LowQualityImages,
                c.Images_50_16x9, c.Images_60_16x9, c.Images_70_16x9, c.Images_80_16x9,
                c.Images_50_3x2, c.Images_60_3x2, c.Images_70_3x2, c.Images_80_3x2,
                c.Images_50_4k, c.Images_60_4k, c.Images_70_4k, c.Images_80_4k,
                c.Images_50_21x9, c.Images_60_21x9, c.Images_70_21x9, c.Images_80_21x9,
            };
            // Every id in every white-list and coverage list must exist in Art.txt.
            Assert.All(sets, set => Assert.All(set, id => Assert.True(IsWork(id), "listed work " + id)));
        }
    }
}
