// Stand-in for the Bing Maps SDK for Windows Store apps, which no registry serves.
// The map keeps a view (centre, zoom level) and does the Web Mercator arithmetic on it for real:
// view changes, fitting a box, pixel/location conversion, scale and bounds. It renders nothing:
// no tiles are fetched, and the children are only kept in a list with their positions.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Runtime.CompilerServices;
using Windows.Foundation;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Bing.Maps.Directions;
using Bing.Maps.Search;
using Bing.Maps.Traffic;
using Bing.Maps.VenueMaps;

namespace Bing.Maps
{
    /// <summary>
    /// The map control. Pixels are measured from the control's top-left corner; the view centre sits
    /// at (ActualWidth / 2, ActualHeight / 2). At zoom level z the whole world is 256 * 2^z pixels
    /// wide and tall. There is no animation, so the Target* values equal the current ones.
    /// </summary>
    public class Map : Control
    {
        private const double LowestZoom = 1, HighestZoom = 21;

        private double _latitude, _longitude, _zoom = LowestZoom;

        public Map() { }

        /// <summary>Raised once for each change of centre or zoom level.</summary>
        public event EventHandler<ViewChangedEventArgs> ViewChanged;

        /// <summary>The elements placed on the map (see MapLayer.SetPosition).</summary>
        public MapUIElementCollection Children { get; } = new MapUIElementCollection();

        public string Credentials { get; set; }

        /// <summary>View centre; latitude is held within the Mercator limit, longitude in [-180, 180].</summary>
        public Location Center
        {
            get => new Location(_latitude, _longitude);
            set
            {
                if (value == null) throw new ArgumentNullException(nameof(value));
                MoveTo(value.Latitude, value.Longitude, _zoom);
            }
        }

        /// <summary>Zoom level, held within [MinZoomLevel, MaxZoomLevel]; fractional levels allowed.</summary>
        public double ZoomLevel
        {
            get => _zoom;
            set => MoveTo(_latitude, _longitude, value);
        }

        public double MinZoomLevel => LowestZoom;
        public double MaxZoomLevel => HighestZoom;

        public Location TargetCenter => Center;
        public double TargetZoomLevel => ZoomLevel;

        /// <summary>Ground distance covered by one pixel at the view centre.</summary>
        public double MetersPerPixel => WebMercator.MetersPerPixel(_latitude, _zoom);

        /// <summary>The box the control shows (a zero-size box at the centre before layout).</summary>
        public LocationRect Bounds
        {
            get
            {
                TryGetSize(out double width, out double height);
                double world = WebMercator.WorldSize(_zoom);
                double centreY = WebMercator.Y(_latitude);
                double north = WebMercator.Latitude(Math.Max(0, centreY - height / 2 / world));
                double south = WebMercator.Latitude(Math.Min(1, centreY + height / 2 / world));
                double halfWidth = width / 2 / world * 360;
                if (halfWidth >= 180) return new LocationRect(north, -180, south, 180);
                return new LocationRect(north, WebMercator.WrapLongitude(_longitude - halfWidth),
                                        south, WebMercator.WrapLongitude(_longitude + halfWidth));
            }
        }

        public LocationRect TargetBounds => Bounds;

        public void SetView(Location center) => SetView(center, _zoom);

        public void SetView(Location center, double zoomLevel)
        {
            if (center == null) throw new ArgumentNullException(nameof(center));
            MoveTo(center.Latitude, center.Longitude, zoomLevel);
        }

