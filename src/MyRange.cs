/*
 * Keeps a home area as a list of recent GeoC points plus a UTC creation stamp, and tests whether a
 * new point lies away from all of them. HomeRange adds a day count that grows only while
 * Iso.OnTrip is false.
 */
using System;
using System.Collections.Generic;
using System.Globalization;

namespace Eldelia
{
    public abstract class Range
    {
        public List<GeoC> Last40Locations;
        public string TimeStamp;

        /// <summary>
        /// Returns false at the first stored point within 29,000 m, the unit CalcDistance returns,
        /// so true means every point is farther away. An empty list gives true.
        /// </summary>
        public bool OutsideLocation(GeoC myGC)
        {
            foreach (var myLoc in Last40Locations)
            {
                if (myGC.GetDistanceTo(myLoc) <= 29000)
                {
                    return false;
                }
            }
            return true;
        }

    }

    public class HomeRange : Range
    {
        public double DaysStored;
        public double DaysElapsed { get { return DaysStored + (Iso.OnTrip ? 0:((DateTime.UtcNow - Convert.ToDateTime(this.TimeStamp, CultureInfo.InvariantCulture)).TotalDays)); } }

        public HomeRange(GeoC userLoc)
        {
            this.Last40Locations = new List<GeoC>() { userLoc };

            this.TimeStamp = DateTime.UtcNow.ToString(CultureInfo.InvariantCulture);
        }

        public HomeRange(List<GeoC> last40Locations, string timeStamp, double daysStored = 0)
        {
            this.Last40Locations = last40Locations;
            this.TimeStamp = timeStamp;
            this.DaysStored = daysStored;
        }
    }


}
