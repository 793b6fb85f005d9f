/*
 * Builds one artwork record from a row of text fields that has already been split, and registers
 * it in MyData.TileableArt. The constructor reads each field from a fixed position and resolves
 * artist, gallery, media and tag keys through a shared lookup dictionary. It then adds derived
 * tags: disputed attribution, the artists' own tags, "-ist" forms of "-ism" tags and a period tag.
 * Read-only properties turn the stored fields into display titles and signatures. Registration
 * happens partway through parsing, so a row that fails later is still registered, with its
 * remaining fields left at their defaults.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Media.Imaging;

namespace Eldelia
{
    public class WorkOfArt
    {
        int _ID;
        string[] _Titles;
        public bool HasWiki { get { return _HasWiki; } }

        public double AspectRatio;
        ArtMedia _ArtMedia;

        Gallery _Gallery;

        List<Artist> _Artists = new List<Artist>();

        string _Year, _Century, _Hundreds;
        public string Dimensions { get { return _Dimensions; } }

        List<string> _Tags = new List<string>();

        bool _IsFav = false;
        bool _HasWiki;
        int _Fame;
        bool _IsDisputedAttribution = false;

        double _Height, _Width;
        string _Dimensions;

        public bool IsReal { get { return _Titles[0] != "No Permanent Artwork" && _Titles[0] != "No Artwork Listed"; } }

        /// <summary>
        /// Expects at least 11 segments: 0 id, 1 titles separated by '*', 2 year, 3 artist keys, 4
        /// gallery id, 5 media id, 6 fame, 7 aspect ratio, 8 "HxW" or "0", 9 wiki flag, 10
        /// dimensions text, and an optional 11 with tag keys.
        /// </summary>
        public WorkOfArt(string[] iSegments, ref Dictionary<string, object> myArtData)
        {
            // Any exception below ends parsing silently through the empty catch. Fields set before
            // the failure keep their values, and later ones stay null or zero.
            try
            {
                _ID = Convert.ToInt32(iSegments[0]);

                _Titles = MyData.Split(iSegments[1], '*');
                _Year = iSegments[2];

                foreach (var key in MyData.Split(iSegments[3], '*'))
                {
                    // Artist keys are used as given, while gallery and media ids get the "g" and
                    // "at" prefixes.
                    _Artists.Add((Artist)myArtData[key]);
                }

                _Gallery = (Gallery)myArtData["g" + iSegments[4]];
                _ArtMedia = (ArtMedia)myArtData["at" + iSegments[5]];
                _Fame = Convert.ToInt32(iSegments[6]);

                AspectRatio = double.Parse(iSegments[7], CultureInfo.InvariantCulture);
                // The record is added here, before the remaining segments are parsed.
                MyData.TileableArt.Add(this);

                // "0" means no measured size, so Height and Width stay 0. For example, "120x80"
                // gives Height 120 and Width 80.
                if (iSegments[8] != "0")
                {
                    var dims = MyData.Split(iSegments[8], 'x');
                    _Height = Convert.ToDouble(dims[0], CultureInfo.InvariantCulture);
                    _Width = Convert.ToDouble(dims[1], CultureInfo.InvariantCulture);
                }

                // A trailing "??" on the main title marks a disputed attribution and is removed,
                // so "Madonna??" becomes "Madonna".
                if (_Titles[0].EndsWith("??"))
                {
                    _Titles[0] = _Titles[0].Remove(_Titles[0].Length - 2, 2);
                    _IsDisputedAttribution = true;
                    _Tags.Add("Disputed Attribution");
                }

                _HasWiki = iSegments[9] == "1";
                _Dimensions = iSegments[10];

                // Segment 11 is optional. Each of its keys is looked up as "t"+key and yields a
                // '*'-separated list of tags.
                if (iSegments.Count() == 12 && iSegments[11] != String.Empty)
                {
                    foreach (var key in MyData.Split(iSegments[11], '*'))
                    {
                        _Tags.AddRange(MyData.Split((string)(myArtData["t" + key]),'*'));
                    }
                }

                foreach (var artist in _Artists)
                {
                    if (artist.Tags != null)
                    {
                        _Tags.AddRange(artist.Tags);
                    }
                }
                // The loop rereads Count on every pass, so the tags it appends are also visited.
                // They end in "t", so they add nothing further. For example, "Cubism" loses its
                // last letter and gains "t", giving "Cubist".
                for (int i = 0; i < _Tags.Count(); i++)
                {
                    if (_Tags[i].EndsWith("ism"))
                    {
                        _Tags.Add(_Tags[i].Remove(_Tags[i].Length - 1) + "t");
                    }
                }

                _Tags = _Tags.Distinct().ToList();
                setPeriod();

          }
                catch{}
        }

        /// <summary>
        /// A year ending in "bc" or "bce" only adds a tag and leaves Century and AltCentury null.
        /// Otherwise the "ad"/"ce" suffix and the "c." prefix are removed and the rest is parsed.
        /// For example, "c. 1503" gives 1503/100+1 = 16, so Century is "16th Century" and
        /// AltCentury is "1500s". A non-numeric remainder such as a range throws, and the
        /// constructor's catch absorbs it.
        /// </summary>
        private void setPeriod()
        {
            if (_Year.ToLower().EndsWith("bc") || _Year.ToLower().EndsWith("bce"))
            {
                _Tags.Add("Pre christian");
            }
            else
            {
                var s = _Year.ToLower();
                if (s.EndsWith("ad")) { s = s.Replace("ad", String.Empty); }
                if (s.EndsWith("ce")) { s = s.Replace("ce", String.Empty); }
                if (s.StartsWith("c.")) { s = s.Replace("c.", String.Empty); }
                s = s.Trim();

                int iCentury = (Convert.ToInt32(s) / 100) + 1;
                _Hundreds = (iCentury - 1) + "00s";
                _Century = iCentury.ToString();
                switch (iCentury)
                {
                    case 1:
                    case 21:
                        _Century += "st";
                        break;
                    case 2:
                        _Century += "nd";
                        break;
                    case 3:
                        _Century += "rd";
                        break;
                    default:
                        _Century += "th";
                        break;
                }
                _Century += " Century";
            }
        }

        public int ID { get { return _ID; } }

        public string Title
        {
            get
            {
                return _Titles[0];
            }
        }

        /// <summary>
        /// If the title contains the first artist's CriticalName, ", "+CriticalName is removed
        /// without regard to case. For example, "Self-Portrait, Rembrandt" becomes "Self-Portrait".
        /// In both branches "Saint " is shortened to "St. ".
        /// </summary>
        public string DisplayTitle
        {
            get
            {
                if (_Titles[0].ToLower().Contains(_Artists[0].CriticalName.ToLower()))
                {
                    return new Regex(", " + Regex.Escape(_Artists[0].CriticalName), RegexOptions.IgnoreCase).Replace(_Titles[0], String.Empty).Replace("Saint ", "St. ").Trim();
                }
                else
                {
                    return _Titles[0].Replace("Saint ", "St. ");
                }
            }
        }
        public string TitleAlt
        {
            get
            {
                // An alternative title exists only when exactly two titles were given.
                if (_Titles.Count() != 2) { return null; }
                return _Titles[1];
            }
        }

        public string Year { get { return _Year; } }

        public List<Artist> Artists { get { return _Artists; } }

        public Gallery Gallery { get { return _Gallery; } }

        public string Century { get { return _Century; } }
        public string AltCentury { get { return _Hundreds; } }


        public ArtMedia ArtMedia { get { return _ArtMedia; } }

        public List<string> Tags { get { return _Tags; } }

        /// <summary>
        /// Builds a new set on each access by keeping only the tags that appear in
        /// MyData.ArtisticMovements.
        /// </summary>
        public HashSet<string> Movements
        {
            get
            {
                var returnSet = new HashSet<string>();

                foreach (var tag in Tags)
                {
                    if (MyData.ArtisticMovements.Contains(tag))
                    {
                        returnSet.Add(tag);
                    }
                }
                return returnSet;
            }
        }
        public bool IsFav()
        {
            // Reads the favourites through Iso on every call instead of caching them.
            return Iso.GetFavs().Contains(_ID);
        }

        public bool IsDisputed { get { return _IsDisputedAttribution; } }
        public double Height { get { return _Height; } }
        public double Width { get { return _Width; } }
        public int Tier { get { return _Fame; } }

        /// <summary>
        /// Placeholder entries return fixed text. One artist uses DisplayName, with " (?)" added if
        /// disputed. Two artists are joined with "&amp;" using CriticalName. Any other count shows
        /// the first artist's Name followed by "et al.".
        /// </summary>
        public string Signature
        {
            get
            {
                if (Title == "No Permanent Artwork")
                {
                    return "Check Offical Website";
                }
                    else if (Title == "No Artwork Listed")
                {
                    return "Check Offical Website";
                }
                switch (_Artists.Count())
                {
                    case 1:
                        return _Artists[0].DisplayName + (_IsDisputedAttribution ? " (?)":String.Empty)  + ", " + _Year;
                   case 2:
                        return _Artists[0].CriticalName + " & " + _Artists[1].CriticalName + ", " + _Year;
                    default:
                        return _Artists[0].Name + " et al. " + _Year;

                }
            }
        }

        public string ShortSignature
        {
            get
            {
                if (Title == "No Permanent Artwork")
                {
                    return "Check Offical Website";
                }
                else if (Title == "No Artwork Listed")
                {
                    return "Check Offical Website";
                }
                switch (_Artists.Count())
                {
                    case 1:
                        // A disputed single attribution replaces the comma with a question mark,
                        // for example "Vermeer? 1665".
                        return _Artists[0].CriticalName + (_IsDisputedAttribution ? "? " : ", ") + _Year;
                    case 2:
                        return _Artists[0].CriticalName + " & " + _Artists[1].CriticalName + ", " + _Year;
                    default:
                        return _Artists[0].CriticalName + " et al. " + _Year;

                }
            }
        }
    }

}