        /// <summary>
        /// Centres the box (in Mercator space) and picks the highest zoom level at which it fits in
        /// the control. Before layout (no size yet) only the centre moves.
        /// </summary>
        public void SetView(LocationRect bounds)
        {
            if (bounds == null) throw new ArgumentNullException(nameof(bounds));

            double northY = WebMercator.Y(bounds.North), southY = WebMercator.Y(bounds.South);
            double spanX = bounds.Width / 360, spanY = Math.Abs(southY - northY);
            double longitude = bounds.West + bounds.Width / 2;
            double latitude = WebMercator.Latitude((northY + southY) / 2);

            double zoom = _zoom;
            if (TryGetSize(out double width, out double height))
            {
                zoom = Math.Min(Math.Log2(width / (WebMercator.TileSize * spanX)),
                                Math.Log2(height / (WebMercator.TileSize * spanY)));
            }
            MoveTo(latitude, longitude, zoom);
        }

        /// <summary>
        /// Control pixel of a location; of the world's horizontal copies the one nearest the centre
        /// is used. The pixel may lie outside the control. False only before layout.
        /// </summary>
        public bool TryLocationToPixel(Location location, out Point pixel)
        {
            if (location == null) throw new ArgumentNullException(nameof(location));
            if (!TryGetSize(out double width, out double height))
            {
                pixel = default;
                return false;
            }
            pixel = ToPixel(location, width, height);
            return true;
        }

        /// <summary>
        /// Replaces the contents of <paramref name="pixels"/> with the control pixels of
        /// <paramref name="locations"/>, in the same order. False (list untouched) before layout.
        /// </summary>
        public bool TryLocationsToPixels(IList<Location> locations, IList<Point> pixels)
        {
            if (locations == null) throw new ArgumentNullException(nameof(locations));
            if (pixels == null) throw new ArgumentNullException(nameof(pixels));
            if (!TryGetSize(out double width, out double height)) return false;

            pixels.Clear();
            foreach (Location location in locations)
            {
                if (location == null) throw new ArgumentException("The list holds a null location.", nameof(locations));
                pixels.Add(ToPixel(location, width, height));
            }
            return true;
        }

        /// <summary>
        /// Location under a control pixel. False, with a default (0, 0) location, before layout or
        /// when the pixel lies above or below the world.
        /// </summary>
        public bool TryPixelToLocation(Point pixel, out Location location)
        {
            double world = WebMercator.WorldSize(_zoom);
            if (TryGetSize(out double width, out double height))
            {
                double x = WebMercator.X(_longitude) + (pixel.X - width / 2) / world;
                double y = WebMercator.Y(_latitude) + (pixel.Y - height / 2) / world;
                if (y >= 0 && y <= 1)
                {
                    location = new Location(WebMercator.Latitude(y), WebMercator.Longitude(x));
                    return true;
                }
            }
            location = new Location();
            return false;
        }

        private Point ToPixel(Location location, double width, double height)
        {
            double world = WebMercator.WorldSize(_zoom);
            double dx = WebMercator.X(location.Longitude) - WebMercator.X(_longitude);
            dx -= Math.Floor(dx + 0.5);
            double dy = WebMercator.Y(location.Latitude) - WebMercator.Y(_latitude);
            return new Point(width / 2 + dx * world, height / 2 + dy * world);
        }

        private bool TryGetSize(out double width, out double height)
        {
            width = ActualWidth;
            height = ActualHeight;
            if (width > 0 && height > 0 && !double.IsInfinity(width) && !double.IsInfinity(height)) return true;
            width = height = 0;
            return false;
        }

        private void MoveTo(double latitude, double longitude, double zoom)
        {
            if (!double.IsFinite(latitude) || !double.IsFinite(longitude) || double.IsNaN(zoom))
                throw new ArgumentException("The view needs a finite centre and a zoom level.");

            latitude = WebMercator.ClampLatitude(latitude);
            longitude = WebMercator.WrapLongitude(longitude);
            zoom = Math.Clamp(zoom, LowestZoom, HighestZoom);
            if (latitude == _latitude && longitude == _longitude && zoom == _zoom) return;

            _latitude = latitude;
            _longitude = longitude;
            _zoom = zoom;
            ViewChanged?.Invoke(this, new ViewChangedEventArgs());
        }

