// Stand-in for the Bing Maps SDK for Windows Store apps, which no registry serves; it renders nothing.
// The types below are named only by the app's XAML type-info files (Bing_Art_Finder_XamlTypeInfo),
// which list the Map control's whole surface: plain values that are kept and never acted on.
// Classes the type-info files cannot activate have no public constructor.
using System.Collections.ObjectModel;
using Windows.Foundation.Collections;
using Windows.UI;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Media;

namespace Bing.Maps
{
    /// <summary>
    /// Declares the enums and data classes that the map's XAML type information names. Setters only
    /// store what they are given, and getter-only properties are never assigned, so they read as
    /// their defaults. Internal constructors keep code outside this assembly from creating the
    /// managers, shapes, addresses, venue objects, itinerary items and warnings.
    /// </summary>
    public enum MapType { Road, Aerial, Birdseye, HighContrast, Empty }

    public enum MapForegroundPosition { TopRight, TopLeft, BottomRight, BottomLeft }

    public enum PreloadArea { None, Small, Medium, Large }

    public enum MapViewRestriction { None, ZoomOutToWholeWorld, MapOnly, OneWorldOnly }

    public enum PushpinOffset { TopLeft, TopCenter, TopRight, CenterLeft, Center, CenterRight, BottomLeft, BottomCenter, BottomRight }

    public class MapTileLayer : DependencyObject
    {
        public LocationRectCollection Bounds { get; set; }
        public bool FillMissingTiles { get; set; }
        public double MaxZoomLevel { get; set; }
        public double MinZoomLevel { get; set; }
        public bool Visible { get; set; }
        public int ZIndex { get; set; }
        public string TileSource { get; set; }
        public double Opacity { get; set; }
    }

    public class MapTileLayerCollection : Collection<MapTileLayer> { }

    public class MapShape : DependencyObject
    {
        internal MapShape() { }

        public bool Visible { get; set; }
    }

    public class MapShapeCollection : Collection<MapShape> { }

    public class MapShapeLayer : DependencyObject
    {
        public bool Visible { get; set; }
        public int ZIndex { get; set; }
        public MapShapeCollection Shapes { get; set; }
    }

    public class MapShapeLayerCollection : Collection<MapShapeLayer> { }

    public class MapAddress : DependencyObject
    {
        internal MapAddress() { }
    }

    public class MapItemsControl : ItemsControl { }

    public class Pushpin : Control
    {
        /// <summary>
        /// AssociateObject has no setter and nothing assigns it, so it is always null in this stub,
        /// whereas the SDK's pushpin reports the object it was bound to.
        /// </summary>
        public object AssociateObject { get; }
        public bool Selected { get; set; }
        public string Text { get; set; }
    }
}

namespace Bing.Maps.Search
{
    public class SearchManager
    {
        internal SearchManager() { }
    }
}

namespace Bing.Maps.Traffic
{
    public class TrafficManager
    {
        internal TrafficManager() { }
    }

    public class TrafficIncidentPushpinOptions : DependencyObject
    {
        public ControlTemplate WeatherPushpinTemplate { get; set; }
        public ControlTemplate AlertPushpinTemplate { get; set; }
        public ControlTemplate ConstructionPushpinTemplate { get; set; }
        public ControlTemplate RoadHazardPushpinTemplate { get; set; }
        public ControlTemplate PlannedEventPushpinTemplate { get; set; }
        public ControlTemplate OtherNewsPushpinTemplate { get; set; }
        public ControlTemplate MiscellaneousPushpinTemplate { get; set; }
        public ControlTemplate MassTransitPushpinTemplate { get; set; }
        public ControlTemplate DisabledVehiclePushpinTemplate { get; set; }
        public ControlTemplate CongestionPushpinTemplate { get; set; }
        public ControlTemplate AccidentPushpinTemplate { get; set; }
    }
}

namespace Bing.Maps.Directions
{
    public enum WarningSeverity { None, LowImpact, Minor, Moderate, Serious }

    public enum WarningType
    {
        None, Accident, AdminDivisionChange, BlockedRoad, CheckTimetable, Congestion, CountryChange,
        DisabledVehicle, GateAccess, GetOffTransit, GetOnTransit, IllegalUTurn, MassTransit, Miscellaneous,
        NoIncident, Other, OtherNews, OtherTrafficIncidents, PlannedEvents, PrivateRoad, RestrictedTurn,
        RoadClosures, RoadHazard, ScheduledConstruction, SeasonalClosures, Tollbooth, WarningTypeTollRoad,
        TollZoneEnter, TollZoneExit, TrafficFlow, TransitLineChange, UnpavedRoad, Weather
    }

    public class DirectionsManager
    {
        internal DirectionsManager() { }
    }

    public class DirectionsUIEventManager : DependencyObject { }

    public class DirectionsPolylineRenderOptions : DependencyObject
    {
        public bool Visible { get; set; }
        public double LineWidth { get; set; }
        public Color LineColor { get; set; }
    }

    public class DirectionsPushpinRenderOptions : DependencyObject
    {
        public bool Visible { get; set; }
        public PushpinOffset Offset { get; set; }
        public ControlTemplate PushpinTemplate { get; set; }
    }

