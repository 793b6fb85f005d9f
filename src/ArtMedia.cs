/*
 * Builds one art medium record from text segments (ID, a '*'-separated media list passed to
 * MyData.Split, and a 0/1 printable flag) and registers it in the shared dictionary under "at"
 * plus its ID. Media derives an extended list on each read.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Eldelia
{
    public class ArtMedia
    {
        private int _ID;
        private string[] _Media;
        private bool _IsPrintable;
        /// <summary>
        /// Dictionary.Add throws if "at" plus this ID is already present, so each ID may be loaded
        /// only once. The flag segment goes through Convert.ToInt32 first, so "0" gives false and
        /// any other integer gives true.
        /// </summary>
        public ArtMedia(string[] iSegments, ref Dictionary<string, object> myArtData)
        {
            this._ID = Convert.ToInt32(iSegments[0]);
            this._Media = MyData.Split(iSegments[1], '*');
            this._IsPrintable = Convert.ToBoolean(Convert.ToInt32(iSegments[2]));
            myArtData.Add("at" + _ID.ToString(), this);
        }

        public string[] Media
        {
            get
            {
                // The list is copied, so adding "Structure" never changes the stored _Media. The
                // else-if chain adds it at most once, even if the list names, say, both Castle and
                // Palace.
                var media = new List<string>(_Media);
                if (media.Contains("Castle")) { media.Add("Structure"); }
                else if (media.Contains("Church")) { media.Add("Structure"); }
                else if (media.Contains("Mosque")) { media.Add("Structure"); }
                else if (media.Contains("Palace")) { media.Add("Structure"); }
                else if (media.Contains("Temple")) { media.Add("Structure"); }
                return media.ToArray();
            }
        }
        public bool IsPrintable { get { return this._IsPrintable; } }
    }
}
