/*
 * Turns a free-text query into works of art grouped by gallery name in MyData.GalleriesToShow, and
 * returns the work count and a zoom hint through ref parameters. The constructor normalises the
 * query (cleaning, diacritics, whole-query synonyms, Korea expansion) and handles a few command
 * words. Otherwise it tries getGalleries for a direct lookup-key match and falls back to
 * naturalText, which sorts the words into typed terms in _TermsByType. grouping and groupingTag
 * then fill and narrow _ArtCollection, and the constructor finally reorders the galleries by
 * continent, country, subdivision and city. Iso.Cap limits the number of works, and MyData.TooMany
 * records that the limit cut results.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using Bing.Maps;
using Windows.UI.Popups;
using Windows.Web.Http;
using Windows.Web.Http.Headers;
using Windows.Storage;
using System.Net.NetworkInformation;
using System.Runtime.Serialization.Json;
using System.Net.Http.Headers;

using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Controls.Primitives;
using Windows.UI.Xaml.Data;
using Windows.UI.Xaml.Input;
using Windows.UI.Xaml.Media;
using Windows.UI.Xaml.Navigation;
using Microsoft.WindowsAzure.Storage;
using Microsoft.WindowsAzure.Storage.Blob;

namespace Eldelia {
	/// <summary>
	/// Each instance runs one search inside its constructor; its fields hold working state for that
	/// search only, while results and display flags go to the static MyData.
	/// </summary>
	public class Search {
		private string _MyQuery;
		/// <summary>
		/// Set by getGalleries for Gallery, City, Subdivision and SubdivisionCode keys, or by
		/// naturalText; it is copied to the zoomIn ref only when the default path reaches its end.
		/// </summary>
		private bool _ZoomIn;
		/// <summary>
		/// One slot per SearchType, indexed by (int)SearchType with a length of Enum.GetNames, so
		/// the enum values must run from 0 upward without gaps. Each slot is null or holds
		/// "*"-joined lookup keys.
		/// </summary>
		private string[] _TermsByType;
		/// <summary>
		/// Working result list for naturalText: seeded and filtered by grouping and groupingTag,
		/// then reordered by tier.
		/// </summary>
		private List<WorkOfArt> _ArtCollection = new List<WorkOfArt>();
		private List<WorkOfArt> _ArtCollection2 = new List<WorkOfArt>();
		/// <summary>
		/// Words that naturalText skips, but only when they neither match a key by themselves nor
		/// start a longer matching phrase.
		/// </summary>
		private readonly string[] _StopList = new string[] {
			"and","&","art","artwork","artworks","in","at","the","artists","+","galleries","museums","famous"
		};
		/// <summary>
		/// Exact-match replacements applied once, with no second lookup: "uk" becomes "england
		/// wales scotland northern ireland", and those words are not looked up again. The
		/// constructor applies the map to the whole query, and naturalText applies it to single
		/// words and growing phrases.
		/// </summary>
		public readonly Dictionary<string, string> _Synonyms = new Dictionary<string, string>() {
			{ "favorites", "my favorites" },
			{ "private collection", "private" },
			{ "private collections", "private" },
			{ "christianity", "christian" },
			{ "israel/palestine", "israel palestine" },
			{ "us", "united states" },
			{ "the us", "united states" },
			{ "the usa", "united states" },
			{ "usa", "united states" },
			{ "saint louis", "st louis" },
			{ "spb", "saint petersburg" },
			{ "frida", "kahlo" },
			{ "macao", "macau" },
			{ "buildings", "structures" },
			{ "architecture", "structures" },
			{ "architects", "structures" },
			{ "america", "united states" },
			{ "washington state", "washington" },
			{ "argentinian", "argentine" },
			{ "cali", "ca" },
			{ "kievan rus", "rus" },
			{ "persia", "iran" },
			{ "kyiv", "kiev" },
			{ "persian", "iranian" },
			{ "el bosco", "bosch" },
			{ "john the baptist", "saint john the baptist" },
			{ "rome", "rome and vatican" },
			{ "boston", "boston cambridge ma" },
			{ "seattle", "seattle bellevue" },
			{ "oriental", "asian" },
			{ "vatican", "vatican city" },
			{ "disputed", "disputed attribution" },
			{ "tapestries", "tapestry" },
			{ "women", "female" },
			{ "men", "male" },
			{ "britain", "great britain" },
			{ "nordic region", "scandinavia" },
			{ "norden", "scandinavia" },
			{ "united kingdom", "england wales scotland northern ireland" },
			{ "the united kingdom", "england wales scotland northern ireland" },
			{ "the uk", "england wales scotland northern ireland" },
			{ "uk", "england wales scotland northern ireland" },
			{ "hispanic", "latin american" },
			{ "latino", "latin american" },
			{ "religion", "religious" },
			{ "bible", "biblical" },
			{ "galleries", "gallery" },
			{ "museums", "museum" },
			{ "painter", "painting" },
			{ "painters", "painting" },
			{ "sculptor", "sculpture" },
			{ "greek", "greek ancient greek" },
			{ "turkish", "turkish ottoman seljuk" },
			{ "egyptian", "egyptian ancient egyptian" },
			{ "roman", "ancient roman" },
			{ "nudity", "nudes" },
			{ "churches", "church" },
			{ "sculptors", "sculpture" },
			{ "public works of art", "public art" },
			{ "middle ages", "medieval" },
			{ "tmnt", "leonardo da vinci michelangelo donatello raphael" }
		};

		/// <summary>
		/// numberWorksOfArt and zoomIn are written only at the end of the default branch. Command
		/// words and searches that find nothing return with both refs unchanged.
		/// </summary>
		public Search(string myQuery, ref int numberWorksOfArt, ref bool zoomIn) {
			_MyQuery = myQuery;
			// Display flags are reset to "show everything" before each search, because
			// getGalleries and naturalText only ever switch them off.
			MyData.ShowArtistName = true;
			MyData.ShowCityName = true;
			MyData.ShowCountryName = true;
			MyData.ExplodeGalleries = false;
			MyData.TooMany = false;
			string myQueryClipped = MyData.Clean(_MyQuery);
			myQueryClipped = MyData.ReplaceDiacritics(myQueryClipped);
			// Only a whole-query match is replaced here; "usa" becomes "united states", but
			// "museums in usa" is left for naturalText to handle word by word.
			myQueryClipped = (_Synonyms.ContainsKey(myQueryClipped) ? _Synonyms[myQueryClipped] : myQueryClipped);
			// Expands the phrase inside longer queries: "paintings in united kingdom" becomes
			// "paintings in england wales scotland northern ireland".
			if (myQueryClipped.Contains("united kingdom")) {
				myQueryClipped = myQueryClipped.Replace("united kingdom", _Synonyms["united kingdom"]);
			}
			// Skipped when the query already names a Korean side, so the expansion is never
			// applied twice. "korean ceramics" becomes "south korean north korean korean
			// ceramics".
			if (!myQueryClipped.ToLower().Contains("south korean") && !myQueryClipped.ToLower().Contains("north korean")) {
				myQueryClipped = myQueryClipped.Replace("korean", "south korean north korean korean");
			}
			// "korea" followed by a space is expanded in place ("korea museums" becomes "south
			// korea north korea museums"). A trailing "korea" is cut off by its five letters and
			// re-added in expanded form ("museums in korea" becomes "museums in south korea north
			// korea").
			if (myQueryClipped.ToLower().Contains("korea ") && !myQueryClipped.ToLower().Contains("south korea ") && !myQueryClipped.ToLower().Contains("north korea ")) {
				myQueryClipped = myQueryClipped.Replace("korea ", "south korea north korea ");
			} else if (myQueryClipped.ToLower().EndsWith("korea") && !myQueryClipped.ToLower().EndsWith("south korea") && !myQueryClipped.ToLower().EndsWith("north korea")) {
				myQueryClipped = myQueryClipped.Substring(0, myQueryClipped.Length - 5).Trim();
				myQueryClipped = myQueryClipped + " south korea north korea";
			}
			// Undoes the expansion for two names that contain the bare word, so they stay
			// searchable as written.
			myQueryClipped = myQueryClipped.Replace("massacre in south korea north korea", "massacre in korea");
			myQueryClipped = myQueryClipped.Replace("national museum of south korea north korea", "national museum of korea");
			// Command words show dialogs or sync favourites instead of searching. The listed
			// generic words only ask for a more specific query and produce no results.
			switch (myQueryClipped) {
			case "upfavs": UpFavs(); MyData.IsSpecific = false; break;
				case "downfavs": DownFavs(); MyData.IsSpecific = false; break;
				case "cfavs": Iso.ConsolidateFavs(); showFavoritesKeys(); MyData.IsSpecific = false; break;
				case "favs123": showFavoritesKeys(); MyData.IsSpecific = false; break;
				case "keys123": showOtherKeys(); MyData.IsSpecific = false; break;
				case "art":case "artists": case "gallery":case "art galleries":
				case "art gallery":case "museum":case "art museums":case "art museum":
					showMessageSpecific();
				MyData.IsSpecific = false;
				break;
			default:
				// Round 1 lets getGalleries also try a "the " prefix and singular or plural
				// variants of the whole query.
				getGalleries(myQueryClipped, myQueryClipped, 1);
				// For "the tate" the first pass tries "the tate" and its variants, then this pass
				// tries "tate".
				if (MyData.GalleriesToShow.Count == 0 && myQueryClipped.StartsWith("the ")) {
					getGalleries(myQueryClipped.Remove(0, 4), myQueryClipped.Remove(0, 4), 1);
				}
				if (MyData.GalleriesToShow.Count == 0) {
					// "last10" is answered only by getGalleries; an empty history ends the search
					// here rather than being parsed as words.
					if (myQueryClipped == "last10") {
						return;
					}
					naturalText(myQueryClipped);
				}
				if (MyData.GalleriesToShow.Count == 0) {
					return;
				}
				// History is recorded only for searches that produced at least one gallery.
				Iso.AddSearchHistory(myQuery, myQueryClipped);
				int numberWorksAvail = 0;
				Dictionary<string, List<WorkOfArt>> NewGalleriesToShow = new Dictionary<string, List<WorkOfArt>>();
				foreach (KeyValuePair<string, List<WorkOfArt>> kvp in MyData.GalleriesToShow) {
					numberWorksAvail = numberWorksAvail + kvp.Value.Count();
					NewGalleriesToShow.Add(kvp.Key, kvp.Value);
				}
				MyData.GalleriesToShow = NewGalleriesToShow;
				List<WorkOfArt> NewArtCollection = new List<WorkOfArt>();
				// These maps form a location tree keyed by names only: continent to countries,
				// country to subdivisions, subdivision to cities, city to gallery names. Each list
				// keeps first-seen order, so the final order follows the order in which galleries
				// first appear at each level.
				Dictionary<string, List<string>> dictContinent = new Dictionary<string, List<string>>();
				Dictionary<string, List<string>> dictCountry = new Dictionary<string, List<string>>();
				Dictionary<string, List<string>> dictSubdiv = new Dictionary<string, List<string>>();
				Dictionary<string, List<string>> dictCity = new Dictionary<string, List<string>>();


				foreach (KeyValuePair<string, List<WorkOfArt>> kvp in MyData.GalleriesToShow) {
					// Every list was created holding one work and is keyed by that work's gallery
					// name, so its first work gives the gallery.
					Gallery g = kvp.Value.First().Gallery;
					string continentName;
					string countryName;
					string subdivName;
					string cityName;
					if (g.IsKnownLocation) {
						continentName = g.City.Country.Continent;
						countryName = g.City.Country.Name;
						cityName = g.City.Name;
						// A city without a subdivision is filed under its country's name, so the
						// country-to-subdivision step still has a key to follow.
						subdivName = ((g.City.Subdivision == null) ? g.City.Country.Name : g.City.Subdivision);
					} else {
						continentName = "unknown continent";
						countryName = "unknown country";
						// The subdivision placeholder is "unknown country", the same string
						// grouping uses for unknown-location subdivisions.
						subdivName = "unknown country";
						cityName = "unknown city";
					}
					if (dictContinent.ContainsKey(continentName) && !dictContinent[continentName].Contains(countryName)) {
						dictContinent[continentName].Add(countryName);
					} else if (!dictContinent.ContainsKey(continentName)) {
						dictContinent.Add(continentName, new List<string>() { countryName });
					}
					if (dictCountry.ContainsKey(countryName) && !dictCountry[countryName].Contains(subdivName)) {
						dictCountry[countryName].Add(subdivName);
					} else if (!dictCountry.ContainsKey(countryName)) {
						dictCountry.Add(countryName, new List<string>() { subdivName });
					}
					if (dictSubdiv.ContainsKey(subdivName) && !dictSubdiv[subdivName].Contains(cityName)) {
						dictSubdiv[subdivName].Add(cityName);
					} else if (!dictSubdiv.ContainsKey(subdivName)) {
						dictSubdiv.Add(subdivName, new List<string>() { cityName });
					}
					if (dictCity.ContainsKey(cityName)) {
						dictCity[cityName].Add(g.Name);
					} else {
						dictCity.Add(cityName, new List<string>() { g.Name });
					}
				}

				// Walks the tree depth first and emits each gallery's works together, in location
				// order.
				foreach (KeyValuePair<string, List<string>> g1 in dictContinent) {
					foreach (string countryName in g1.Value) {
						foreach (string subdivName in dictCountry[countryName]) {
							foreach (string cityName in dictSubdiv[subdivName]) {
								foreach (string galleryName in dictCity[cityName]) {
									foreach (WorkOfArt woa in MyData.GalleriesToShow[galleryName]) {
										NewArtCollection.Add(woa);
									}
								}
							}
						}
					}
				}

				// Because the tree is keyed by names alone, a city or subdivision name shared by
				// two parents makes the walk reach the same gallery twice. Distinct keeps the
				// first copy of each work.
				NewArtCollection = NewArtCollection.Distinct().ToList();
				numberWorksOfArt = NewArtCollection.Count();
				// Regrouping relies on each gallery's works being adjacent after Distinct, so a
				// change of gallery name starts a new entry and no key is added twice.
				MyData.GalleriesToShow = new Dictionary<string, List<WorkOfArt>>();
				string oldGallery = string.Empty;
				foreach (WorkOfArt woa in NewArtCollection) {
					string galleryName = woa.Gallery.Name;
					if (galleryName != oldGallery) {
						MyData.GalleriesToShow.Add(galleryName, new List<WorkOfArt>());
						oldGallery = galleryName;
					}
					MyData.GalleriesToShow[galleryName].Add(woa);
				}
				zoomIn = _ZoomIn;
				break;
			}
		}

		/// <summary>
		/// originalQuery drives which variants are made and myQuery is the key tried. Rounds are 1
		/// as typed, 2 "the " plus the text, 3 the text without its final "s", 4 the text plus "s".
		/// "louvre" tries "louvre", "the louvre", "louvres". "cathedrals" tries "cathedrals", "the
		/// cathedrals", "cathedral". "theatres" starts with "the", so only "theatres" itself is
		/// tried.
		/// </summary>
		private bool getGalleries(string originalQuery, string myQuery, int roundNumber) {
			int numWork;
			// "{123}" selects work 123 directly. Any exception from the lookup or the Add is
			// swallowed, and the query falls through to the checks below.
			if (originalQuery.StartsWith("{") && originalQuery.EndsWith("}") && int.TryParse(originalQuery.Replace("{", string.Empty).Replace("}", string.Empty), out numWork)) {
				try {
					WorkOfArt woa = MyData.GetWorkOfArt[numWork];
					MyData.GalleriesToShow.Add(woa.Gallery.Name, new List<WorkOfArt>() { woa });
					return true;
				} catch { }
			}
			if (originalQuery == "last10") {
				int cap = 1;
				foreach (int numberKeyWorkOfArt in Iso.Last10) {
					WorkOfArt woa = MyData.GetWorkOfArt[numberKeyWorkOfArt];
					// A Cap of 0 means no limit. The counter starts at 1, so with Cap 3 the fourth
					// work sets TooMany and returns true, keeping the three already added.
					if (Iso.Cap != 0) {
						if (cap++ > Iso.Cap) {
							MyData.TooMany = true;
							return true; 
						}
					}
					if (!MyData.GalleriesToShow.ContainsKey(woa.Gallery.Name)) {
						MyData.GalleriesToShow.Add(woa.Gallery.Name, new List<WorkOfArt>() { woa });
					} else {
						MyData.GalleriesToShow[woa.Gallery.Name].Add(woa);
					}
				}
				return true;
			}
			// Only a key with at least one work counts as found; an empty list falls through to
			// the variant rounds.
			if (MyData.LookUp.ContainsKey(myQuery) && MyData.LookUp[myQuery].Count > 0) {
				// The four switches set independent flags from the key's type. ExplodeGalleries is
				// set for content-based types, and the name flags hide whatever the single matched
				// key already states.
				switch (MyData.LookUpSearchTypes[myQuery]) {
				case SearchType.Gallery:
				case SearchType.City:
				case SearchType.Subdivision:
				case SearchType.SubdivisionCode: _ZoomIn = true; break;
				}
				switch (MyData.LookUpSearchTypes[myQuery]) {
				case SearchType.Artist:
				case SearchType.ArtistLastName: MyData.ShowArtistName = false; break;
				}
				switch (MyData.LookUpSearchTypes[myQuery]) {
				case SearchType.City: MyData.ShowCityName = false; MyData.ShowCountryName = false; break;
				case SearchType.Subdivision:
				case SearchType.SubdivisionCode:
				case SearchType.Country: MyData.ShowCountryName = false; break;
				}
				switch (MyData.LookUpSearchTypes[myQuery]) {
				case SearchType.Art:
				case SearchType.Century:
				case SearchType.Hundred:
				case SearchType.Artist:
				case SearchType.ArtistLastName:
				case SearchType.Nationality:
				case SearchType.Continentality:
				case SearchType.Regionality:
				case SearchType.Gender:
				case SearchType.Gallery:
				case SearchType.GalleryType:
				case SearchType.ArtMedium:
				case SearchType.Tag: MyData.ExplodeGalleries = true; break;
				}
				int cap = 1;
				foreach (int numberKeyWork in MyData.LookUp[myQuery]) {
					WorkOfArt woa = MyData.GetWorkOfArt[numberKeyWork];
					if (Iso.Cap != 0) {
						if (cap++ > Iso.Cap) {
							MyData.TooMany = true;
							return true;
						}
					}
					if (!MyData.GalleriesToShow.ContainsKey(woa.Gallery.Name)) {
						MyData.GalleriesToShow.Add(woa.Gallery.Name, new List<WorkOfArt>() { woa });
					} else {
						MyData.GalleriesToShow[woa.Gallery.Name].Add(woa);
					}
				}
				return true;
			}
			// The "the " variant is tried only from round 1, and only when the text doesn't
			// already start with "the".
			if (roundNumber == 1 && !originalQuery.StartsWith("the")) {
				if (getGalleries(originalQuery, "the " + originalQuery, 2)) return true;
			}
			// Singular is tried from the "the" round but built from originalQuery, so "the " is
			// never combined with the singular form.
			if (roundNumber == 2 && originalQuery.EndsWith("s") && !originalQuery.EndsWith("museums") && !originalQuery.EndsWith("galleries")) {
				if (getGalleries(originalQuery, originalQuery.Remove(originalQuery.Length - 1), 3)) return true;
			}
			if (roundNumber <= 2 && !originalQuery.EndsWith("s")) {
				if (getGalleries(originalQuery, originalQuery + "s", 4)) return true;
			}
			return false;
		}

		/// <summary>
		/// Matches the query word by word and keeps the longest run of words that is a lookup key.
		/// Matches are stored per SearchType in _TermsByType, joined with "*". Any word or run that is
		/// neither a key nor a stop word ends the search with no results.
		/// </summary>
		private void naturalText(string myQuery) {
			int noArtists = 0;
			int noCities = 0;
			int noCountries = 0;
			// Used below to turn nationality-like terms into places: in a query ending with "
			// museums", a Nationality term is searched as the country from MyData.GetCountry.
			bool isGallery = myQuery.EndsWith(" galleries") || myQuery.EndsWith(" museums") || myQuery.EndsWith(" churches") || myQuery.EndsWith(" mosques") || myQuery.EndsWith(" tates") || myQuery.EndsWith(" castles") || myQuery.EndsWith(" palaces");

			string[] myArray = myQuery.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);

			_TermsByType = new string[Enum.GetNames(typeof(SearchType)).Length];
			// Starts true if galleries or museums are mentioned. Every kept term that isn't a
			// GalleryType clears it at the assignment below, so it stays true only when all terms
			// are gallery types.
			bool onlyGalleries = myQuery.Contains("galleries") || myQuery.Contains("museums");
			for (int i = 0; i < myArray.Length; i++) {
				string originalString = myArray[i];
				// These words skip the single-word synonym step; "rome" is looked up as "rome"
				// rather than "rome and vatican".
				if (originalString != "rome" && originalString != "boston" && originalString != "turkish" && originalString != "seattle" && originalString != "greek" && originalString != "korean" && originalString != "egyptian" && originalString != "ancient") {
					originalString = (_Synonyms.ContainsKey(originalString) ? _Synonyms[originalString] : originalString);
				}
				string currentString = originalString;
				// Search if the first one contains itself
				SearchType currentSearchType = SearchType.Nothing;
				// On a match getSearchType rewrites originalString to the variant that matched,
				// for example with "the " added or an "s" removed.
				getSearchType(ref originalString, originalString, 1, ref currentSearchType);
				SearchType newCurrentSearchType = currentSearchType;
				string newCurrentString = originalString;
				// Search if the first one contains the second one, etc
				for (int j = i + 1; j < myArray.Length; j++) {
					currentString = currentString + " " + myArray[j];
					currentString = (_Synonyms.ContainsKey(currentString) ? _Synonyms[currentString] : currentString);
					currentSearchType = SearchType.Nothing;
					if (currentString == "iranian miniature") currentString = "persian miniature";
					if (currentString == "pre christian roman") currentString = "ancient roman";
					// currentString is passed by ref, so a matched variant becomes the base that
					// later words are appended to.
					getSearchType(ref currentString, currentString, 1, ref currentSearchType);
					if (currentSearchType != SearchType.Nothing) {
						newCurrentSearchType = currentSearchType;
						newCurrentString = currentString;
						i = j;
					}
				}
				if (newCurrentSearchType == SearchType.Nothing) {
					if (_StopList.Contains(originalString)) {
						continue;
					}
				}
				if (newCurrentSearchType == SearchType.Nothing) {
					return;
				}
				originalString = newCurrentString;
				currentSearchType = newCurrentSearchType;
				// A tag whose cleaned text equals the first entry of a row in MyData.sugMovements
				// is reclassified as Movement, so it is matched against woa.Movements instead of
				// tags.
				if (currentSearchType == SearchType.Tag) {
					foreach (string[] arr in MyData.sugMovements) {
						if (MyData.ReplaceDiacritics(MyData.Clean(arr[0])) == originalString) {
							currentSearchType = SearchType.Movement;
							break;
						}
					}
				}
				// Counts feed the display flags: a single artist, city or country term hides that
				// name, while zero or two or more keep it shown.
				if (currentSearchType == SearchType.Artist || currentSearchType == SearchType.ArtistLastName) noArtists++;
				if (currentSearchType == SearchType.City) noCities++;
				if (currentSearchType == SearchType.Country || currentSearchType == SearchType.Subdivision || currentSearchType == SearchType.SubdivisionCode) noCountries++;
				onlyGalleries = (currentSearchType == SearchType.GalleryType ? onlyGalleries : false);
				// Each reclassification swaps the term for its MyData.GetCountry value, and that
				// value must also pass the LookUp check below.
				if (currentSearchType == SearchType.Nationality && isGallery) {
					currentSearchType = SearchType.Country;
					originalString = MyData.GetCountry[originalString];
				} else if (currentSearchType == SearchType.Continentality && isGallery) {
					currentSearchType = SearchType.Continent;
					originalString = MyData.GetCountry[originalString];
				} else if (currentSearchType == SearchType.Regionality && isGallery) {
					currentSearchType = SearchType.Region;
					originalString = MyData.GetCountry[originalString];
				}
				// Every stored term must be a LookUp key with works. This is what lets
				// addToArtCollection and groupingTag index LookUp without checking.
				if (!MyData.LookUp.ContainsKey(originalString) || MyData.LookUp[originalString].Count == 0) {
					return;
				}
				// The first term is stored alone (null plus a string gives the string), and later
				// ones are joined: "monet" then "manet" gives "monet*manet".
				if (_TermsByType[(int)currentSearchType] == null) {
					_TermsByType[(int)currentSearchType] = _TermsByType[(int)currentSearchType] + originalString;
				} else {
					_TermsByType[(int)currentSearchType] = _TermsByType[(int)currentSearchType] + "*" + originalString;
				}
			}
			// The vague-search dialog replaces results when only gallery-type terms were found;
			// GalleriesToShow stays empty, so the constructor returns.
			if (onlyGalleries) {
				showMessageSpecific();
				MyData.IsSpecific = false;
				return;
			}
			MyData.ShowArtistName = (noArtists != 1);
			MyData.ShowCityName = (noCities != 1);
			MyData.ShowCountryName = (noCountries != 1);
			// Zoom in when the terms pin the results to a narrow place.
			_ZoomIn = (_TermsByType[(int)SearchType.City] != null || _TermsByType[(int)SearchType.Gallery] != null || _TermsByType[(int)SearchType.SubdivisionCode] != null || _TermsByType[(int)SearchType.Subdivision] != null);

			// Order matters. The first group with terms seeds _ArtCollection with every work of
			// its terms, and each later group with terms keeps only the matching works. Terms
			// inside a group are alternatives, and separate groups must all match: Artist terms
			// and City terms keep works by those artists held in those cities.
			grouping(new List<SearchType>() { SearchType.Art });
			grouping(new List<SearchType>() { SearchType.Century,  SearchType.Hundred });
			grouping(new List<SearchType>() { SearchType.Gender });
			grouping(new List<SearchType>() { SearchType.Artist, SearchType.ArtistLastName });
			grouping(new List<SearchType>() { SearchType.Nationality });
			grouping(new List<SearchType>() { SearchType.Continentality });
			grouping(new List<SearchType>() { SearchType.Regionality });
			grouping(new List<SearchType>() { SearchType.Continent });
			grouping(new List<SearchType>() { SearchType.Region });
			grouping(new List<SearchType>() { SearchType.Country });
			grouping(new List<SearchType>() { SearchType.Subdivision });
			grouping(new List<SearchType>() { SearchType.SubdivisionCode });
			grouping(new List<SearchType>() { SearchType.City });
			grouping(new List<SearchType>() { SearchType.Gallery });
			grouping(new List<SearchType>() { SearchType.GalleryType });
			grouping(new List<SearchType>() { SearchType.ArtMedium });
			grouping(new List<SearchType>() { SearchType.Movement });
			// Tags run last; groupingTag seeds only when no earlier group seeded anything.
			groupingTag();

			List<WorkOfArt> f1 = new List<WorkOfArt>();
			List<WorkOfArt> f2 = new List<WorkOfArt>();
			List<WorkOfArt> f3 = new List<WorkOfArt>();
			List<WorkOfArt> f4 = new List<WorkOfArt>();
			List<WorkOfArt> f5 = new List<WorkOfArt>();
			// Stable bucket sort by Tier: order inside a tier is kept, tiers 0 to 4 come out in
			// order, and works with any other Tier are not copied back.
			foreach (WorkOfArt woa in _ArtCollection) {
				switch (woa.Tier) {
				case 0: f1.Add(woa); break;
				case 1: f2.Add(woa); break;
				case 2: f3.Add(woa); break;
				case 3: f4.Add(woa); break;
				case 4: f5.Add(woa); break;
				}
			}
			_ArtCollection = new List<WorkOfArt>();
			_ArtCollection.AddRange(f1);
			_ArtCollection.AddRange(f2);
			_ArtCollection.AddRange(f3);
			_ArtCollection.AddRange(f4);
			_ArtCollection.AddRange(f5);
			f1 = null;
			f2 = null;
			f3 = null;
			f4 = null;
			f5 = null;

			// Works are added in tier order, so when the cap cuts the list it keeps the lower
			// tiers.
			int cap = 1;
			foreach (WorkOfArt woa in _ArtCollection) {
				if (Iso.Cap != 0 && cap++ > Iso.Cap) {
					MyData.TooMany = true;
					return;
				}
				if (!MyData.GalleriesToShow.ContainsKey(woa.Gallery.Name)) {
					MyData.GalleriesToShow.Add(woa.Gallery.Name, new List<WorkOfArt>() { woa });
				} else {
					MyData.GalleriesToShow[woa.Gallery.Name].Add(woa);
				}
			}
		}

		/// <summary>
		/// True when the cleaned myString equals any of the "*"-separated terms in myTerms.
		/// </summary>
		private bool canKeepArt(string myTerms, string myString) {
			// A null field, such as an absent alternate title or name, never matches.
			if (myString == null) return false;
			// Terms are stored as lookup keys, so the field is cleaned and stripped of diacritics
			// the same way before it is compared.
			foreach (string oneTerm in MyData.Split(myTerms, '*')) {
				if (MyData.ReplaceDiacritics(MyData.Clean(myString)) == oneTerm) return true;
			}
			return false;
		}

		private void grouping(List<SearchType> myChecks) {
			// Seed mode: adds the works of every term of every listed type. If none of them has
			// terms, nothing is added and a later group may seed instead.
			if (_ArtCollection.Count == 0) {
				for (int j = 0; j < myChecks.Count; j++) {
					addToArtCollection(_TermsByType[(int)myChecks[j]]);
				}
				return;
			}
			bool hasTerms = false;
			for (int j = 0; j < myChecks.Count; j++) {
				if (_TermsByType[(int)myChecks[j]] != null) {
					hasTerms = true;
					break;
				}
			}
			// A group with no terms leaves the collection untouched rather than emptying it.
			if (!hasTerms) return;

			// Filter in place: after a Remove, i is decremented so the element that shifted into
			// slot i is not skipped.
			for (int i = 0; i < _ArtCollection.Count(); i++) {
				WorkOfArt woa = _ArtCollection[i];
				bool keepIt = false;
				for (int j = 0; j < myChecks.Count; j++) {
					if (_TermsByType[(int)myChecks[j]] != null) {
						List<string> stringsToCheck = new List<string>();
						// Picks the work's fields for the type. Unknown-location galleries supply
						// fixed placeholder strings, so a term such as "unknown city" matches
						// them.
						switch (myChecks[j]) {
						case SearchType.Art: stringsToCheck.Add(woa.Title); stringsToCheck.Add(woa.TitleAlt); break;
						case SearchType.Artist: foreach (Artist artist in woa.Artists) stringsToCheck.Add(artist.Name); break;
						case SearchType.Gender: foreach (Artist artist in woa.Artists) stringsToCheck.Add(artist.Gender); break;
						case SearchType.ArtistLastName: foreach (Artist artist in woa.Artists) stringsToCheck.Add(artist.LastName); break;
						// An artist with no countries contributes a placeholder, so a term equal
						// to "unknown nationality" keeps the work; the same holds for
						// continentality and regionality.
						case SearchType.Nationality:
							foreach (Artist artist in woa.Artists) {
								if (artist.Countries == null) {
									stringsToCheck.Add("unknown nationality");
								} else {
									foreach (Country country in artist.Countries) stringsToCheck.Add(country.Nationality);
								}
							}
							break;
						case SearchType.Continentality:
							foreach (Artist artist in woa.Artists) {
								if (artist.Countries == null) {
									stringsToCheck.Add("unknown continentality");
								} else {
									foreach (Country country in artist.Countries) stringsToCheck.Add(country.Continentality);
								}
							}
							break;
						case SearchType.Regionality:
							foreach (Artist artist in woa.Artists) {
								if (artist.Countries == null) {
									stringsToCheck.Add("unknown regionality");
								} else {
									foreach (Country country in artist.Countries) stringsToCheck.Add(country.Regionality);
								}
							}
							break;
						case SearchType.Continent: stringsToCheck.Add(woa.Gallery.IsKnownLocation ? woa.Gallery.City.Country.Continent : "unknown continent"); break;
						case SearchType.Region: stringsToCheck.Add(woa.Gallery.IsKnownLocation ? woa.Gallery.City.Country.Region : "unknown region"); break;
						case SearchType.Country: stringsToCheck.Add(woa.Gallery.IsKnownLocation ? woa.Gallery.City.Country.Name : "unknown country"); break;
						case SearchType.Subdivision: stringsToCheck.Add(woa.Gallery.IsKnownLocation ? woa.Gallery.City.Subdivision: "unknown country"); break;
						case SearchType.SubdivisionCode: stringsToCheck.Add(woa.Gallery.IsKnownLocation ? woa.Gallery.City.SubdivisionCode : "unknown country"); break;
						case SearchType.City: stringsToCheck.Add(woa.Gallery.IsKnownLocation ? woa.Gallery.City.Name : "unknown city");
							stringsToCheck.Add(woa.Gallery.IsKnownLocation ? woa.Gallery.City.NameAlt : "unknown city"); break;
						case SearchType.Gallery: stringsToCheck.Add(woa.Gallery.Name); stringsToCheck.Add(woa.Gallery.NameAlt); break;
						// The gallery type's enum name is compared after the same cleaning as
						// other fields.
						case SearchType.GalleryType: stringsToCheck.Add(woa.Gallery.GalleryType.ToString()); break;
						case SearchType.ArtMedium:
							stringsToCheck.AddRange(woa.ArtMedia.Media); break;
						case SearchType.Movement:
							stringsToCheck.AddRange(woa.Movements); break;
						case SearchType.Century: stringsToCheck.Add(woa.Century); break;
						case SearchType.Hundred: stringsToCheck.Add(woa.AltCentury); break;
						}

						foreach (string s in stringsToCheck) {
							if (canKeepArt(_TermsByType[(int)myChecks[j]], s)) {
								keepIt = true;
								break;
							}
						}
						if (keepIt) {
							break;
						}
					}
				}
				if (!keepIt) {
					// Works enter _ArtCollection only after a Contains check, so Remove deletes
					// exactly the current work.
					_ArtCollection.Remove(woa);
					i--;
				}
			}
		}

		/// <summary>
		/// Seed mode applies when nothing was seeded yet: each tag's works are candidates, and a
		/// work is kept only if it carries every tag (all tags must match, not any).
		/// </summary>
		private void groupingTag() {
			if (_ArtCollection.Count == 0 && _TermsByType[(int)SearchType.Tag] != null) {
				string[] tags = MyData.Split(_TermsByType[(int)SearchType.Tag], '*');
				foreach (string tag in tags) {
					// LookUp[tag] can be indexed directly because naturalText stored only keys
					// that exist.
					foreach (int numberKeyWork in MyData.LookUp[tag]) {
						WorkOfArt woa = MyData.GetWorkOfArt[numberKeyWork];
						bool canIKeep = true;
						foreach (string myTag in tags) {
							// The favourites term is satisfied by IsFav; any other term must equal
							// one of the work's cleaned tags.
							if (myTag != MyData.MyFavorites || !woa.IsFav()) {
								bool foundTag = false;
								foreach (string workTag in woa.Tags) {
									if (MyData.Clean(MyData.ReplaceDiacritics(workTag)) == myTag) {
										foundTag = true;
										break;
									}
								}
								if (!foundTag) {
									canIKeep = false;
									break;
								}
							}
						}
						// A work reached through several tags is added once.
						if (canIKeep && !_ArtCollection.Contains(woa)) _ArtCollection.Add(woa);
					}
				}
				return;
			} else if (_TermsByType[(int)SearchType.Tag] != null) {
				for (int i = 0; i < _ArtCollection.Count(); i++) {
					// Find the oddball that contains the tag
					WorkOfArt woa = _ArtCollection[i];
					string[] tags = MyData.Split(_TermsByType[(int)SearchType.Tag], '*');
					foreach (string tag in tags) {
						bool foundTag = false;
						if (tag == MyData.MyFavorites) {
							foundTag = woa.IsFav();
						} else {
							foreach (string actualTag in woa.Tags) {
								if (MyData.ReplaceDiacritics(MyData.Clean(actualTag)) == tag) foundTag = true;
							}
						}
						if (!foundTag) {
							_ArtCollection.Remove(woa);
							i = i - 1;
							break;
						}
					}
				}
			}
		}

		/// <summary>
		/// Adds the works of each "*"-separated key to _ArtCollection, skipping any already
		/// present. A null string means the type had no terms.
		/// </summary>
		private void addToArtCollection(string myString) {
			if (myString == null) return;
			foreach (string oneThing in MyData.Split(myString, '*')) {
				foreach (int numberKeyWork in MyData.LookUp[oneThing]) {
					if (!_ArtCollection.Contains(MyData.GetWorkOfArt[numberKeyWork])) _ArtCollection.Add(MyData.GetWorkOfArt[numberKeyWork]);
				}
			}
		}

		/// <summary>
		/// Uses the same variant rounds as getGalleries, but each branch makes one recursive call
		/// and returns. "louvre" tries "louvre", "the louvre", then "louvres" in round 3. On
		/// success the matched key goes to originalQuery and its type to currentSearchType; on
		/// failure both keep the values the caller set.
		/// </summary>
		private void getSearchType(ref string originalQuery, string myQuery, int roundNumber, ref SearchType currentSearchType) {
			if (MyData.LookUp.ContainsKey(myQuery)) {
				currentSearchType = MyData.LookUpSearchTypes[myQuery];
				originalQuery = myQuery;


				// Content-based types set ExplodeGalleries; GalleryType and place types leave it
				// unchanged.
				switch (currentSearchType) {
				case SearchType.Art:
				case SearchType.Century:
				case SearchType.Hundred:
				case SearchType.Artist:
				case SearchType.ArtistLastName:
				case SearchType.Nationality:
				case SearchType.Continentality:
				case SearchType.Regionality:
				case SearchType.Gender:
				case SearchType.Gallery:
				case SearchType.ArtMedium:
				case SearchType.Tag: MyData.ExplodeGalleries = true; return;
				case SearchType.GalleryType:
				case SearchType.City:
				case SearchType.Subdivision:
				case SearchType.SubdivisionCode:
				case SearchType.Country:
				case SearchType.Region:
				case SearchType.Continent: return;
				}
				return;
			}
			if (roundNumber == 1 && !originalQuery.StartsWith("the")) {
				getSearchType(ref originalQuery, "the " + originalQuery, 2, ref currentSearchType);
				return;
			}
			// The variant is built from originalQuery, which still holds the caller's text because
			// nothing has matched yet.
			if (roundNumber <= 2 && originalQuery.EndsWith("s") && !originalQuery.EndsWith("museums") && !originalQuery.EndsWith("galleries")) {
				getSearchType(ref originalQuery, originalQuery.Remove(originalQuery.Length - 1), 3, ref currentSearchType);
				return;
			}
			if (roundNumber <= 2 && !originalQuery.EndsWith("s")) {
				getSearchType(ref originalQuery, originalQuery + "s", 3, ref currentSearchType);
				return;
			}
		}

		/// <summary>
		/// async void: the caller continues at once, so the dialog appears after the search has
		/// returned with no results.
		/// </summary>
		private async void showMessageSpecific() {
			var dialog = new MessageDialog("Please make your search more specific.", "Vague Search");
			dialog.Commands.Add(new UICommand("Close"));
			await dialog.ShowAsync();
		}

		/// <summary>
		/// async void, so the caller continues before the upload finishes. A failed upload shows
		/// no success dialog.
		/// </summary>
		private async void UpFavs() {
			// Favourites are consolidated before they are read, then joined with "*", the format
			// DownFavs parses.
			Iso.ConsolidateFavs();
			string str = String.Join("*", Iso.GetFavs());
			try {
				// Writes the same "myfavs"/"myfavs.txt" blob that DownFavs reads, reached here
				// through MyData.StorageAccount.
				CloudStorageAccount sa = MyData.StorageAccount;
				CloudBlobClient blobClient = sa.CreateCloudBlobClient();
				CloudBlobContainer blobContainer = blobClient.GetContainerReference("myfavs");
				CloudBlockBlob blob = blobContainer.GetBlockBlobReference("myfavs.txt");
				await blob.UploadTextAsync(str);
			} catch { return; }
			var dialog = new MessageDialog("Your favorites have been uploaded to Azure!", "Uploaded your Favorites");
			dialog.Commands.Add(new UICommand("Close"));
			await dialog.ShowAsync();
		}

		private async void DownFavs() {
			string result = string.Empty;
			try {
				CloudBlockBlob blob = MyData.BlobClient.GetContainerReference("myfavs").GetBlockBlobReference("myfavs.txt");
				result = await blob.DownloadTextAsync();
			} catch { return; }
			// Favourites are stored as work numbers joined by "*"; a failed download keeps the
			// stored favourites.
			List<int> retVal = result.Split(new[] { '*' }, StringSplitOptions.RemoveEmptyEntries).Select(int.Parse).ToList();
			// Empty blob text gives no numbers, so a single 1 is stored and LookUp for favourites
			// is never an empty list.
			if (retVal.Count == 0) retVal.Add(1);
			Iso.PopulateFavs(retVal);
			// Replacing the favourites lookup entry makes later favourites searches use the
			// downloaded numbers.
			MyData.LookUp[MyData.MyFavorites] = retVal;
			var dialog = new MessageDialog("Favorites have been downloaded from Azure!", "Downloaded your Favorites");
			dialog.Commands.Add(new UICommand("Close"));
			await dialog.ShowAsync();
		}

		/// <summary>
		/// Lists the roaming settings whose key starts with "fav", each shown with the key labelled
		/// as a device ID and "*" replaced by ", ".
		/// </summary>
		private async void showFavoritesKeys() {
			string result = "";
			for (int i = 0; i < ApplicationData.Current.RoamingSettings.Values.Count; i++) {
				KeyValuePair<string, object> kvp = ApplicationData.Current.RoamingSettings.Values.ElementAt(i);
				if (kvp.Key.StartsWith("fav")) {
					result = result + "Device ID: " + kvp.Key + "\n";
					result = result + "Artworks: " + kvp.Value.ToString().Replace("*", ", ") + "\n\n";
				}
			}
			// Removing the last two characters drops the final blank line. The placeholder ends in
			// two filler letters so that the same cut leaves "None Found!".
			if (result == "") result = "None Found!aa";
			result = result.Remove(result.Length - 2);
			var dialog = new MessageDialog(result, "Favorites");
			dialog.Commands.Add(new UICommand("Close"));
			await dialog.ShowAsync();
		}

		/// <summary>
		/// Lists every roaming setting except favourites and the two open counters, one "key:
		/// value" per line.
		/// </summary>
		private async void showOtherKeys() {
			string result = "";
			foreach (KeyValuePair<string, object> kvp in ApplicationData.Current.RoamingSettings.Values) {

				if (!kvp.Key.StartsWith("favorites") && kvp.Key != "OpenPCCount" && kvp.Key != "OpenCount") {
					result = result + kvp.Key + ": " + kvp.Value.ToString() + "\n";
				}
			}
			// The cut drops the last newline; the single filler letter makes the placeholder come
			// out as "None Found!".
			if (result == "") result = "None Found!a";
			result = result.Remove(result.Length - 1);
			var dialog = new MessageDialog(result, "Other Keys");
			dialog.Commands.Add(new UICommand("Close"));
			await dialog.ShowAsync();
		}
	}
}
