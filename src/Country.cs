/*
 * Builds a country from text segments and registers it under "co" plus its ID. City looks
 * countries up under that key. A second constructor makes unregistered composite countries that
 * borrow another country's continent, region and ancient flag. Names, continents and regions are
 * each kept as a pair of a place name and its adjective form.
 */
using System;
using System.Collections.Generic;

namespace Eldelia
{
    public class Country
    {
        private int _ID;
        private string[] _Name;
        private string[] _Continent;
        private string[] _Region;
        private bool _AncientCivilization;
        /// <summary>
        /// Segments are ID, name, nationality, continent, ancient flag, then an optional region and
        /// its adjective. The continent's second entry comes from MyData.GetContinent, keyed by the
        /// continent segment.
        /// </summary>
        public Country(string[] iSegments, ref Dictionary<string, object> myArtData)
        {
            try
            {
                this._ID = Convert.ToInt32(iSegments[0]);
                this._Name = new string[] { iSegments[1], iSegments[2] };
                this._Continent = new string[] { iSegments[3], MyData.GetContinent[iSegments[3]] };
                // Only the exact string "1" counts as ancient; anything else is false.
                this._AncientCivilization = (iSegments[4] == "1");
                // With no region segments, _Region stays null, so Region and Regionality both
                // return null.
                this._Region = iSegments.Length > 5 ? new string[] { iSegments[5], iSegments[6] } : null;
                myArtData.Add("co" + _ID.ToString(), this);
            }
            catch { throw; }

        }
        /// <summary>
        /// Unregistered country built on the fly, with a zero ID. It takes the continent, region
        /// and ancient flag of the given country, or else Europe, no region and not ancient.
        /// </summary>
        public Country(string name, string nationality, Country like = null)
        {
            this._Name =new string[] { name, nationality };
            this._Continent = like == null ? new string[] { "Europe", "European" } : like._Continent;
            this._Region = like == null ? null : like._Region;
            this._AncientCivilization = like != null && like._AncientCivilization;
          }

        public string Name { get { return this._Name[0]; } }
        public string Nationality { get { return this._Name[1]; } }
        public string Continent { get { return this._Continent[0]; } }
        public string Continentality { get { return this._Continent[1]; } }
        public string Region { get { return this._Region == null ? null : this._Region[0]; } }
        public string Regionality { get { return this._Region == null ? null : this._Region[1]; } }
        public bool AncientCivilization { get { return this._AncientCivilization; } }
    }
}
