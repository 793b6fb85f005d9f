/*
 * Builds a city from text segments and registers it under "c" plus its ID, finding its country
 * under "co" plus the country ID in the same dictionary. Countries must therefore be loaded before
 * cities. The display properties derive names from the stored name list and subdivision. Country
 * replaces the stored country with a composite one for a few places.
 */
using System;
using System.Collections.Generic;

namespace Eldelia
{
    public class City
    {
        private int _ID;
        private string[] _Names;
        private Country _Country;
        private string[] _Subdivision;
        public City(string[] iSegments, ref Dictionary<string, object> myArtData)
        {
            try
            {
                this._ID = Convert.ToInt32(iSegments[0]);
                this._Names = MyData.Split(iSegments[1], '*');
                // Indexing throws KeyNotFoundException when the country is not registered yet;
                // there is no fallback.
                this._Country = (Country)myArtData["co" + iSegments[2]];
                this._Subdivision = iSegments.Length > 3 ? MyData.Split(iSegments[3],'*') : null;
                myArtData.Add("c" + _ID, this);
            }
            catch { throw; }

        }
        public string Name { get { return this._Names[0]; } }
        /// <summary>
        /// Goes through the Country property, so the composite names apply here too. Example:
        /// "Boston" in Massachusetts gives "Boston, Massachusetts" when Iso.LivesInUS is true, and
        /// "Boston, Massachusetts, USA" otherwise. "Paris" in France gives "Paris, France" either
        /// way.
        /// </summary>
        public string FullName { get {
            string name = TrimmedName;
            if (Country.Name == "United States" && Subdivision != null) name += ", " + Subdivision;
            if (Iso.LivesInUS)
            { if (Country.Name != "United States") name += ", " + Country.Name; }
            else
            {
                if (Country.Name == "United States") name += ", USA";
                else name += ", " + Country.Name;
            }
            name = name.Replace("New York City, New York", "New York City");
            return name;
        } }
        public string NameAlt { get { return this._Names.Length > 1 ? this._Names[1] : null; } }
        public string NameAlt2 { get { return this._Names.Length > 2 ? this._Names[2] : null; } }
        public Country Country { get {
            // A new Country is built on every read, so the result is never the same object as the
            // registered one. It copies that country's continent, region and ancient flag.
            if (Name.Equals("Jerusalem")) return new Country("Israel/Palestine", "Israeli", _Country);
            else if (Subdivision == "Crimea")
            {
                if (MyData.Market == "ru-RU") return _Country;
                else return new Country("Ukraine/Russia","Ukrainian", _Country);
            }
            else return _Country;
        } }
        public string Subdivision { get { return this._Subdivision == null ? null : this._Subdivision[0]; } }
        /// <summary>
        /// Set only when the subdivision segment split into exactly two parts; otherwise null.
        /// </summary>
        public string SubdivisionCode { get {
            return this._Subdivision == null || this._Subdivision.Length != 2 ? null : this._Subdivision[1];
        } }

        public string ShortName
        {
            get
            {
                // Only with exactly two names is the shorter one chosen, and a tie keeps the
                // first. Example: ["Saint Petersburg, Russia", "St. Petersburg"] gives "St.
                // Petersburg". Any text from the first comma on is then dropped.
                string name = this._Names.Length == 2 ? this._Names[1].Length < this._Names[0].Length ? this._Names[1] : this._Names[0] : this._Names[0];
                var next = name.IndexOf(",");
                return next == -1 ? name : name.Substring(0, next);
            }
        }

        public string TrimmedName
        {
            get
            {
                var longname = this._Names[0];
                var next = longname.IndexOf(",");
                return next == -1 ? longname : longname.Substring(0, next);
            }
        }
    }
}
