/*
 * Stores a latitude/longitude pair in degrees and measures great-circle distance between points
 * with the haversine formula on a sphere of radius 6367 km, returning meters. Instances pass their
 * coordinates to the static CalcDistance, which can also be called with raw values.
 */
using System;
using System.Linq;

namespace Eldelia
{
    public sealed class GeoC
    {
        double _Latitude;
        public double Latitude { get { return _Latitude; } }
        double _Longitude;
        public double Longitude { get { return _Longitude; } }

        static double ToRadian(double val)
        {
            return val * (System.Math.PI / 180);
        }
        // Get Diff.
        static double DiffRadian(double val1, double val2)
        {
            return ToRadian(val2) - ToRadian(val1);
        }

        public GeoC(double lat, double longitude)
        {
            _Latitude = lat;
            _Longitude = longitude;
        }

        /// <summary>
        /// Example: for two points one degree of latitude apart, sin(0.00873)² ≈ 7.6e-5, and its
        /// root and arcsine are both ≈ 0.00873. Multiplied by 12,734,000, that gives ≈ 111,125 m.
        /// </summary>
        public static double CalcDistance(double lat1, double lng1, double lat2, double lng2)
        {
            try
            {
                double R = 6367.0; // Earth radius(km)
                // R*2000 is the diameter in meters (2 × R × 1000), and Min clamps the root to 1 so
                // rounding cannot push Asin outside its domain.
                return (R*2000 * System.Math.Asin(System.Math.Min(1, System.Math.Sqrt(
                    System.Math.Pow(
                        System.Math.Sin(
                            DiffRadian(lat1, lat2) / 2.0)
                            , 2.0) + System.Math.Cos(
                            ToRadian(lat1)) * System.Math.Cos(
                           ToRadian(lat2)) * System.Math.Pow(
                            System.Math.Sin(DiffRadian(lng1, lng2) / 2.0)
                            , 2.0)))));
            }
            catch
            {
                return 1;
            }
        }

        public double GetDistanceTo(GeoC myGC)
        {
            return CalcDistance(this.Latitude, this.Longitude, myGC.Latitude, myGC.Longitude);
        }

    }
}