    public class DirectionsRenderOptions : DependencyObject
    {
        public DirectionsPolylineRenderOptions WalkingPolylineOptions { get; set; }
        public DirectionsPolylineRenderOptions TransitPolylineOptions { get; set; }
        public DirectionsPolylineRenderOptions DrivingPolylineOptions { get; set; }
        public DirectionsPolylineRenderOptions ActiveRoutePolylineOptions { get; set; }
        public DirectionsPushpinRenderOptions StepPushpinOptions { get; set; }
        public DirectionsPushpinRenderOptions DisambiguationPushpinOptions { get; set; }
        public Brush EndWaypointColorBrush { get; set; }
        public Brush MiddleWaypointColorBrush { get; set; }
        public Brush StartWaypointColorBrush { get; set; }
        public DirectionsPushpinRenderOptions WaypointPushpinOptions { get; set; }
        public bool DisplayStepWarnings { get; set; }
        public bool DisplayItineraryItemHints { get; set; }
        public bool DisplayTransitIcons { get; set; }
        public bool DisplayManeuverIcons { get; set; }
        public bool DisplayDisclaimer { get; set; }
        public bool AutoUpdateMapView { get; set; }
        public bool AutoDisplayDisambiguation { get; set; }
        public bool AutoSetActiveRoute { get; set; }
        public bool UseDefaultPushpins { get; set; }
    }

    public class ItineraryItemDataSource
    {
        internal ItineraryItemDataSource() { }

        /// <summary>
        /// Warnings is never assigned, so it is null in this stub, while the SDK fills it with the
        /// route warnings for the step.
        /// </summary>
        public IObservableVector<object> Warnings { get; }
        public Brush IconColor { get; set; }
        public string AutomationName { get; set; }
        public string Hint { get; set; }
        public string Icon { get; set; }
        public uint Index { get; set; }
        public uint RouteLegIndex { get; set; }
        public string TransitStop { get; set; }
        public string TransitDepartureTime { get; set; }
        public string TransitArrivalTime { get; set; }
        public string TransitArrivalInstructionHeader { get; set; }
        public string TransitArrivalInstruction { get; set; }
        public string TransitInstructionHeader { get; set; }
        public string DisplayIndex { get; set; }
        public string Instruction { get; set; }
        public string Distance { get; set; }
    }

    public class RouteLegDataSource
    {
        /// <summary>
        /// Items is never assigned, so it reads null here rather than holding the leg's itinerary
        /// entries as in the SDK.
        /// </summary>
        public IObservableVector<object> Items { get; }
        public string AutomationName { get; set; }
        public string Header { get; set; }
    }

    public class TransitRouteDataSource
    {
        public string AutomationName { get; set; }
        public string Icon { get; set; }
        public string Summary { get; set; }
    }

    public class RouteLegDataTemplateSelector : DataTemplateSelector
    {
        public DataTemplate RouteLegHeaderItemTemplate { get; set; }
        public DataTemplate GroupRouteLegHeaderItemTemplate { get; set; }
        public DataTemplate WalkItineraryItemTemplate { get; set; }
        public DataTemplate TransitWaypointTemplate { get; set; }
        public DataTemplate TransitItineraryItemTemplate { get; set; }
        public DataTemplate ItineraryItemTemplate { get; set; }
        public DataTemplate WaypointTemplate { get; set; }
    }

    public class DirectionsContainerSelector : StyleSelector
    {
        public Style UnSelectableStyle { get; set; }
        public Style SelectableStyle { get; set; }
    }

    public class Warning
    {
        internal Warning() { }

        /// <summary>
        /// Type and Severity always read None (the first members of their enums) and Message reads
        /// null in this stub, while the SDK fills them from the route it calculated.
        /// </summary>
        public WarningType Type { get; }
        public WarningSeverity Severity { get; }
        public string Message { get; }
    }
}

namespace Bing.Maps.VenueMaps
{
    public enum VenueEntityType
    {
        Unknown, AccessibleEntrance, AirportGroundTransportation, ATM, BabyChangingFacilities, Ballroom,
        BallroomDivision, Concourse, Display, ElevatedTrain, Floor, Footprint, Grass, Object,
        LondonUndergroundEntrance, ParkingArea, PublicArea, Railroad, Room, SecureArea, SecurityLine, Shop,
        ShopFood, SpecialArea, SpecialRoom, Subway, Terminal, Text, TicketVendingMachine, Transportation,
        VenuePatio
    }

    public class VenueManager
    {
        internal VenueManager() { }
    }

    public class Floor
    {
        internal Floor() { }
    }

    public class VenueAddress : MapAddress
    {
        internal VenueAddress() { }
    }

    public class VenueEntity
    {
        internal VenueEntity() { }

        public bool Highlighted { get; }
        public double LineWidth { get; set; }
        public Color HighlightColor { get; set; }
        public Color FillColor { get; set; }
        public Color LineColor { get; set; }
        public VenueEntityType Type { get; }
        public string PhoneNumber { get; }
        public string Name { get; }
        /// <summary>
        /// Outline, Location, Floor and Address are never assigned, so they are null in this stub
        /// instead of describing the venue entity.
        /// </summary>
        public LocationCollection Outline { get; }
        public int Id { get; }
        public string FloorName { get; }
        public Floor Floor { get; }
        public Location Location { get; }
        public string Description { get; }
        public string CategoryName { get; }
        public string CategoryId { get; }
        public string BusinessId { get; }
        public VenueAddress Address { get; }
    }

    public class VenueFloorDataSource
    {
        public IObservableVector<object> Items { get; }
        public string Name { get; set; }
    }
}
