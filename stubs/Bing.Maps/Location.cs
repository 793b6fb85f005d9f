// Stand-in for the Bing Maps SDK for Windows Store apps, which no registry serves.
// Geographic values only (points, lists of points, latitude/longitude boxes); it renders nothing.
using System;
using System.Collections.ObjectModel;
using Windows.UI.Xaml;

namespace Bing.Maps
{
    /// <summary>A point on the globe, in degrees.</summary>
    public class Location : DependencyObject
    {
        public Location() { }

        public Location(double latitude, double longitude)
        {
            Latitude = latitude;
            Longitude = longitude;
        }

        public double Latitude { get; set; }
        public double Longitude { get; set; }
    }

    /// <summary>An ordered list of locations (IList&lt;Location&gt;).</summary>
    public class LocationCollection : Collection<Location> { }

    /// <summary>A list of boxes (XAML type-info only).</summary>
    public class LocationRectCollection : Collection<LocationRect> { }

    /// <summary>
    /// A latitude/longitude box, in degrees. West may be greater than East when the box crosses the
    /// 180th meridian (a map view can); Width then counts across it.
    /// </summary>
    public class LocationRect
    {
        private double _north, _south, _west, _east;

        public LocationRect() { }

        /// <summary>The smallest box holding every location (all zero for an empty list).</summary>
        public LocationRect(LocationCollection locations)
        {
            if (locations == null) throw new ArgumentNullException(nameof(locations));
            if (locations.Count == 0) return;

            _north = _east = double.MinValue;
            _south = _west = double.MaxValue;
            foreach (Location location in locations)
            {
                _north = Math.Max(_north, location.Latitude);
                _south = Math.Min(_south, location.Latitude);
                _east = Math.Max(_east, location.Longitude);
                _west = Math.Min(_west, location.Longitude);
            }
        }

        internal LocationRect(double north, double west, double south, double east)
        {
            _north = north;
            _west = west;
            _south = south;
            _east = east;
        }

        public double North => _north;
        public double South => _south;
        public double West => _west;
        public double East => _east;
        public Location Northwest => new Location(_north, _west);
        public Location Southeast => new Location(_south, _east);

        /// <summary>Span in degrees of longitude; setting it keeps the centre.</summary>
        public double Width
        {
            get
            {
                double width = _east - _west;
                return width < 0 ? width + 360 : width;
            }
            set
            {
                double centre = CentreLongitude;
                _west = WebMercator.WrapLongitude(centre - value / 2);
                _east = WebMercator.WrapLongitude(centre + value / 2);
            }
        }

        /// <summary>Span in degrees of latitude; setting it keeps the centre.</summary>
        public double Height
        {
            get => _north - _south;
            set
            {
                double centre = CentreLatitude;
                _north = centre + value / 2;
                _south = centre - value / 2;
            }
        }

        /// <summary>Midpoint in degrees; setting it moves the box and keeps its size.</summary>
        public Location Center
        {
            get => new Location(CentreLatitude, CentreLongitude);
            set
            {
                if (value == null) throw new ArgumentNullException(nameof(value));
                double width = Width, height = Height;
                _north = value.Latitude + height / 2;
                _south = value.Latitude - height / 2;
                _west = WebMercator.WrapLongitude(value.Longitude - width / 2);
                _east = WebMercator.WrapLongitude(value.Longitude + width / 2);
            }
        }

        private double CentreLatitude => (_north + _south) / 2;
        private double CentreLongitude => WebMercator.WrapLongitude(_west + Width / 2);
    }
}