        // Read and written only by the XAML type-info files: kept, never acted on.
        public bool ShowScaleBar { get; set; }
        public MapType MapType { get; set; }
        public bool ShowTraffic { get; set; }
        public bool ShowNavigationBar { get; set; }
        public SearchManager SearchManager { get; } = new SearchManager();
        public TrafficManager TrafficManager { get; } = new TrafficManager();
        public DirectionsManager DirectionsManager { get; } = new DirectionsManager();
        public VenueManager VenueManager { get; } = new VenueManager();
        public MapForegroundPosition LogoPosition { get; set; }
        public MapForegroundPosition CopyrightPosition { get; set; }
        public MapForegroundPosition ScaleBarPosition { get; set; }
        public bool SuppressNetworkRequests { get; set; }
        public MapTileLayerCollection TileLayers { get; } = new MapTileLayerCollection();
        public MapShapeLayerCollection ShapeLayers { get; } = new MapShapeLayerCollection();
        public bool RotationEnabled { get; }
        public TrafficIncidentPushpinOptions TrafficIncidentPushpinOptions { get; set; }
        public DirectionsUIEventManager DirectionsUIEventManager { get; set; }
        public DirectionsRenderOptions DirectionsRenderOptions { get; set; }
        public bool IsTransitDirectionsEnable { get; }
        public string Culture { get; set; }
        public string HomeRegion { get; set; }
        public bool ShowBreadcrumb { get; set; }
        public bool ShowBuildings { get; set; }
        public PreloadArea PreloadArea { get; set; }
        public MapViewRestriction ViewRestriction { get; set; }
        public double Heading { get; set; }
        public double TargetHeading => Heading;
    }

    /// <summary>Arguments of Map.ViewChanged (no data).</summary>
    public class ViewChangedEventArgs : EventArgs
    {
        internal ViewChangedEventArgs() { }
    }

    /// <summary>The map's children: a plain list of elements (IList&lt;UIElement&gt;).</summary>
    public class MapUIElementCollection : Collection<UIElement> { }

    /// <summary>Places map children: the location of each element is stored, keyed by the element.</summary>
    public static class MapLayer
    {
        private static readonly ConditionalWeakTable<DependencyObject, Location> Positions = new();

        public static void SetPosition(DependencyObject element, Location location)
        {
            if (element == null) throw new ArgumentNullException(nameof(element));
            Positions.AddOrUpdate(element, location);
        }
    }

    /// <summary>Spherical Web Mercator. X and Y are fractions of the world, 0 at west/north, 1 at east/south.</summary>
    internal static class WebMercator
    {
        public const double TileSize = 256;
        public const double MaxLatitude = 85.05112877980659;
        private const double EarthRadius = 6378137;

        public static double WorldSize(double zoom) => TileSize * Math.Pow(2, zoom);

        public static double ClampLatitude(double latitude) => Math.Clamp(latitude, -MaxLatitude, MaxLatitude);

        /// <summary>Into [-180, 180]; values already in range are kept as they are.</summary>
        public static double WrapLongitude(double longitude)
        {
            if (longitude >= -180 && longitude <= 180) return longitude;
            double wrapped = (longitude + 180) % 360;
            return (wrapped < 0 ? wrapped + 360 : wrapped) - 180;
        }

        public static double X(double longitude) => (longitude + 180) / 360;

        public static double Y(double latitude)
        {
            double sin = Math.Sin(ClampLatitude(latitude) * Math.PI / 180);
            return 0.5 - Math.Log((1 + sin) / (1 - sin)) / (4 * Math.PI);
        }

        public static double Longitude(double x) => WrapLongitude(x * 360 - 180);

        public static double Latitude(double y) => 90 - 360 * Math.Atan(Math.Exp((y - 0.5) * 2 * Math.PI)) / Math.PI;

        public static double MetersPerPixel(double latitude, double zoom) =>
            Math.Cos(latitude * Math.PI / 180) * 2 * Math.PI * EarthRadius / WorldSize(zoom);
    }
}
