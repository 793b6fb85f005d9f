/*
 * Builds an artist from a segmented text record: segment 0 is the ID, 1 the name parts, 2 the
 * gender flag, 3 the country keys ("0" for none) and an optional fifth segment holds tag keys. The
 * constructor registers the artist in the shared myArtData dictionary under its ID. It resolves
 * countries and tags from entries keyed "co" plus key and "t" plus key, so those must already be
 * present. The name properties rebuild text from the stored parts, and the display variants strip
 * generic labels when the first country is an ancient civilization.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Eldelia
{
    public class Artist
    {
        #region Fields (6) 

        /// <summary>
        /// Keeps 0 only until the constructor parses segment 0.
        /// </summary>
        private int _ID = 0;
        private string[] _Name;
        private Country[] _Countries;

        /// <summary>
        /// Holds "Female Artists" for non-male artists plus every tag value looked up from
        /// myArtData; duplicates are not removed.
        /// </summary>
        private List<string> _Tags = new List<string>();
        private bool _IsMale;
        private bool _IsKnown = true;

        #endregion Fields 


        /// <summary>Overloaded Consructor</summary>
        public Artist(string[] iSegments, ref Dictionary<string, Object> myArtData)
        {
            try
            {
                this._ID = Convert.ToInt32(iSegments[0]);

                this._Name = MyData.Split(iSegments[1], '*');
                // Parsed as a short and then converted, so "0" gives false (female) and any
                // nonzero value such as "1" gives true.
                this._IsMale = Convert.ToBoolean(Convert.ToInt16(iSegments[2]));
                // Any casing of "unknown" anywhere in the first name part marks the artist as not
                // known, e.g. "Unknown - Masons & Artisans".
                _IsKnown = !_Name[0].ToLower().Contains("unknown");
                if (!_IsMale)
                {
                    _Tags.Add("Female Artists");
                }

                //we can add new Tags Artist/Country in the "Admin" Console, so we 
                //have to wrap all this up
                if (iSegments.Count() == 5)
                {
                    foreach (string tag in MyData.Split(iSegments[4],'*'))
                    {
                        // A missing "t" key throws KeyNotFoundException, and a value that is not a
                        // string throws on the cast; each value is itself split, so one key can
                        // add several tags.
                        this._Tags.AddRange(MyData.Split((string)myArtData["t" + tag], '*'));
                    }

                }

                // Adding an ID that is already registered throws ArgumentException. This runs
                // before countries are resolved, so a failed country lookup still leaves the
                // artist in the dictionary.
                myArtData.Add(this._ID.ToString(), this);

                // A countries field of "0" means none, leaving _Countries null; DisplayName and
                // DisplayNameTruncateInfoBox then treat the artist as not ancient.
                if (iSegments[3] != "0")
                {
                    string[] countries = MyData.Split(iSegments[3],'*');

                    this._Countries = new Country[countries.Count()];

                    for (int i = 0; i < countries.Count(); i++)
                    {
                        // Each key k is read as "co" plus k and cast to Country; a missing key
                        // throws.
                        this._Countries[i] = (Country)myArtData["co" + countries[i]];
                    }
                }
            }
            catch
            {
                throw;
            }
        }

        #region Properties (11) 
        /// <summary>Returns ID</summary>
        public int ID
        {
            get { return this._ID; }
        }

        /// <summary>Returns Name</summary>
        public string Name
        {
            get
            {
                string outText = string.Empty;
                foreach (string name in this._Name)
                {
                    outText += name + " ";
                }

                // Parts are joined with single spaces and TrimEnd drops the trailing one, e.g.
                // {"Jan","Vermeer"} gives "Jan Vermeer".
                return outText.TrimEnd();
            }
        }

        /// <summary>Returns whether the Artist is known by name</summary>
        public bool IsKnown
        {
            get
            {
                return this._IsKnown;
            }
        }

        /// <summary>Returns a Display Name for the View</summary>
        public string DisplayName
        {
            get
            {
                string outText = string.Empty;
                foreach (string name in this._Name)
                {
                    outText += name + " ";
                }
                outText = outText.TrimEnd();

                //for antiquity cultures, leave them off
                if (_Countries != null && _Countries[0].AncientCivilization)
                {
                    // Only the first country is checked, and the Trim removes the spaces left
                    // where a label was cut out.
                    outText = outText.Replace("Unknown -", string.Empty).Replace("Masons & Artisans", string.Empty).Trim();
                }

                //fixes eastern Slavic
                outText = outText.Replace("Rus'", "Kievan Rus'");

                return outText;
            }
        }

        /// <summary>Returns a Display Name for the View\nTruncated for InfoBox</summary>
        public string DisplayNameTruncateInfoBox(bool natMatch)
        {
            string outText = string.Empty;
            foreach (string name in this._Name)
            {
                outText += name + " ";
            }
            outText = outText.TrimEnd();

            // A joined name of 29 or more characters with several parts drops the first part, e.g.
            // three parts A, B, C totalling 30 characters give "B C"; a single long part is kept
            // whole.
            if (outText.Length >= 29 && _Name.Length > 1)
            {
                outText = string.Empty;
                for (int i = 1; i < _Name.Length; i++)
                {
                    outText += _Name[i] + " ";
                }
                outText = outText.TrimEnd();
            }

            //for antiquity cultures, leave them off
            if ((_Countries != null && _Countries[0].AncientCivilization) || natMatch)
            {
                // natMatch forces this stripping even for non-ancient countries, and unlike
                // DisplayName it also removes "Architects & Builders".
                outText = outText.Replace("Unknown -", string.Empty).Replace("Masons & Artisans", string.Empty).Replace("Architects & Builders", string.Empty).Trim();
            }

            //fixes eastern Slavic
            outText = outText.Replace("Rus'", "Kievan Rus'");

            return outText;
        }

        public string Gender
        {
            get
            {
                if (!this._IsMale)
                {
                    return "female";
                }
                else
                {
                    return "male";
                }
            }
        }

        public string GenderSymbol
        {
            get
            {
                if (!this._IsMale)
                {
                    // The leading space lets the symbol be appended straight after a name.
                    return " ♀";
                }
                else
                {
                    return string.Empty;
                }
            }
        }

        public string FirstName
        {
            get
            {
                return this._Name[0];
            }
        }

        public string LastName
        {
            get
            {
                if (_Name.Length > 1)
                {
                    return this._Name[1];
                }
                else
                {
                    // Single-part names return null here, while CriticalName falls back to the
                    // first part.
                    return null;
                }
            }
        }

        public string CriticalName
        {
            get
            {
                return _Name.Length > 1 ? _Name[1] : _Name[0];
            }
        }

        public Country[] Countries
        {
            get { return this._Countries; }
        }

        public List<string> Tags
        {
            get { return this._Tags; }
        }

        #endregion Properties 


    }
}
