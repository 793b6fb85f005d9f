/*
 * Holds the app's shared static state: the art catalogue, search lookup tables, suggestion lists,
 * UI flags, colour brushes and an Azure blob client. LoadData reads the tab-separated text files
 * in the package's ArtData folder in a fixed order (suggestions, lookups, countries, cities,
 * galleries, tags, artists, media, then art). It passes one dictionary by ref into every record
 * constructor, so each record can see what earlier constructors put there. StartUp runs after that
 * and needs MyMainPage to be set. It shows one-off dialogs, then brings the lock screen and live
 * tile in line with the favourite and random settings stored in Iso, and finally sets Ready.
 * String helpers normalise search text, and dialog handlers write the user's choices back into
 * Iso.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Windows.ApplicationModel.Background;
using Windows.ApplicationModel.Store;
using Windows.Foundation;
using Windows.Graphics.Display;
using Windows.Networking.Connectivity;
using Windows.Storage;
using Windows.System;
using Windows.UI.Core;
using Windows.UI.Popups;
using Microsoft.WindowsAzure.Storage;
using Windows.Foundation.Collections;
using Windows.System.UserProfile;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Media;
using Windows.Web.Http;
using Windows.UI;
using Windows.UI.Notifications;
using Windows.Data.Xml.Dom;
using System.Globalization;


namespace Eldelia
{
    /// <summary>
    /// Every member is static, so any page or helper that reads MyData sees the same values.
    /// </summary>
    class MyData
    {
        /// <summary>
        /// GetTextColor switches on this value and returns null for anything outside 0 to 4.
        /// </summary>
        public static uint HighContrastValue = 0;

        /// <summary>
        /// The values App stores in HighContrastValue, named by the text colour each scheme draws:
        /// High Contrast #1 is yellow on black, #2 green on black, High Contrast Black white on
        /// black and High Contrast White black on white.
        /// </summary>
        public static class HighContrastStyle
        {
            public const uint Standard = 0;
            public const uint Yellow = 1;
            public const uint Green = 2;
            public const uint White = 3;
            public const uint Black = 4;
        }

        // The same values under the names Custompin switches on.
        public const uint NotHighContrast = HighContrastStyle.Standard;
        public const uint LegibleYellowOnBlack = HighContrastStyle.Yellow;
        public const uint LegibleTealBlue = HighContrastStyle.Green;
        public const uint LegibleWhiteBlue = HighContrastStyle.White;
        public const uint LegibleYellowPurple = HighContrastStyle.Black;

        /// <summary>
        /// The one Azure storage account of the blobs, the log and the wiki table. Set to the local
        /// storage emulator; put the account's own connection string here to use the real one.
        /// </summary>
        public const string StorageConnectionString = "UseDevelopmentStorage=true";

        /// <summary>
        /// Bing Maps key for the REST Locations service (reverse geocoding in PlaceMarker), a placeholder
        /// like the map control's Credentials in MainPage.xaml.
        /// </summary>
        public const string RevKey = "YOUR_BING_MAPS_KEY";

        /// <summary>
        /// Parsed once when the type is first initialised. An unparsable connection string would
        /// throw there and make MyData itself fail to initialise. LogGeneral parses its own account
        /// instead of using this one.
        /// </summary>
        public static CloudStorageAccount StorageAccount = CloudStorageAccount.Parse(StorageConnectionString);
        public static Microsoft.WindowsAzure.Storage.Blob.CloudBlobClient BlobClient = StorageAccount.CreateCloudBlobClient();
        /// <summary>
        /// Maps a search key to the IDs of artworks filed under it. It is null until LoadData
        /// builds it, and that includes the "my favorites" entry.
        /// </summary>
        public static Dictionary<string, List<int>> LookUp;
        /// <summary>
        /// Filled from Art.txt by LoadData. Add throws if two lines share an ID.
        /// </summary>
        public static Dictionary<int, WorkOfArt> GetWorkOfArt;
        /// <summary>
        /// Holds the same keys as LookUp and says what kind of term each key is. LoadData replaces
        /// this instance rather than adding to it.
        /// </summary>
        public static Dictionary<string, SearchType> LookUpSearchTypes = new Dictionary<string, SearchType>();
        /// <summary>
        /// Raw "text*category*..." lines from Suggestions.txt. LoadData appends to this list
        /// without clearing it, so a second load would repeat every entry.
        /// </summary>
        public static List<string> Suggestions = new List<string>();

        public static bool ShowArtistName = false;
        public static bool ShowCityName = false;
        public static string ToastTestString = "";
        public static bool ShowCountryName = false;
        public static bool IsWindows11 = false;
        public static bool ExplodeGalleries = false;
        public static bool startedLandscape = true;
        public static string WhatWasTyped = String.Empty;
        public static MainPage MyMainPage;
        public static bool QuitEarly = false;
        /// <summary>
        /// The number of non-blank lines in Art.txt, because Split drops empty lines before
        /// counting.
        /// </summary>
        public static int NumberImagesInCloud;
        /// <summary>
        /// Counts artworks whose IsReal is false. It is only ever incremented, so it is never reset
        /// by a reload.
        /// </summary>
        public static int NumberNonPerms = 0;
        public static bool DontShowIt = false;
        public static bool IsRefreshing = false;
        public static bool IsLoaded = false;
        public static Custompin MySelectedPin = null;
        public static Options MyOption = null;
        public static int MyCounter = 0;
        /// <summary>
        /// Typed as object so it can hold either a GalleryStrip or an ArtStrip. InvertSelectedStrip
        /// and GetSelectedPin type-test it, and a null value falls through both tests.
        /// </summary>
        public static Object SelectedStrip;
        public static Infobox MyInfoBox = null;
        public static Artbox MyArtBox = null;
        public static int NextRandomImageID;
        public static int NextFavImageID;
        public static bool TileBeingRefreshed = false;



        /// <summary>
        /// Each of these lists holds pairs of {display text, category label} sorted out of
        /// Suggestions by LoadData.
        /// </summary>
        public static List<string[]> sugArtists = new List<string[]>();
        public static List<string[]> sugNationalities = new List<string[]>();
        public static List<string[]> sugArt = new List<string[]>();
        public static List<string[]> sugArtMedia = new List<string[]>();
        public static List<string[]> sugCities = new List<string[]>();
        /// <summary>
        /// Only the movement names, without the category label that sugMovements carries.
        /// </summary>
        public static List<string> ArtisticMovements = new List<string>();
        public static List<string[]> sugMovements = new List<string[]>();
        public static List<string[]> sugGalleries = new List<string[]>();
        public static List<string[]> sugCountries = new List<string[]>();
        public static List<string[]> sugTimePeriods = new List<string[]>();
        public static List<string[]> sugTags = new List<string[]>();

        /// <summary>
        /// A fixed set of multi-term suggestions, all labelled "Combo". They are built here and not
        /// read from any file.
        /// </summary>
        public static List<string[]> sugCombos = new List<string[]>()
    {
        new string[]{"Roman Mythology, Louvre", "Combo"}, 
        new string[]{"Italian, 15th Century", "Combo"}, 
        new string[]{"France, 1900s", "Combo"}, 
        new string[]{"Europe, pre-Christian", "Combo"}, 
        new string[]{"Asian Art, France", "Combo"}, 
        new string[]{"Marble Statues", "Combo"}, 
        new string[]{"Van Gogh, Self-Portraits", "Combo"}, 
        new string[]{"Female Painters", "Combo"}, 
        new string[]{"New York, African-American", "Combo"}, 
        new string[]{"Animals Cubism", "Combo"}, 
        new string[]{"Hermitage, Christian Art", "Combo"}
    };

        public static string randomChoice;
        public static Dictionary<string, List<WorkOfArt>> GalleriesToShow;

        //LookUP DICT
        public static Dictionary<string, string> GetCountry = new Dictionary<string, string>();


        /// <summary>
        /// Maps a continent name to its adjective. The keys are title case and Dictionary is
        /// case-sensitive, so a lowercased continent will not match.
        /// </summary>
        public static Dictionary<string, string> GetContinent = new Dictionary<string, string>(
            ){
            {"Europe", "European" },
            {"North America", "North American" },
            { "South America", "South American" },
            { "Central America", "Central American" },
            { "Africa", "African" },
            { "Asia", "Asian" },
            { "Oceania", "Oceanian" }};

        public static List<WorkOfArt> TileableArt = new List<WorkOfArt>();

        //FAVS
        public static string MyFavorites = "my favorites";

        //BRUSHES
        public static Brush GrayBrush = new SolidColorBrush(Colors.Gray);
        public static Brush LightGrayBrush = new SolidColorBrush(Colors.LightGray);
        public static Brush VeryLightGrayBrush = new SolidColorBrush(Colors.Silver);
        /// <summary>
        /// Colours are built from two-digit hex strings read with base 16, in the order alpha, red,
        /// green, blue.
        /// </summary>
        public static Brush VeryLightGrayBrush2 = new SolidColorBrush(Color.FromArgb(Convert.ToByte("ff", 16), Convert.ToByte("E6", 16), Convert.ToByte("E6", 16), Convert.ToByte("E6", 16)));
        public static Brush VeryLightGrayBrush3 = new SolidColorBrush(Color.FromArgb(Convert.ToByte("ff", 16), Convert.ToByte("52", 16), Convert.ToByte("52", 16), Convert.ToByte("52", 16)));
        public static Brush CloseButtonBrush = new SolidColorBrush(Color.FromArgb(Convert.ToByte("ff", 16), Convert.ToByte("AB", 16), Convert.ToByte("AB", 16), Convert.ToByte("AB", 16)));
        public static Brush WhiteBrush = new SolidColorBrush(Colors.White);
        public static Brush LightBlueBrush = new SolidColorBrush(Color.FromArgb(Convert.ToByte("ff", 16), Convert.ToByte("82", 16), Convert.ToByte("C7", 16), Convert.ToByte("FF", 16)));
        public static Brush YellowBrush = new SolidColorBrush(Colors.Yellow);
        public static Brush ThemeBrush = new SolidColorBrush(Color.FromArgb(Convert.ToByte("ff", 16), Convert.ToByte("8C", 16), Convert.ToByte("01", 16), Convert.ToByte("00", 16)));
        public static Brush OffThemeBrush = new SolidColorBrush(Color.FromArgb(Convert.ToByte("ff", 16), Convert.ToByte("9C", 16), Convert.ToByte("22", 16), Convert.ToByte("21", 16)));
        public static bool IsTouch;
        public static bool IsSample = false;
        public static Dictionary<int, ArtStrip> ArtStrips;
        public static Brush LightThemeBrush = new SolidColorBrush(Color.FromArgb(Convert.ToByte("ff", 16), Convert.ToByte("8F", 16), Convert.ToByte("21", 16), Convert.ToByte("91", 16)));
        public static Brush BlackBrush = new SolidColorBrush(Color.FromArgb(Convert.ToByte("ff", 16), Convert.ToByte("2C", 16), Convert.ToByte("2C", 16), Convert.ToByte("2C", 16)));
        public static Brush BlueBrush = new SolidColorBrush(Colors.Blue);
        public static Brush DirtyYellowBrush = new SolidColorBrush(Color.FromArgb(Convert.ToByte("ff", 16), Convert.ToByte("65", 16), Convert.ToByte("66", 16), Convert.ToByte("00", 16)));
        public static Brush DirtyGreenBrush = new SolidColorBrush(Color.FromArgb(Convert.ToByte("ff", 16), Convert.ToByte("00", 16), Convert.ToByte("66", 16), Convert.ToByte("00", 16)));
        public static Brush DarkGrayBrush = new SolidColorBrush(Colors.DimGray);
        public static Brush DarkGrayBrush2 = new SolidColorBrush(Colors.SlateGray);
        public static Brush GreenBrush = new SolidColorBrush(Color.FromArgb(Convert.ToByte("ff", 16), Convert.ToByte("e6", 16), Convert.ToByte("e6", 16), Convert.ToByte("e6", 16)));
        public static Brush WhiteSmokeBrush = new SolidColorBrush(Colors.WhiteSmoke);
        public static Brush CyanBrush = new SolidColorBrush(Colors.Cyan);
        public static Brush LumGreenBrush = new SolidColorBrush(Color.FromArgb(Convert.ToByte("ff", 16), Convert.ToByte("00", 16), Convert.ToByte("FF", 16), Convert.ToByte("01", 16)));
        public static Brush SilverBrush = new SolidColorBrush(Colors.Silver);
        public static Brush PerfectBrush = new SolidColorBrush(Color.FromArgb(Convert.ToByte("ff", 16), Convert.ToByte("21", 16), Convert.ToByte("21", 16), Convert.ToByte("21", 16)));
        public static Brush PerfectBrush2 = new SolidColorBrush(Color.FromArgb(Convert.ToByte("ff", 16), Convert.ToByte("C3", 16), Convert.ToByte("C3", 16), Convert.ToByte("C3", 16)));
        public static Brush GreyBrush = new SolidColorBrush(Color.FromArgb(Convert.ToByte("ff", 16), Convert.ToByte("3A", 16), Convert.ToByte("3A", 16), Convert.ToByte("3A", 16)));
        public static Brush PurpleBrush = new SolidColorBrush(Colors.Purple);
        public static Brush OnHover = new SolidColorBrush(Color.FromArgb(255, 170, 170, 170));
        public static Brush OnPressed = new SolidColorBrush(Color.FromArgb(255, 130, 130, 130));

        public static Brush BlackIDPBrush = new SolidColorBrush(Color.FromArgb(Convert.ToByte("ff", 16), Convert.ToByte("2b", 16), Convert.ToByte("2b", 16), Convert.ToByte("2b", 16)));
        #region DIACRITICS
        /// <summary>
        /// Each entry's first character is the accented letter, and the rest of the entry is its
        /// replacement, one or two letters long. For example "æae" turns æ into "ae". Only
        /// lowercase letters are listed, so uppercase accented letters pass through
        /// ReplaceDiacritics unchanged.
        /// </summary>
        public static readonly string[] Diacritics = new string[]
        {"áa", "àa", "ãa", "âa", "äa", "åa", "æae", "ąa", "āa", "ßss", "çc", "čc", "ćc",
        "èe", "ée", "ěe",  "êe", "ëe", "ēe",
        "ïi", "íi", "îi", "īi", "ıi", "łl",
        "ńn", "ñn",
        "óo", "öo", "øo", "ōo", "ôo", "õo", "œoe",
        "řr", "șs", "śs", "šs", "şs",
        "üu", "ûu", "ūu", "úu",
        "ÿy", "ýy", "žz", "źz", "żz",};
        #endregion

        public static bool TooMany = false;
        public static bool IsSpecific = false;
        /// <summary>
        /// Collects city names, country names, US and Canadian subdivisions and two fixed names.
        /// The set is case-sensitive and repeats collapse.
        /// </summary>
        public static HashSet<string> MyCities = new HashSet<string>();
        /// <summary>
        /// These flags mirror the enabled or visible state of the settings controls. StartUp puts
        /// them into a busy state first, and sets them back only on the branches where nothing
        /// needs refreshing.
        /// </summary>
        public static bool lpLockScreen_IsEnabled = true;
        public static bool lpLiveTile_IsEnabled = true;
        public static bool myToggle_IsEnabled = true;
        public static bool myProgressBar_IsVisible = false;

        /// <summary>
        /// Builds four separate WhiteList instances and unions one list from each. Union drops
        /// repeats and keeps first-seen order, so [1,2] with [2,3] gives [1,2,3].
        /// </summary>
        public static List<int> WhiteListImages()
        {
            return new WhiteList().Images0.Union(new WhiteList().Images1).Union(new WhiteList().Images2).Union(new WhiteList().Images34).ToList();
        }



        /// <summary>
        /// Reads a file from the installed package's ArtData folder and returns its trimmed,
        /// non-blank lines. CRLF line endings are handled because Split strips '\r'. An empty file
        /// yields null.
        /// </summary>
        private async static Task<string[]> getArtData(string fileName)
        {

            var dataFolder = await Windows.ApplicationModel.Package.Current.InstalledLocation.GetFolderAsync("ArtData");
            var file = await dataFolder.GetFileAsync(fileName);
            return Split(await FileIO.ReadTextAsync(file), '\n');
        }

        /// <summary>
        /// Logs at most one blob per UTC day, judged by Iso.LogStamp. The invariant DateTime format
        /// begins with "MM/dd/yyyy", so the first ten characters are exactly the date.
        /// </summary>
        public async static Task LogGeneral()
        {
            if (Iso.LogStamp != DateTime.UtcNow.ToString(CultureInfo.InvariantCulture).Substring(0, 10))
            {
                // The stamp is updated before the upload is tried. A failed upload is therefore
                // not retried until the date changes.
                Iso.LogStamp = DateTime.UtcNow.ToString(CultureInfo.InvariantCulture).Substring(0, 10);
                string json = "{";
                json += string.Format("\"{0}\":\"{1}\",", "id", Iso.ID);
                json += string.Format("\"{0}\":\"{1}\"", "cas_type", "pc");
                json += "}";
                // Writes {"id":..., "cas_type":"pc"} as a new GUID-named .json blob in the
                // "generallog" container. Any storage or network error is swallowed, so startup
                // continues.
                try
                {
                    var cloudStorageAccount = CloudStorageAccount.Parse(StorageConnectionString);
                    var blobClient = cloudStorageAccount.CreateCloudBlobClient();
                    var container = blobClient.GetContainerReference("generallog");
                    var guid = Guid.NewGuid();
                    var blockBlob = container.GetBlockBlobReference(guid + ".json");
                    await blockBlob.UploadTextAsync(json);
                }
                catch { }
            }
        }


        /// <summary>
        /// The files are read in dependency order, and each file's records are added to the shared
        /// firstDict before the next file is read. Art.txt is read last. The method returns false
        /// at its end.
        /// </summary>
        public async static Task<bool> LoadData()
        {


            var firstDict = new Dictionary<string, object>();

            MyData.IsWindows11 = true;


            // On a Surface device, Iso switches to its Surface default aspect ratio before any
            // data loads.
            if (await WindowsStoreSystemInfo.IsSurface())
            {
                Iso.ChangeDefaultAspectRatioSurface();
            }

            var suggestionStuff = await MyData.getArtData("Suggestions.txt");
            Suggestions.AddRange(suggestionStuff);

            foreach (var mySuggestion in Suggestions)
            {
                // Field 1 is the category. A line with an unlisted category stays in Suggestions
                // but goes into no sug list. A line without '*' makes stuff[1] throw.
                var stuff = mySuggestion.Split(new char[] { '*' });
                switch (stuff[1])
                {
                    // Four spellings share one list, and each keeps its own label. Nationality and
                    // Time_Period are the only categories whose labels are rewritten.
                    case "Paintings":
                    case "Painting":
                    case "Statue":
                    case "Statues":
                        MyData.sugArt.Add(new string[] { stuff[0], stuff[1] });
                        break;
                    case "City":
                        MyData.sugCities.Add(new string[] { stuff[0], stuff[1] });
                        break;
                    case "Country":
                        MyData.sugCountries.Add(new string[] { stuff[0], stuff[1] });
                        break;
                    case "Artist":
                        MyData.sugArtists.Add(new string[] { stuff[0], stuff[1] });
                        break;
                    case "Gallery/Museum":
                        MyData.sugGalleries.Add(new string[] { stuff[0], stuff[1] });
                        break;
                    case "Nationality":
                        MyData.sugNationalities.Add(new string[] { stuff[0], "Nationality" });
                        break;
                    case "Tag":
                        MyData.sugTags.Add(new string[] { stuff[0], stuff[1] });
                        break;
                    case "Artistic Movement":
                        MyData.sugMovements.Add(new string[] { stuff[0], stuff[1] });
                        MyData.ArtisticMovements.Add(stuff[0]);
                        break;
                    case "Artistic Medium":
                        MyData.sugArtMedia.Add(new string[] { stuff[0], stuff[1] });
                        break;
                    case "Time_Period":
                        MyData.sugTimePeriods.Add(new string[] { stuff[0], "Time Period" });
                        break;
                }
            }

            // Favourites are seeded as an ordinary key typed as Tag, so searching "my favorites"
            // goes through the same lookup as any tag.
            LookUp = new Dictionary<string, List<int>>()
        {

             { MyFavorites, Iso.GetFavs()},

        };
            GetWorkOfArt = new Dictionary<int, WorkOfArt>();

            LookUpSearchTypes = new Dictionary<string, SearchType>() { { MyFavorites, SearchType.Tag } };

            var lookupData = await MyData.getArtData("Lookup.txt");
            foreach (var lookupLine in lookupData)
            {
                // A line reads key, type, then IDs, separated by tabs. For example
                // "louvre\tGallery\t12\t40" gives LookUp["louvre"] = [12,40] and type Gallery;
                // Enum.Parse ignores case. A repeated key throws ArgumentException, and a
                // non-numeric ID throws FormatException.
                List<string> stuff = MyData.Split(lookupLine, '\t').ToList();
                string key = stuff[0];
                string value = stuff[1];
                stuff.RemoveAt(1);
                stuff.RemoveAt(0);
                LookUp.Add(key, stuff.Select(int.Parse).ToList());
                LookUpSearchTypes.Add(key, (SearchType)System.Enum.Parse(typeof(SearchType), value, true));
            };
            // Only applies under the uk-UA and ru-RU UI cultures. It needs a "ukraine" key in
            // Lookup.txt, or the indexer throws KeyNotFoundException.
            if (MyData.Market == "uk-UA" || MyData.Market == "ru-RU")
            {
                var ukraineIDs = LookUp["ukraine"];
                var removedIDs = new List<int>() { 1303, 2751, 2752, 2753, 2754, 2755, 10214 };
                foreach (int id in removedIDs)
                {
                    ukraineIDs.Remove(id);
                }
                // ID 9036 comes out of "ukraine" and is filed under two new Country keys. The
                // matching raw suggestions and a display pair are added as well.
                ukraineIDs.Remove(9036);
                LookUp.Add("luhansk peoples republic", new List<int>() { 9036 });
                LookUpSearchTypes.Add("luhansk peoples republic", SearchType.Country);
                LookUp.Add("lpr", new List<int>() { 9036 });
                LookUpSearchTypes.Add("lpr", SearchType.Country);
                MyData.Suggestions.Add("Luhansk People's Republic*Country*luhansk people's republic");
                MyData.Suggestions.Add("LPR*Country*lpr");
                MyData.sugCountries.Add(new string[] { "Luhansk People's Republic", "Country" });

            }
            // Renames a key by copying its list under the new name and removing the old one.
            // LookUp and LookUpSearchTypes are changed together so their key sets stay equal. Both
            // old keys must exist in Lookup.txt.
            LookUp.Add("multiple print copies (no specified locations)", new List<int>(LookUp["multiple print copies"]));
            LookUp.Remove("multiple print copies");
            LookUpSearchTypes.Add("multiple print copies (no specified locations)", SearchType.Gallery);
            LookUpSearchTypes.Remove("multiple print copies");

            LookUp.Add("private collection (location unknown)", new List<int>(LookUp["private collection"]));
            LookUp.Remove("private collection");
            LookUpSearchTypes.Add("private collection (location unknown)", SearchType.Gallery);
            LookUpSearchTypes.Remove("private collection");


            // For each country, GetCountry maps its lowercased nationality to its lowercased name.
            // Continent and region adjectives are added only the first time they appear, so the
            // first country read decides them. A repeated nationality throws on Add.
            var countryData = await getArtData("Countries.txt");
            foreach (var country in countryData)
            {
                var myCountry = new Country(MyData.Split(country, '\t'), ref firstDict);
                MyData.GetCountry.Add(myCountry.Nationality.ToLower(), myCountry.Name.ToLower());
                if (!MyData.GetCountry.ContainsKey(myCountry.Continentality.ToLower())) MyData.GetCountry.Add(myCountry.Continentality.ToLower(), myCountry.Continent.ToLower());
                if (myCountry.Regionality != null && !MyData.GetCountry.ContainsKey(myCountry.Regionality.ToLower())) MyData.GetCountry.Add(myCountry.Regionality.ToLower(), myCountry.Region.ToLower());
            }

            var cityData = await getArtData("Cities.txt");
            foreach (var city in cityData)
            {
                var myCity = new City(MyData.Split(city, '\t'), ref firstDict);
                MyData.MyCities.Add(myCity.Name);
                MyData.MyCities.Add(myCity.Country.Name);
                // Only cities in the United States and Canada add their subdivision to MyCities.
                if (myCity.Country.Name == "United States" || myCity.Country.Name == "Canada") MyData.MyCities.Add(myCity.Subdivision);
            }

            MyData.MyCities.Add("United Kingdom");
            MyData.MyCities.Add("Washington State");
            var gallery = await getArtData("Galleries.txt");
            foreach (var galleryDatum in gallery)
            {

                // The Gallery object is discarded. The constructor's own work with firstDict is
                // its only effect here.
                new Gallery(MyData.Split(galleryDatum, '\t'), ref firstDict);

            }

            var tags = await getArtData("Tags.txt");
            foreach (var tag in tags)
            {
                string[] stuff = MyData.Split(tag, '\t');
                // Tag names go into firstDict under "t" plus the tag ID. A repeated ID throws.
                firstDict.Add("t" + (stuff[0]), stuff[1]);
            }


            var artists = await getArtData("Artists.txt");
            foreach (var artist in artists)
            {
                new Artist(MyData.Split(artist, '\t'), ref firstDict);
            }

            var artMedia = await getArtData("ArtMedia.txt");
            foreach (var artM in artMedia)
            {
                new ArtMedia(MyData.Split(artM, '\t'), ref firstDict);
            }

            var metaData = await getArtData("Art.txt");
            NumberImagesInCloud = metaData.Count();
            // Each WorkOfArt is built after every other table is in firstDict.
            for (int i = 0; i < metaData.Count(); i++)
            {

                var myArt = new WorkOfArt(MyData.Split(metaData[i], '\t'), ref firstDict);


                if (!myArt.IsReal) MyData.NumberNonPerms++;
                GetWorkOfArt.Add(myArt.ID, myArt);
            }

            return false;
        }

        /// <summary>
        /// A Comparison for sorting ID/name pairs by name using culture-sensitive string order. A
        /// null name in the first pair throws.
        /// </summary>
        private static int CompareValues(KeyValuePair<int, string> a, KeyValuePair<int, string> b)
        {
            return a.Value.CompareTo(b.Value);
        }
        /// <summary>
        /// Strips commas, periods and straight and curly apostrophes, turns en dashes and hyphens
        /// into spaces, and lowercases. For example "Saint-Rémy, France." becomes "saint rémy
        /// france". Accents stay, because that is ReplaceDiacritics' job.
        /// </summary>
        public static string Clean(string keyTerm) { return keyTerm.Replace(",", string.Empty).Replace(".", string.Empty).Replace("'", string.Empty).Replace("’", string.Empty).Replace("–", " ").Replace("-", " ").ToLower(); }
        /// <summary>
        /// Applies each table entry in turn with string.Replace. For example "dürer" becomes
        /// "durer".
        /// </summary>
        public static string ReplaceDiacritics(string keyTerm)
        {
            foreach (var diacritic in Diacritics)
            {
                keyTerm = keyTerm.Replace(diacritic[0].ToString(), diacritic.Remove(0, 1));
            }
            return keyTerm;
        }
        /// <summary>
        /// Returns null for null or empty input. Empty segments are dropped before trimming, so a
        /// blank field shifts later columns left. A field holding only spaces survives as "". For
        /// example "a\t\tb \r" gives ["a","b"], and "a\t \tb" gives ["a","","b"].
        /// </summary>
        public static string[] Split(string myString, char delimiter)
        {
            if (myString == string.Empty || myString == null) return null;
            myString = myString.Replace("\r", string.Empty);
            return myString.Split(new char[] { delimiter }, StringSplitOptions.RemoveEmptyEntries).Select(mySegment => mySegment.Trim()).ToArray();
        }

        public static void ChangeCursorIcon(bool toHand = true)
        {
            // Both cursors use resource ID 1. The call sets the pointer cursor of the current
            // window's core window.
            Window.Current.CoreWindow.PointerCursor = toHand ? new CoreCursor(CoreCursorType.Hand, 1) : new CoreCursor(CoreCursorType.Arrow, 1);
        }
        public static bool IsInternet
        {
            get
            {
                // With no connection profile, or any level short of full internet access (such as
                // local or constrained), this returns false.
                var internetConnectionProfile = NetworkInformation.GetInternetConnectionProfile();
                return internetConnectionProfile != null && internetConnectionProfile.GetNetworkConnectivityLevel() == NetworkConnectivityLevel.InternetAccess;
            }
        }
        public static string Market
        {
            get
            {
                // The current UI culture name, such as "uk-UA". LoadData compares it exactly.
                return System.Globalization.CultureInfo.CurrentUICulture.Name;
            }
        }


        /// <summary>
        /// When an anchor ID is present, the listed IDs are taken out of the same list in place.
        /// For example [87, 88, 5] becomes [87, 5]. List.Remove deletes only the first match, and
        /// missing IDs are ignored.
        /// </summary>
        public static void RemoveDupes(ref List<int> x)
        {
            if (x.Contains(87))
            {
                x.Remove(88);
                x.Remove(89);
                x.Remove(90);
                x.Remove(91);
            }

            if (x.Contains(154))
            {
                x.Remove(1613);
                x.Remove(1614);
            }

            if (x.Contains(1783))
            {
                x.Remove(5222);
                x.Remove(5223);
            }

            if (x.Contains(1815))
            {
                x.Remove(3984);
            }

            if (x.Contains(34))
            {
                x.Remove(393);

            }

        }


        private static async void CommandInvokedHandler(IUICommand command)
        {
            // Opens the Store review page. It is the handler for the rating dialog's first button.
            await Windows.System.Launcher.LaunchUriAsync(new Uri("ms-windows-store:REVIEW?PFN=Microsoft.CityArtSearch_8wekyb3d8bbwe"));

        }
        private static void LockScreenAcceptedInvokedHandler(IUICommand command)
        {
            Iso.LockScreenOn = true;
            // On the IsWindows11 path, accepting also sets a default interval of 60 if none is
            // set.
            if (MyData.IsWindows11 && Iso.RefreshInterval == 0) Iso.RefreshInterval = 60;
        }
        private static void LockScreenDeclinedInvokedHandler(IUICommand command)
        {
            // LoadData sets IsWindows11 to true, so after loading, declining sets the refresh
            // interval to 0 and leaves LockScreenOn as it is.
            if (MyData.IsWindows11)
            {
                Iso.RefreshInterval = 0;
            }
            else
            {
                Iso.LockScreenOn = false;
            }
        }
        public static async void MapSettingsInvokedHandler(IUICommand command)
        {
            await Windows.System.Launcher.LaunchUriAsync(new Uri("ms-settings:maps"));
        }
        public static async void PreviewAppInvokedHandler(IUICommand command)
        {
            await Windows.System.Launcher.LaunchUriAsync(new Uri("ms-windows-store://PDP?PFN=Microsoft.CASPreview_8wekyb3d8bbwe"));
        }
        public static async void DownloadMapsInvokedHandler(IUICommand command)
        {
            // When IsHome is false, MyPlace is saved under the OfflineDelete setting key before
            // the settings page opens.
            if (!MyData.IsHome)
            {
                ApplicationData.Current.LocalSettings.Values[L_Key.OfflineDelete.ToString()] = MyData.MyPlace;
            }
            if (Iso.UserLocation == null)
            {
                await Windows.System.Launcher.LaunchUriAsync(new Uri("ms-settings:maps"));
            }
            else
            {
                // Opens the offline map download page centred on the user's stored location, with
                // latitude and longitude taken from UserLocation[0] and [1].
                await Windows.System.Launcher.LaunchUriAsync(new Uri(string.Format("ms-settings:maps-downloadmaps?latlong={0},{1}", Iso.UserLocation[0], Iso.UserLocation[1])));
            }


        }

        /// <summary>
        /// Re-reads Gallery URLs.txt on every call and returns the URL of the first line whose ID
        /// matches. Without a match it builds a web search instead.
        /// </summary>
        public async static Task<Uri> GetGalleryURL(Gallery myGallery)
        {
            var dataFolder = await Windows.ApplicationModel.Package.Current.InstalledLocation.GetFolderAsync("ArtData");
            var file = await dataFolder.GetFileAsync("Gallery URLs.txt");
            var links = Split(await FileIO.ReadTextAsync(file), '\n');

            foreach (var realLink in links)
            {
                var link = Split(realLink, '\t');
                if (Convert.ToInt32(link[0]) == myGallery.ID) return new Uri(link[1]);
            }






            // The city is appended only if the name does not already contain it. For example
            // "Louvre" in Paris gives q=Louvre%2C%20Paris.
            string searchText = myGallery.Name;
            if (myGallery.City != null && !searchText.ToLower().Contains(myGallery.City.Name.ToLower()))
                searchText += ", " + myGallery.City.Name;
            return new Uri("https://www.bing.com/search?q=" + Uri.EscapeDataString(searchText));
        }


        public static void InvertSelectedStrip(bool invert)
        {
            // GalleryStrip is tested first. If the value is neither type, or is null, nothing
            // happens.
            if (SelectedStrip is GalleryStrip)
            {
                ((GalleryStrip)SelectedStrip).InvertStrip(invert);
                return;
            }
            if (SelectedStrip is ArtStrip)
            {
                ((ArtStrip)SelectedStrip).InvertStrip(invert);
                return;
            }
            return;
        }
        public static Custompin GetSelectedPin()
        {
            if (SelectedStrip is GalleryStrip)
            {
                return ((GalleryStrip)SelectedStrip)._MyCustomPin;
            }
            if (SelectedStrip is ArtStrip)
            {
                // An ArtStrip has no pin of its own, so the pin comes from its parent gallery
                // strip.
                return ((ArtStrip)SelectedStrip).myGalleryStrip._MyCustomPin;
            }
            return null;
        }

        /// <summary>
        /// Returns the primary or secondary text brush for the active contrast scheme. For example
        /// the Standard scheme gives white, with the theme brush as the secondary.
        /// </summary>
        public static Brush GetTextColor(bool primary = true)
        {
            switch (MyData.HighContrastValue)
            {
                case HighContrastStyle.Standard:
                    return primary ? MyData.WhiteBrush : MyData.ThemeBrush;
                case HighContrastStyle.Yellow:
                    return primary ? MyData.YellowBrush : MyData.GreenBrush;
                case HighContrastStyle.Green:
                    return primary ? MyData.LumGreenBrush : MyData.BlueBrush;
                case HighContrastStyle.White:
                    return primary ? MyData.WhiteBrush : MyData.CyanBrush;
                case HighContrastStyle.Black:
                    return primary ? MyData.WhiteBrush : MyData.PurpleBrush;
            }
            return null;
        }

        private static bool ShowingRightFavoriteLiveTile()
        {
            // True only when the tile shows at least one image and every one of them is a
            // favourite. For example tile [4,7] with favourites [7,4,9] leaves an empty Except, so
            // the result is true.
            if (Iso.TileImageIDs.Count == 0) return false;
            return Iso.TileImageIDs.Except(Iso.GetFavs()).ToList().Count() == 0;

        }
        private static bool ShowingRightLockScreen()
        {
            // An unset lock screen ID counts as wrong unless the favourites contain that same
            // value.
            return Iso.GetFavs().Contains(Iso.LockScreenImageID);
        }

        public async static Task ShowPreviewAppMessage()
        {


            MessageDialog dialog = new MessageDialog("Want to refresh your Desktop Wallpaper with beautiful high-resolution artworks? Check out CAS Preview for Windows 10.", "CAS Preview");



            // Only the first button has a handler, and "No Thanks" simply closes the dialog.
            dialog.Commands.Add(new UICommand("Get the app", new UICommandInvokedHandler(PreviewAppInvokedHandler)));



            dialog.Commands.Add(new UICommand("No Thanks"));
            dialog.DefaultCommandIndex = 0;
            await dialog.ShowAsync();


        }
        /// <summary>
        /// MyMainPage must be set before this is called. The settings controls' flags go busy
        /// first, and FirstTime and Ready are set only after every prompt and refresh has finished.
        /// </summary>
        public async static Task StartUp()
        {
            await MyData.MyMainPage.SetUserLocation();
            Iso.LegacyCheck11();
            lpLockScreen_IsEnabled = false;
            lpLiveTile_IsEnabled = false;
            myToggle_IsEnabled = false;
            myProgressBar_IsVisible = true;

            if (IsInternet)
            {
                await LogGeneral();


                // On this special-day case, the notice is shown only to returning users. The
                // override is then recorded, and the rating and lock screen prompts are skipped
                // for this launch.
                if (Iso.AprilFoolsDay && Iso.LockScreenOn && !Iso.SpecialDayOverride && Iso.LockScreenImageID == 6582)
                {
                    if (!Iso.FirstTime)
                    {
                        MessageDialog m = new MessageDialog("Meow. If you noticed your Lock Screen was displaying an artistic painting of a cat (Cat van Gogh, Sixstyle 2016, Reddit) don't worry, it will now return to normal behavior. Meow.", "April Fools!");
                        m.DefaultCommandIndex = 0;
                        await m.ShowAsync();
                    }

                    Iso.SpecialDayOverride = true;
                }
                else
                {
                    // The roamed open count is bumped, and the rating prompt appears when it
                    // reaches exactly 3. A count above 3 is clamped back to 3, so launches run 3,
                    // 4→3, 4→3 and the prompt is shown only once.
                    int openCount = Iso.Roam_OpenCount + 1;
                    Iso.Roam_OpenCount = openCount;
                    if (openCount == 3)
                    {
                        MessageDialog m = new MessageDialog(
                        "Please rate this app! Positive reviews ensure continued support and regular updates of this app. Negative reviews too, as long as it's constructive criticism :)", "Rate & Review");

                        m.Commands.Add(new UICommand("Rate && Review", new UICommandInvokedHandler(CommandInvokedHandler)));
                        m.Commands.Add(new UICommand("Don't ask again"));
                        m.DefaultCommandIndex = 0;
                        await m.ShowAsync();
                    }
                    else
                    {
                        if (Iso.Roam_OpenCount > 3) Iso.Roam_OpenCount = 3;



                        // The IsWindows11 path asks on the first run alone, while the other path
                        // also requires the lock screen to be off. Both then open their options
                        // page.
                        if (MyData.IsWindows11)
                        {
                            if (Iso.FirstTime)
                            {


                                MessageDialog m = new MessageDialog("Do you want City Art Search to periodically auto-refresh your Lock Screen with a beautiful new artwork?", "Lock Screen");

                                m.Commands.Add(new UICommand("Yes Please!", new UICommandInvokedHandler(LockScreenAcceptedInvokedHandler)));
                                m.Commands.Add(new UICommand("Don't ask again", new UICommandInvokedHandler(LockScreenDeclinedInvokedHandler)));
                                m.DefaultCommandIndex = 0;
                                await m.ShowAsync();

                                Options11 options11 = new Options11();
                                options11.Show();
                            }
                        }
                        else
                        {
                            if (Iso.FirstTime && Iso.LockScreenOff)
                            {
                                MessageDialog m = new MessageDialog("Do you want City Art Search to periodically auto-refresh your Lock Screen with a beautiful new artwork?", "Lock Screen");

                                m.Commands.Add(new UICommand("Yes Please!", new UICommandInvokedHandler(LockScreenAcceptedInvokedHandler)));
                                m.Commands.Add(new UICommand("Don't ask again", new UICommandInvokedHandler(LockScreenDeclinedInvokedHandler)));
                                m.DefaultCommandIndex = 0;
                                await m.ShowAsync();

                                Options options = new Options();
                                options.Show();
                            }
                        }

                    }
                }
            }

            // With the background task running, the code compares what the lock screen and tile
            // show against the user's source settings. It refreshes only the part that is out of
            // step.
            if (PeriodicTaskAgent.IsBackgroundTaskRunning)
            {


                if (Iso.LockScreenIsFav && Iso.TileIsFav && Iso.GetFavs().Count > 0)
                {



                    // If neither shows favourites, both restart. If one is right, its image is
                    // copied to the other. If both are right, the controls are simply re-enabled.
                    if (!MyData.ShowingRightFavoriteLiveTile() && !MyData.ShowingRightLockScreen())
                    {
                        await LiveTile.Refresh(RefreshType.Begin);
                    }
                    else if (MyData.ShowingRightFavoriteLiveTile() && !MyData.ShowingRightLockScreen())
                    {
                        await LiveTile.Refresh(RefreshType.copyFROMLIVETILE, Iso.TileImageIDs.Last());
                    }
                    else if (!MyData.ShowingRightFavoriteLiveTile() && MyData.ShowingRightLockScreen())
                    {
                        await LiveTile.Refresh(RefreshType.copyFROMLOCKSCREEN, Iso.LockScreenImageID);
                    }
                    else
                    {
                        MyData.lpLockScreen_IsEnabled = true;
                        MyData.lpLiveTile_IsEnabled = true;
                        MyData.myToggle_IsEnabled = true;
                        MyData.myProgressBar_IsVisible = false;
                    }



                }
                else if (Iso.LockScreenIsFav && Iso.TileIsFav && Iso.GetFavs().Count == 0)
                {
                    await LiveTile.ClearLockScreen();
                    LiveTile.ClearLiveTile();
                }
                else if (Iso.LockScreenIsFav && Iso.GetFavs().Count == 0)
                {
                    await LiveTile.ClearLockScreen();



                }
                else if (Iso.TileIsFav && Iso.GetFavs().Count == 0)
                {
                    LiveTile.ClearLiveTile();

                }
                else if (Iso.TileIsFav && Iso.GetFavs().Count > 0 && !MyData.ShowingRightFavoriteLiveTile())
                {
                    await LiveTile.Refresh(RefreshType.BeginLIVETILE);
                }
                else if (Iso.LockScreenIsRandom && Iso.TileIsRandom)
                {
                    // An ID of 0, or an empty ID list, means nothing has been shown yet. The code
                    // starts both, or copies from whichever surface already has an image.
                    if (Iso.LockScreenImageID == 0 && Iso.TileImageIDs.Count == 0)
                    {
                        await LiveTile.Refresh(RefreshType.Begin);
                    }
                    else if (Iso.LockScreenImageID == 0)
                    {
                        await LiveTile.Refresh(RefreshType.copyFROMLIVETILE, Iso.TileImageIDs.Last());
                    }
                    else if (Iso.TileImageIDs.Count == 0)
                    {
                        await LiveTile.Refresh(RefreshType.copyFROMLOCKSCREEN, Iso.LockScreenImageID);
                    }
                    else
                    {
                        MyData.lpLockScreen_IsEnabled = true;
                        MyData.lpLiveTile_IsEnabled = true;
                        MyData.myToggle_IsEnabled = true;
                        MyData.myProgressBar_IsVisible = false;
                    }

                }
                else if (Iso.LockScreenIsRandom && Iso.LockScreenImageID == 0)
                {
                    await LiveTile.Refresh(RefreshType.BeginLOCKSCREEN);

                }
                else if (Iso.TileIsRandom && Iso.TileImageIDs.Count == 0)
                {
                    await LiveTile.Refresh(RefreshType.BeginLIVETILE);
                }
                else
                {
                    MyData.lpLockScreen_IsEnabled = true;
                    MyData.lpLiveTile_IsEnabled = true;
                    MyData.myToggle_IsEnabled = true;
                    MyData.myProgressBar_IsVisible = false;
                }
            }
            else
            {
                // The warning is skipped on a first run, when background access is denied, or when
                // the interval is negative. A refresh from Begin follows in every case.
                if (Iso.RefreshInterval >= 0 && BackgroundExecutionManager.GetAccessStatus() != BackgroundAccessStatus.Denied && !Iso.FirstTime)
                {
                    var m = new MessageDialog("Whoops, the background agent stopped. It will restart now.", "Background Agent Stopped");
                    m.Commands.Add(new UICommand("Ok"));
                    await m.ShowAsync();
                }
                await LiveTile.Refresh(RefreshType.Begin);
            }

            // Clearing FirstTime here, after all prompts, keeps the first-run dialogs to a single
            // launch.
            Iso.FirstTime = false;

            MyData.Ready = true;
        }






        /// <summary>
        /// Private, and read only by DownloadMapsInvokedHandler to decide whether MyPlace is saved.
        /// </summary>
        private static bool IsHome = false;
        private static string MyPlace;
        /// <summary>
        /// Declared async void, so callers cannot await it or catch its errors. The dialog has a
        /// single Close button.
        /// </summary>
        public async static void ShowMessage(string header, string body)
        {
            var messageDialog = new MessageDialog(body, header);
            messageDialog.Commands.Add(new UICommand("Close"));
            await messageDialog.ShowAsync();
        }

        /// <summary>
        /// Set true only at the end of StartUp.
        /// </summary>
        public static bool Ready = false;


    }
}
