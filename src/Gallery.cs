/*
 * Builds a gallery from text segments and registers it under "g" plus its ID. It links the city
 * stored under "c" plus the city ID when one is present. Coordinates are parsed
 * culture-independently, and the gallery type falls back to Museum. The name properties cut the
 * stored names at commas or parentheses for shorter displays.
 */
using System;
using System.Collections.Generic;
using System.Globalization;

namespace Eldelia
{
    public class Gallery
    {
        private int _ID;
        private string[] _Names;
        private City _City;
        private double[] _Coordinates;
        private GalleryType _GalleryType;
        private bool _IsKnownLocation;

        /// <summary>
        /// Leaves every field at its default, so the name and coordinate members have no arrays to
        /// read from.
        /// </summary>
        public Gallery()
        {

        }
        public Gallery(string[] iSegments, ref Dictionary<string, object> myArtData)
        {
            try
            {
                this._ID = Convert.ToInt32(iSegments[0]);
                this._Names = MyData.Split(iSegments[1], '*');
                // Unlike City's lookup of its country, a missing city is tolerated and leaves City
                // null.
                this._City = myArtData.ContainsKey("c" + iSegments[2]) ? (City)myArtData["c" + iSegments[2]] : null;
                // InvariantCulture makes "48.85" parse with a dot as the decimal separator
                // whatever the device locale.
                double lat = double.Parse(iSegments[3], CultureInfo.InvariantCulture);
                double lon = double.Parse(iSegments[4], CultureInfo.InvariantCulture);
                this._Coordinates = new double[] { lat, lon };
                // Either coordinate being zero marks the location unknown, so (0, 12.5) counts as
                // unknown.
                _IsKnownLocation = _Coordinates[0] != 0 && _Coordinates[1] != 0;
                // The type segment is used only with exactly six segments. Enum.Parse matches
                // names case-sensitively and throws ArgumentException on an unknown name.
                this._GalleryType = iSegments.Length == 6 ? (GalleryType)Enum.Parse(typeof(GalleryType), iSegments[5]) : GalleryType.Museum;
                myArtData.Add("g" + _ID.ToString(), this);
            }
            catch { throw; }
        }
        public int ID { get { return this._ID; } }
        public string Name { get { return this._Names[0]; } }
        public string NameNoCity
        {
            get
            {
                var longname = this._Names[0];
                var next = longname.IndexOf(",");
                return next == -1 ? longname : longname.Substring(0, next);
            }
        }

        /// <summary>
        /// Requires exactly two names, so a third alternate name makes this return null.
        /// </summary>
        public string NameAlt { get { return this._Names.Length == 2 ? this._Names[1] : null; } }
        public City City { get { return this._City; } }
        public double Lat { get { return this._Coordinates[0]; } }
        public double Long { get { return this._Coordinates[1]; } }
        public GalleryType GalleryType { get { return this._GalleryType; } }

        public bool IsKnownLocation { get {return _IsKnownLocation;} }

        public string ShortName {
            get
            {
                // Picks the shorter of exactly two names, cuts at the first comma, then at the
                // first "(". Example: "Uffizi (Florence), Italy" becomes "Uffizi ", keeping the
                // space before the parenthesis.
                string name = this._Names.Length == 2 ? this._Names[1].Length < this._Names[0].Length ? this._Names[1] : this._Names[0] : this._Names[0];
                var next = name.IndexOf(",");
                name = next == -1 ? name : name.Substring(0, next);
                next = name.IndexOf("(");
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
