#pragma warning disable 1591

namespace Eldelia.Bing_Art_Finder_XamlTypeInfo
{
    /// <summary>
    /// XamlTypeInfoProvider.
    /// </summary>
    internal partial class XamlTypeInfoProvider
    {
        // Create an IXamlMember based on its full name, target type name and member name.
        private global::Windows.UI.Xaml.Markup.IXamlMember CreateXamlMember(string longMemberName)
        {
            XamlMember member = null;

            switch (longMemberName)
            {
                case "Eldelia.Slideshow.ShowEntireImage":
                    {
                        // Target type Eldelia.Slideshow
                        var typeInfo = (XamlUserType)GetXamlTypeByName("Eldelia.Slideshow");
                        member = new XamlMember(this, "ShowEntireImage", "Boolean");
                        member.Getter = (o) => ((global::Eldelia.Slideshow)o).ShowEntireImage;
                        member.SetIsReadOnly();
                        break;
                    }

                case "Eldelia.Slideshow._ImageOne":
                    {
                        // Target type Eldelia.Slideshow
                        var typeInfo = (XamlUserType)GetXamlTypeByName("Eldelia.Slideshow");
                        member = new XamlMember(this, "_ImageOne", "Windows.UI.Xaml.Controls.Image");
                        member.Getter = (o) => ((global::Eldelia.Slideshow)o)._ImageOne;
                        member.SetIsReadOnly();
                        break;
                    }

                case "Eldelia.Slideshow._ImageTwo":
                    {
                        // Target type Eldelia.Slideshow
                        var typeInfo = (XamlUserType)GetXamlTypeByName("Eldelia.Slideshow");
                        member = new XamlMember(this, "_ImageTwo", "Windows.UI.Xaml.Controls.Image");
                        member.Getter = (o) => ((global::Eldelia.Slideshow)o)._ImageTwo;
                        member.SetIsReadOnly();
                        break;
                    }

                case "Eldelia.Slideshow.FilterNudity":
                    {
                        // Target type Eldelia.Slideshow
                        var typeInfo = (XamlUserType)GetXamlTypeByName("Eldelia.Slideshow");
                        member = new XamlMember(this, "FilterNudity", "Windows.UI.Xaml.Controls.CheckBox");
                        member.Getter = (o) => ((global::Eldelia.Slideshow)o).FilterNudity;
                        member.SetIsReadOnly();
                        break;
                    }

                case "Eldelia.Slideshow.FilterViolence":
                    {
                        // Target type Eldelia.Slideshow
                        var typeInfo = (XamlUserType)GetXamlTypeByName("Eldelia.Slideshow");
                        member = new XamlMember(this, "FilterViolence", "Windows.UI.Xaml.Controls.CheckBox");
                        member.Getter = (o) => ((global::Eldelia.Slideshow)o).FilterViolence;
                        member.SetIsReadOnly();
                        break;
                    }

                case "Eldelia.Slideshow.FilterPhoto":
                    {
                        // Target type Eldelia.Slideshow
                        var typeInfo = (XamlUserType)GetXamlTypeByName("Eldelia.Slideshow");
                        member = new XamlMember(this, "FilterPhoto", "Windows.UI.Xaml.Controls.CheckBox");
                        member.Getter = (o) => ((global::Eldelia.Slideshow)o).FilterPhoto;
                        member.SetIsReadOnly();
                        break;
                    }

                case "Eldelia.Slideshow.FilterReligious":
                    {
                        // Target type Eldelia.Slideshow
                        var typeInfo = (XamlUserType)GetXamlTypeByName("Eldelia.Slideshow");
                        member = new XamlMember(this, "FilterReligious", "Windows.UI.Xaml.Controls.CheckBox");
                        member.Getter = (o) => ((global::Eldelia.Slideshow)o).FilterReligious;
                        member.SetIsReadOnly();
                        break;
                    }

                case "Eldelia.Slideshow.FilterPortraits":
                    {
                        // Target type Eldelia.Slideshow
                        var typeInfo = (XamlUserType)GetXamlTypeByName("Eldelia.Slideshow");
                        member = new XamlMember(this, "FilterPortraits", "Windows.UI.Xaml.Controls.CheckBox");
                        member.Getter = (o) => ((global::Eldelia.Slideshow)o).FilterPortraits;
                        member.SetIsReadOnly();
                        break;
                    }

                case "Eldelia.Slideshow.MyProgressRing":
                    {
                        // Target type Eldelia.Slideshow
                        var typeInfo = (XamlUserType)GetXamlTypeByName("Eldelia.Slideshow");
                        member = new XamlMember(this, "MyProgressRing", "Windows.UI.Xaml.Controls.ProgressRing");
                        member.Getter = (o) => ((global::Eldelia.Slideshow)o).MyProgressRing;
                        member.SetIsReadOnly();
                        break;
                    }

                case "Eldelia.SearchPane.TXTSHADOW":
                    {
                        // Target type Eldelia.SearchPane
                        var typeInfo = (XamlUserType)GetXamlTypeByName("Eldelia.SearchPane");
                        member = new XamlMember(this, "TXTSHADOW", "String");
                        member.Getter = (o) => ((global::Eldelia.SearchPane)o).TXTSHADOW;
                        member.Setter = (o, v) => ((global::Eldelia.SearchPane)o).TXTSHADOW = (string)v;
                        break;
                    }

                case "Eldelia.SearchPane.TXTBUBBLES":
                    {
                        // Target type Eldelia.SearchPane
                        var typeInfo = (XamlUserType)GetXamlTypeByName("Eldelia.SearchPane");
                        member = new XamlMember(this, "TXTBUBBLES", "String");
                        member.Getter = (o) => ((global::Eldelia.SearchPane)o).TXTBUBBLES;
                        member.SetIsReadOnly();
                        break;
                    }

                case "Bing.Maps.Map.Children":
                    {
                        // Target type Bing.Maps.Map
                        var typeInfo = (XamlUserType)GetXamlTypeByName("Bing.Maps.Map");
                        member = new XamlMember(this, "Children", "Bing.Maps.MapUIElementCollection");
                        member.Getter = (o) => ((global::Bing.Maps.Map)o).Children;
                        member.SetIsReadOnly();
                        break;
                    }

                case "Bing.Maps.Map.Credentials":
                    {
                        // Target type Bing.Maps.Map
                        var typeInfo = (XamlUserType)GetXamlTypeByName("Bing.Maps.Map");
                        member = new XamlMember(this, "Credentials", "String");
                        member.Getter = (o) => ((global::Bing.Maps.Map)o).Credentials;
                        member.Setter = (o, v) => ((global::Bing.Maps.Map)o).Credentials = (string)v;
                        break;
                    }

                case "Bing.Maps.Map.ShowScaleBar":
                    {
                        // Target type Bing.Maps.Map
                        var typeInfo = (XamlUserType)GetXamlTypeByName("Bing.Maps.Map");
                        member = new XamlMember(this, "ShowScaleBar", "Boolean");
                        member.Getter = (o) => ((global::Bing.Maps.Map)o).ShowScaleBar;
                        member.Setter = (o, v) => ((global::Bing.Maps.Map)o).ShowScaleBar = (bool)v;
                        break;
                    }

                case "Bing.Maps.Map.MapType":
                    {
                        // Target type Bing.Maps.Map
                        var typeInfo = (XamlUserType)GetXamlTypeByName("Bing.Maps.Map");
                        member = new XamlMember(this, "MapType", "Bing.Maps.MapType");
                        member.Getter = (o) => ((global::Bing.Maps.Map)o).MapType;
                        member.Setter = (o, v) => ((global::Bing.Maps.Map)o).MapType = (global::Bing.Maps.MapType)v;
                        break;
                    }

                case "Bing.Maps.Map.ShowTraffic":
                    {
                        // Target type Bing.Maps.Map
                        var typeInfo = (XamlUserType)GetXamlTypeByName("Bing.Maps.Map");
                        member = new XamlMember(this, "ShowTraffic", "Boolean");
                        member.Getter = (o) => ((global::Bing.Maps.Map)o).ShowTraffic;
                        member.Setter = (o, v) => ((global::Bing.Maps.Map)o).ShowTraffic = (bool)v;
                        break;
                    }

                case "Bing.Maps.Map.ShowNavigationBar":
                    {
                        // Target type Bing.Maps.Map
                        var typeInfo = (XamlUserType)GetXamlTypeByName("Bing.Maps.Map");
                        member = new XamlMember(this, "ShowNavigationBar", "Boolean");
                        member.Getter = (o) => ((global::Bing.Maps.Map)o).ShowNavigationBar;
                        member.Setter = (o, v) => ((global::Bing.Maps.Map)o).ShowNavigationBar = (bool)v;
                        break;
                    }

                case "Bing.Maps.Map.SearchManager":
                    {
                        // Target type Bing.Maps.Map
                        var typeInfo = (XamlUserType)GetXamlTypeByName("Bing.Maps.Map");
                        member = new XamlMember(this, "SearchManager", "Bing.Maps.Search.SearchManager");
                        member.Getter = (o) => ((global::Bing.Maps.Map)o).SearchManager;
                        member.SetIsReadOnly();
                        break;
                    }

                case "Bing.Maps.Map.TrafficManager":
                    {
                        // Target type Bing.Maps.Map
                        var typeInfo = (XamlUserType)GetXamlTypeByName("Bing.Maps.Map");
                        member = new XamlMember(this, "TrafficManager", "Bing.Maps.Traffic.TrafficManager");
                        member.Getter = (o) => ((global::Bing.Maps.Map)o).TrafficManager;
                        member.SetIsReadOnly();
                        break;
                    }

                case "Bing.Maps.Map.DirectionsManager":
                    {
                        // Target type Bing.Maps.Map
                        var typeInfo = (XamlUserType)GetXamlTypeByName("Bing.Maps.Map");
                        member = new XamlMember(this, "DirectionsManager", "Bing.Maps.Directions.DirectionsManager");
                        member.Getter = (o) => ((global::Bing.Maps.Map)o).DirectionsManager;
                        member.SetIsReadOnly();
                        break;
                    }

                case "Bing.Maps.Map.VenueManager":
                    {
                        // Target type Bing.Maps.Map
                        var typeInfo = (XamlUserType)GetXamlTypeByName("Bing.Maps.Map");
                        member = new XamlMember(this, "VenueManager", "Bing.Maps.VenueMaps.VenueManager");
                        member.Getter = (o) => ((global::Bing.Maps.Map)o).VenueManager;
                        member.SetIsReadOnly();
                        break;
                    }

                case "Bing.Maps.Map.LogoPosition":
                    {
                        // Target type Bing.Maps.Map
                        var typeInfo = (XamlUserType)GetXamlTypeByName("Bing.Maps.Map");
                        member = new XamlMember(this, "LogoPosition", "Bing.Maps.MapForegroundPosition");
                        member.Getter = (o) => ((global::Bing.Maps.Map)o).LogoPosition;
                        member.Setter = (o, v) => ((global::Bing.Maps.Map)o).LogoPosition = (global::Bing.Maps.MapForegroundPosition)v;
                        break;
                    }

                case "Bing.Maps.Map.CopyrightPosition":
                    {
                        // Target type Bing.Maps.Map
                        var typeInfo = (XamlUserType)GetXamlTypeByName("Bing.Maps.Map");
                        member = new XamlMember(this, "CopyrightPosition", "Bing.Maps.MapForegroundPosition");
                        member.Getter = (o) => ((global::Bing.Maps.Map)o).CopyrightPosition;
                        member.Setter = (o, v) => ((global::Bing.Maps.Map)o).CopyrightPosition = (global::Bing.Maps.MapForegroundPosition)v;
                        break;
                    }

                case "Bing.Maps.Map.ScaleBarPosition":
                    {
                        // Target type Bing.Maps.Map
                        var typeInfo = (XamlUserType)GetXamlTypeByName("Bing.Maps.Map");
                        member = new XamlMember(this, "ScaleBarPosition", "Bing.Maps.MapForegroundPosition");
                        member.Getter = (o) => ((global::Bing.Maps.Map)o).ScaleBarPosition;
                        member.Setter = (o, v) => ((global::Bing.Maps.Map)o).ScaleBarPosition = (global::Bing.Maps.MapForegroundPosition)v;
                        break;
                    }

                case "Bing.Maps.Map.SuppressNetworkRequests":
                    {
                        // Target type Bing.Maps.Map
                        var typeInfo = (XamlUserType)GetXamlTypeByName("Bing.Maps.Map");
                        member = new XamlMember(this, "SuppressNetworkRequests", "Boolean");
                        member.Getter = (o) => ((global::Bing.Maps.Map)o).SuppressNetworkRequests;
                        member.Setter = (o, v) => ((global::Bing.Maps.Map)o).SuppressNetworkRequests = (bool)v;
                        break;
                    }

                case "Bing.Maps.Map.TileLayers":
                    {
                        // Target type Bing.Maps.Map
                        var typeInfo = (XamlUserType)GetXamlTypeByName("Bing.Maps.Map");
                        member = new XamlMember(this, "TileLayers", "Bing.Maps.MapTileLayerCollection");
                        member.Getter = (o) => ((global::Bing.Maps.Map)o).TileLayers;
                        member.SetIsReadOnly();
                        break;
                    }

                case "Bing.Maps.MapTileLayer.Bounds":
                    {
                        // Target type Bing.Maps.MapTileLayer
                        var typeInfo = (XamlUserType)GetXamlTypeByName("Bing.Maps.MapTileLayer");
                        member = new XamlMember(this, "Bounds", "Bing.Maps.LocationRectCollection");
                        member.Getter = (o) => ((global::Bing.Maps.MapTileLayer)o).Bounds;
                        member.Setter = (o, v) => ((global::Bing.Maps.MapTileLayer)o).Bounds = (global::Bing.Maps.LocationRectCollection)v;
                        break;
                    }

                case "Bing.Maps.LocationRect.West":
                    {
                        // Target type Bing.Maps.LocationRect
                        var typeInfo = (XamlUserType)GetXamlTypeByName("Bing.Maps.LocationRect");
                        member = new XamlMember(this, "West", "Double");
                        member.Getter = (o) => ((global::Bing.Maps.LocationRect)o).West;
                        member.SetIsReadOnly();
                        break;
                    }

                case "Bing.Maps.LocationRect.Southeast":
                    {
                        // Target type Bing.Maps.LocationRect
                        var typeInfo = (XamlUserType)GetXamlTypeByName("Bing.Maps.LocationRect");
                        member = new XamlMember(this, "Southeast", "Bing.Maps.Location");
                        member.Getter = (o) => ((global::Bing.Maps.LocationRect)o).Southeast;
                        member.SetIsReadOnly();
                        break;
                    }

                case "Bing.Maps.LocationRect.South":
                    {
                        // Target type Bing.Maps.LocationRect
                        var typeInfo = (XamlUserType)GetXamlTypeByName("Bing.Maps.LocationRect");
                        member = new XamlMember(this, "South", "Double");
                        member.Getter = (o) => ((global::Bing.Maps.LocationRect)o).South;
                        member.SetIsReadOnly();
                        break;
                    }

                case "Bing.Maps.LocationRect.Northwest":
                    {
                        // Target type Bing.Maps.LocationRect
                        var typeInfo = (XamlUserType)GetXamlTypeByName("Bing.Maps.LocationRect");
                        member = new XamlMember(this, "Northwest", "Bing.Maps.Location");
                        member.Getter = (o) => ((global::Bing.Maps.LocationRect)o).Northwest;
                        member.SetIsReadOnly();
                        break;
                    }

                case "Bing.Maps.LocationRect.North":
                    {
                        // Target type Bing.Maps.LocationRect
                        var typeInfo = (XamlUserType)GetXamlTypeByName("Bing.Maps.LocationRect");
                        member = new XamlMember(this, "North", "Double");
                        member.Getter = (o) => ((global::Bing.Maps.LocationRect)o).North;
                        member.SetIsReadOnly();
                        break;
                    }

                case "Bing.Maps.LocationRect.East":
                    {
                        // Target type Bing.Maps.LocationRect
                        var typeInfo = (XamlUserType)GetXamlTypeByName("Bing.Maps.LocationRect");
                        member = new XamlMember(this, "East", "Double");
                        member.Getter = (o) => ((global::Bing.Maps.LocationRect)o).East;
                        member.SetIsReadOnly();
                        break;
                    }

                case "Bing.Maps.LocationRect.Height":
                    {
                        // Target type Bing.Maps.LocationRect
                        var typeInfo = (XamlUserType)GetXamlTypeByName("Bing.Maps.LocationRect");
                        member = new XamlMember(this, "Height", "Double");
                        member.Getter = (o) => ((global::Bing.Maps.LocationRect)o).Height;
                        member.Setter = (o, v) => ((global::Bing.Maps.LocationRect)o).Height = (double)v;
                        break;
                    }

                case "Bing.Maps.LocationRect.Width":
                    {
                        // Target type Bing.Maps.LocationRect
                        var typeInfo = (XamlUserType)GetXamlTypeByName("Bing.Maps.LocationRect");
                        member = new XamlMember(this, "Width", "Double");
                        member.Getter = (o) => ((global::Bing.Maps.LocationRect)o).Width;
                        member.Setter = (o, v) => ((global::Bing.Maps.LocationRect)o).Width = (double)v;
                        break;
                    }

                case "Bing.Maps.LocationRect.Center":
                    {
                        // Target type Bing.Maps.LocationRect
                        var typeInfo = (XamlUserType)GetXamlTypeByName("Bing.Maps.LocationRect");
                        member = new XamlMember(this, "Center", "Bing.Maps.Location");
                        member.Getter = (o) => ((global::Bing.Maps.LocationRect)o).Center;
                        member.Setter = (o, v) => ((global::Bing.Maps.LocationRect)o).Center = (global::Bing.Maps.Location)v;
                        break;
                    }

                case "Bing.Maps.MapTileLayer.FillMissingTiles":
                    {
                        // Target type Bing.Maps.MapTileLayer
                        var typeInfo = (XamlUserType)GetXamlTypeByName("Bing.Maps.MapTileLayer");
                        member = new XamlMember(this, "FillMissingTiles", "Boolean");
                        member.Getter = (o) => ((global::Bing.Maps.MapTileLayer)o).FillMissingTiles;
                        member.Setter = (o, v) => ((global::Bing.Maps.MapTileLayer)o).FillMissingTiles = (bool)v;
                        break;
                    }

                case "Bing.Maps.MapTileLayer.MaxZoomLevel":
                    {
                        // Target type Bing.Maps.MapTileLayer
                        var typeInfo = (XamlUserType)GetXamlTypeByName("Bing.Maps.MapTileLayer");
                        member = new XamlMember(this, "MaxZoomLevel", "Double");
                        member.Getter = (o) => ((global::Bing.Maps.MapTileLayer)o).MaxZoomLevel;
                        member.Setter = (o, v) => ((global::Bing.Maps.MapTileLayer)o).MaxZoomLevel = (double)v;
                        break;
                    }

                case "Bing.Maps.MapTileLayer.MinZoomLevel":
                    {
                        // Target type Bing.Maps.MapTileLayer
                        var typeInfo = (XamlUserType)GetXamlTypeByName("Bing.Maps.MapTileLayer");
                        member = new XamlMember(this, "MinZoomLevel", "Double");
                        member.Getter = (o) => ((global::Bing.Maps.MapTileLayer)o).MinZoomLevel;
                        member.Setter = (o, v) => ((global::Bing.Maps.MapTileLayer)o).MinZoomLevel = (double)v;
                        break;
                    }

                case "Bing.Maps.MapTileLayer.Visible":
                    {
                        // Target type Bing.Maps.MapTileLayer
                        var typeInfo = (XamlUserType)GetXamlTypeByName("Bing.Maps.MapTileLayer");
                        member = new XamlMember(this, "Visible", "Boolean");
                        member.Getter = (o) => ((global::Bing.Maps.MapTileLayer)o).Visible;
                        member.Setter = (o, v) => ((global::Bing.Maps.MapTileLayer)o).Visible = (bool)v;
                        break;
                    }

                case "Bing.Maps.MapTileLayer.ZIndex":
                    {
                        // Target type Bing.Maps.MapTileLayer
                        var typeInfo = (XamlUserType)GetXamlTypeByName("Bing.Maps.MapTileLayer");
                        member = new XamlMember(this, "ZIndex", "Int32");
                        member.Getter = (o) => ((global::Bing.Maps.MapTileLayer)o).ZIndex;
                        member.Setter = (o, v) => ((global::Bing.Maps.MapTileLayer)o).ZIndex = (int)v;
                        break;
                    }

                case "Bing.Maps.MapTileLayer.TileSource":
                    {
                        // Target type Bing.Maps.MapTileLayer
                        var typeInfo = (XamlUserType)GetXamlTypeByName("Bing.Maps.MapTileLayer");
                        member = new XamlMember(this, "TileSource", "String");
                        member.Getter = (o) => ((global::Bing.Maps.MapTileLayer)o).TileSource;
                        member.Setter = (o, v) => ((global::Bing.Maps.MapTileLayer)o).TileSource = (string)v;
                        break;
                    }

                case "Bing.Maps.MapTileLayer.Opacity":
                    {
                        // Target type Bing.Maps.MapTileLayer
                        var typeInfo = (XamlUserType)GetXamlTypeByName("Bing.Maps.MapTileLayer");
                        member = new XamlMember(this, "Opacity", "Double");
                        member.Getter = (o) => ((global::Bing.Maps.MapTileLayer)o).Opacity;
                        member.Setter = (o, v) => ((global::Bing.Maps.MapTileLayer)o).Opacity = (double)v;
                        break;
                    }

                case "Bing.Maps.Map.ShapeLayers":
                    {
                        // Target type Bing.Maps.Map
                        var typeInfo = (XamlUserType)GetXamlTypeByName("Bing.Maps.Map");
                        member = new XamlMember(this, "ShapeLayers", "Bing.Maps.MapShapeLayerCollection");
                        member.Getter = (o) => ((global::Bing.Maps.Map)o).ShapeLayers;
                        member.SetIsReadOnly();
                        break;
                    }

                case "Bing.Maps.MapShapeLayer.Visible":
                    {
                        // Target type Bing.Maps.MapShapeLayer
                        var typeInfo = (XamlUserType)GetXamlTypeByName("Bing.Maps.MapShapeLayer");
                        member = new XamlMember(this, "Visible", "Boolean");
                        member.Getter = (o) => ((global::Bing.Maps.MapShapeLayer)o).Visible;
                        member.Setter = (o, v) => ((global::Bing.Maps.MapShapeLayer)o).Visible = (bool)v;
                        break;
                    }

                case "Bing.Maps.MapShapeLayer.ZIndex":
                    {
                        // Target type Bing.Maps.MapShapeLayer
                        var typeInfo = (XamlUserType)GetXamlTypeByName("Bing.Maps.MapShapeLayer");
                        member = new XamlMember(this, "ZIndex", "Int32");
                        member.Getter = (o) => ((global::Bing.Maps.MapShapeLayer)o).ZIndex;
                        member.Setter = (o, v) => ((global::Bing.Maps.MapShapeLayer)o).ZIndex = (int)v;
                        break;
                    }

                case "Bing.Maps.MapShapeLayer.Shapes":
                    {
                        // Target type Bing.Maps.MapShapeLayer
                        var typeInfo = (XamlUserType)GetXamlTypeByName("Bing.Maps.MapShapeLayer");
                        member = new XamlMember(this, "Shapes", "Bing.Maps.MapShapeCollection");
                        member.Getter = (o) => ((global::Bing.Maps.MapShapeLayer)o).Shapes;
                        member.Setter = (o, v) => ((global::Bing.Maps.MapShapeLayer)o).Shapes = (global::Bing.Maps.MapShapeCollection)v;
                        break;
                    }

                case "Bing.Maps.MapShape.Visible":
                    {
                        // Target type Bing.Maps.MapShape
                        var typeInfo = (XamlUserType)GetXamlTypeByName("Bing.Maps.MapShape");
                        member = new XamlMember(this, "Visible", "Boolean");
                        member.Getter = (o) => ((global::Bing.Maps.MapShape)o).Visible;
                        member.Setter = (o, v) => ((global::Bing.Maps.MapShape)o).Visible = (bool)v;
                        break;
                    }

                case "Bing.Maps.Map.RotationEnabled":
                    {
                        // Target type Bing.Maps.Map
                        var typeInfo = (XamlUserType)GetXamlTypeByName("Bing.Maps.Map");
                        member = new XamlMember(this, "RotationEnabled", "Boolean");
                        member.Getter = (o) => ((global::Bing.Maps.Map)o).RotationEnabled;
                        member.SetIsReadOnly();
                        break;
                    }

                case "Bing.Maps.Map.TrafficIncidentPushpinOptions":
                    {
                        // Target type Bing.Maps.Map
                        var typeInfo = (XamlUserType)GetXamlTypeByName("Bing.Maps.Map");
                        member = new XamlMember(this, "TrafficIncidentPushpinOptions", "Bing.Maps.Traffic.TrafficIncidentPushpinOptions");
                        member.Getter = (o) => ((global::Bing.Maps.Map)o).TrafficIncidentPushpinOptions;
                        member.Setter = (o, v) => ((global::Bing.Maps.Map)o).TrafficIncidentPushpinOptions = (global::Bing.Maps.Traffic.TrafficIncidentPushpinOptions)v;
                        break;
                    }

                case "Bing.Maps.Map.DirectionsUIEventManager":
                    {
                        // Target type Bing.Maps.Map
                        var typeInfo = (XamlUserType)GetXamlTypeByName("Bing.Maps.Map");
                        member = new XamlMember(this, "DirectionsUIEventManager", "Bing.Maps.Directions.DirectionsUIEventManager");
                        member.Getter = (o) => ((global::Bing.Maps.Map)o).DirectionsUIEventManager;
                        member.Setter = (o, v) => ((global::Bing.Maps.Map)o).DirectionsUIEventManager = (global::Bing.Maps.Directions.DirectionsUIEventManager)v;
                        break;
                    }

                case "Bing.Maps.Map.DirectionsRenderOptions":
                    {
                        // Target type Bing.Maps.Map
                        var typeInfo = (XamlUserType)GetXamlTypeByName("Bing.Maps.Map");
                        member = new XamlMember(this, "DirectionsRenderOptions", "Bing.Maps.Directions.DirectionsRenderOptions");
                        member.Getter = (o) => ((global::Bing.Maps.Map)o).DirectionsRenderOptions;
                        member.Setter = (o, v) => ((global::Bing.Maps.Map)o).DirectionsRenderOptions = (global::Bing.Maps.Directions.DirectionsRenderOptions)v;
                        break;
                    }

                case "Bing.Maps.Map.IsTransitDirectionsEnable":
                    {
                        // Target type Bing.Maps.Map
                        var typeInfo = (XamlUserType)GetXamlTypeByName("Bing.Maps.Map");
                        member = new XamlMember(this, "IsTransitDirectionsEnable", "Boolean");
                        member.Getter = (o) => ((global::Bing.Maps.Map)o).IsTransitDirectionsEnable;
                        member.SetIsReadOnly();
                        break;
                    }

                case "Bing.Maps.Map.MaxZoomLevel":
                    {
                        // Target type Bing.Maps.Map
                        var typeInfo = (XamlUserType)GetXamlTypeByName("Bing.Maps.Map");
                        member = new XamlMember(this, "MaxZoomLevel", "Double");
                        member.Getter = (o) => ((global::Bing.Maps.Map)o).MaxZoomLevel;
                        member.SetIsReadOnly();
                        break;
                    }

                case "Bing.Maps.Map.MinZoomLevel":
                    {
                        // Target type Bing.Maps.Map
                        var typeInfo = (XamlUserType)GetXamlTypeByName("Bing.Maps.Map");
                        member = new XamlMember(this, "MinZoomLevel", "Double");
                        member.Getter = (o) => ((global::Bing.Maps.Map)o).MinZoomLevel;
                        member.SetIsReadOnly();
                        break;
                    }

                case "Bing.Maps.Map.Culture":
                    {
                        // Target type Bing.Maps.Map
                        var typeInfo = (XamlUserType)GetXamlTypeByName("Bing.Maps.Map");
                        member = new XamlMember(this, "Culture", "String");
                        member.Getter = (o) => ((global::Bing.Maps.Map)o).Culture;
                        member.Setter = (o, v) => ((global::Bing.Maps.Map)o).Culture = (string)v;
                        break;
                    }

                case "Bing.Maps.Map.HomeRegion":
                    {
                        // Target type Bing.Maps.Map
                        var typeInfo = (XamlUserType)GetXamlTypeByName("Bing.Maps.Map");
                        member = new XamlMember(this, "HomeRegion", "String");
                        member.Getter = (o) => ((global::Bing.Maps.Map)o).HomeRegion;
                        member.Setter = (o, v) => ((global::Bing.Maps.Map)o).HomeRegion = (string)v;
                        break;
                    }

                case "Bing.Maps.Map.TargetBounds":
                    {
                        // Target type Bing.Maps.Map
                        var typeInfo = (XamlUserType)GetXamlTypeByName("Bing.Maps.Map");
                        member = new XamlMember(this, "TargetBounds", "Bing.Maps.LocationRect");
                        member.Getter = (o) => ((global::Bing.Maps.Map)o).TargetBounds;
                        member.SetIsReadOnly();
                        break;
                    }

                case "Bing.Maps.Map.Bounds":
                    {
                        // Target type Bing.Maps.Map
                        var typeInfo = (XamlUserType)GetXamlTypeByName("Bing.Maps.Map");
                        member = new XamlMember(this, "Bounds", "Bing.Maps.LocationRect");
                        member.Getter = (o) => ((global::Bing.Maps.Map)o).Bounds;
                        member.SetIsReadOnly();
                        break;
                    }

                case "Bing.Maps.Map.ShowBreadcrumb":
                    {
                        // Target type Bing.Maps.Map
                        var typeInfo = (XamlUserType)GetXamlTypeByName("Bing.Maps.Map");
                        member = new XamlMember(this, "ShowBreadcrumb", "Boolean");
                        member.Getter = (o) => ((global::Bing.Maps.Map)o).ShowBreadcrumb;
                        member.Setter = (o, v) => ((global::Bing.Maps.Map)o).ShowBreadcrumb = (bool)v;
                        break;
                    }

                case "Bing.Maps.Map.ShowBuildings":
                    {
                        // Target type Bing.Maps.Map
                        var typeInfo = (XamlUserType)GetXamlTypeByName("Bing.Maps.Map");
                        member = new XamlMember(this, "ShowBuildings", "Boolean");
                        member.Getter = (o) => ((global::Bing.Maps.Map)o).ShowBuildings;
                        member.Setter = (o, v) => ((global::Bing.Maps.Map)o).ShowBuildings = (bool)v;
                        break;
                    }

                case "Bing.Maps.Map.PreloadArea":
                    {
                        // Target type Bing.Maps.Map
                        var typeInfo = (XamlUserType)GetXamlTypeByName("Bing.Maps.Map");
                        member = new XamlMember(this, "PreloadArea", "Bing.Maps.PreloadArea");
                        member.Getter = (o) => ((global::Bing.Maps.Map)o).PreloadArea;
                        member.Setter = (o, v) => ((global::Bing.Maps.Map)o).PreloadArea = (global::Bing.Maps.PreloadArea)v;
                        break;
                    }

                case "Bing.Maps.Map.ViewRestriction":
                    {
                        // Target type Bing.Maps.Map
                        var typeInfo = (XamlUserType)GetXamlTypeByName("Bing.Maps.Map");
                        member = new XamlMember(this, "ViewRestriction", "Bing.Maps.MapViewRestriction");
                        member.Getter = (o) => ((global::Bing.Maps.Map)o).ViewRestriction;
                        member.Setter = (o, v) => ((global::Bing.Maps.Map)o).ViewRestriction = (global::Bing.Maps.MapViewRestriction)v;
                        break;
                    }

                case "Bing.Maps.Map.TargetHeading":
                    {
                        // Target type Bing.Maps.Map
                        var typeInfo = (XamlUserType)GetXamlTypeByName("Bing.Maps.Map");
                        member = new XamlMember(this, "TargetHeading", "Double");
                        member.Getter = (o) => ((global::Bing.Maps.Map)o).TargetHeading;
                        member.SetIsReadOnly();
                        break;
                    }

                case "Bing.Maps.Map.TargetZoomLevel":
                    {
                        // Target type Bing.Maps.Map
                        var typeInfo = (XamlUserType)GetXamlTypeByName("Bing.Maps.Map");
                        member = new XamlMember(this, "TargetZoomLevel", "Double");
                        member.Getter = (o) => ((global::Bing.Maps.Map)o).TargetZoomLevel;
                        member.SetIsReadOnly();
                        break;
                    }

                case "Bing.Maps.Map.TargetCenter":
                    {
                        // Target type Bing.Maps.Map
                        var typeInfo = (XamlUserType)GetXamlTypeByName("Bing.Maps.Map");
                        member = new XamlMember(this, "TargetCenter", "Bing.Maps.Location");
                        member.Getter = (o) => ((global::Bing.Maps.Map)o).TargetCenter;
                        member.SetIsReadOnly();
                        break;
                    }

                case "Bing.Maps.Map.Heading":
                    {
                        // Target type Bing.Maps.Map
                        var typeInfo = (XamlUserType)GetXamlTypeByName("Bing.Maps.Map");
                        member = new XamlMember(this, "Heading", "Double");
                        member.Getter = (o) => ((global::Bing.Maps.Map)o).Heading;
                        member.Setter = (o, v) => ((global::Bing.Maps.Map)o).Heading = (double)v;
                        break;
                    }

                case "Bing.Maps.Map.ZoomLevel":
                    {
                        // Target type Bing.Maps.Map
                        var typeInfo = (XamlUserType)GetXamlTypeByName("Bing.Maps.Map");
                        member = new XamlMember(this, "ZoomLevel", "Double");
                        member.Getter = (o) => ((global::Bing.Maps.Map)o).ZoomLevel;
                        member.Setter = (o, v) => ((global::Bing.Maps.Map)o).ZoomLevel = (double)v;
                        break;
                    }

                case "Bing.Maps.Map.Center":
                    {
                        // Target type Bing.Maps.Map
                        var typeInfo = (XamlUserType)GetXamlTypeByName("Bing.Maps.Map");
                        member = new XamlMember(this, "Center", "Bing.Maps.Location");
                        member.Getter = (o) => ((global::Bing.Maps.Map)o).Center;
                        member.Setter = (o, v) => ((global::Bing.Maps.Map)o).Center = (global::Bing.Maps.Location)v;
                        break;
                    }

                case "Bing.Maps.Map.MetersPerPixel":
                    {
                        // Target type Bing.Maps.Map
                        var typeInfo = (XamlUserType)GetXamlTypeByName("Bing.Maps.Map");
                        member = new XamlMember(this, "MetersPerPixel", "Double");
                        member.Getter = (o) => ((global::Bing.Maps.Map)o).MetersPerPixel;
                        member.SetIsReadOnly();
                        break;
                    }

                case "Eldelia.Minimap.MyActualMM":
                    {
                        // Target type Eldelia.Minimap
                        var typeInfo = (XamlUserType)GetXamlTypeByName("Eldelia.Minimap");
                        member = new XamlMember(this, "MyActualMM", "Bing.Maps.Map");
                        member.Getter = (o) => ((global::Eldelia.Minimap)o).MyActualMM;
                        member.SetIsReadOnly();
                        break;
                    }

                case "Eldelia.Suggestion.Title":
                    {
                        // Target type Eldelia.Suggestion
                        var typeInfo = (XamlUserType)GetXamlTypeByName("Eldelia.Suggestion");
                        member = new XamlMember(this, "Title", "String");
                        member.Getter = (o) => ((global::Eldelia.Suggestion)o).Title;
                        member.SetIsReadOnly();
                        break;
                    }

                case "Eldelia.Suggestion.MySug":
                    {
                        // Target type Eldelia.Suggestion
                        var typeInfo = (XamlUserType)GetXamlTypeByName("Eldelia.Suggestion");
                        member = new XamlMember(this, "MySug", "String");
                        member.Getter = (o) => ((global::Eldelia.Suggestion)o).MySug;
                        member.SetIsReadOnly();
                        break;
                    }

                case "Eldelia.Sample.LabelText":
                    {
                        // Target type Eldelia.Sample
                        var typeInfo = (XamlUserType)GetXamlTypeByName("Eldelia.Sample");
                        member = new XamlMember(this, "LabelText", "String");
                        member.Setter = (o, v) => ((global::Eldelia.Sample)o).LabelText = (string)v;
                        break;
                    }

                case "Eldelia.Sample.MakeNormalFontWeight":
                    {
                        // Target type Eldelia.Sample
                        var typeInfo = (XamlUserType)GetXamlTypeByName("Eldelia.Sample");
                        member = new XamlMember(this, "MakeNormalFontWeight", "String");
                        member.Setter = (o, v) => ((global::Eldelia.Sample)o).MakeNormalFontWeight = (string)v;
                        break;
                    }

                case "Eldelia.GalleryStrip.CurrentHeight":
                    {
                        // Target type Eldelia.GalleryStrip
                        var typeInfo = (XamlUserType)GetXamlTypeByName("Eldelia.GalleryStrip");
                        member = new XamlMember(this, "CurrentHeight", "Double");
                        member.Getter = (o) => ((global::Eldelia.GalleryStrip)o).CurrentHeight;
                        member.SetIsReadOnly();
                        break;
                    }

                case "Eldelia.Settings.Label":
                    {
                        // Target type Eldelia.Settings
                        var typeInfo = (XamlUserType)GetXamlTypeByName("Eldelia.Settings");
                        member = new XamlMember(this, "Label", "Windows.UI.Xaml.Controls.StackPanel");
                        member.Getter = (o) => ((global::Eldelia.Settings)o).Label;
                        member.SetIsReadOnly();
                        break;
                    }

                case "Eldelia.SearchStrip.QueryText":
                    {
                        // Target type Eldelia.SearchStrip
                        var typeInfo = (XamlUserType)GetXamlTypeByName("Eldelia.SearchStrip");
                        member = new XamlMember(this, "QueryText", "String");
                        member.Getter = (o) => ((global::Eldelia.SearchStrip)o).QueryText;
                        member.Setter = (o, v) => ((global::Eldelia.SearchStrip)o).QueryText = (string)v;
                        break;
                    }

                case "Eldelia.SearchStrip.btnShowFavoritesIsEnabled":
                    {
                        // Target type Eldelia.SearchStrip
                        var typeInfo = (XamlUserType)GetXamlTypeByName("Eldelia.SearchStrip");
                        member = new XamlMember(this, "btnShowFavoritesIsEnabled", "Boolean");
                        member.Getter = (o) => ((global::Eldelia.SearchStrip)o).btnShowFavoritesIsEnabled;
                        member.Setter = (o, v) => ((global::Eldelia.SearchStrip)o).btnShowFavoritesIsEnabled = (bool)v;
                        break;
                    }

                case "Eldelia.SearchStrip.btnBackIsEnabled":
                    {
                        // Target type Eldelia.SearchStrip
                        var typeInfo = (XamlUserType)GetXamlTypeByName("Eldelia.SearchStrip");
                        member = new XamlMember(this, "btnBackIsEnabled", "Boolean");
                        member.Getter = (o) => ((global::Eldelia.SearchStrip)o).btnBackIsEnabled;
                        member.Setter = (o, v) => ((global::Eldelia.SearchStrip)o).btnBackIsEnabled = (bool)v;
                        break;
                    }

                case "Eldelia.MainPage.MYMAP":
                    {
                        // Target type Eldelia.MainPage
                        var typeInfo = (XamlUserType)GetXamlTypeByName("Eldelia.MainPage");
                        member = new XamlMember(this, "MYMAP", "Bing.Maps.Map");
                        member.Getter = (o) => ((global::Eldelia.MainPage)o).MYMAP;
                        member.SetIsReadOnly();
                        break;
                    }

                case "Eldelia.MainPage.MyMap":
                    {
                        // Target type Eldelia.MainPage
                        var typeInfo = (XamlUserType)GetXamlTypeByName("Eldelia.MainPage");
                        member = new XamlMember(this, "MyMap", "Bing.Maps.Map");
                        member.Getter = (o) => ((global::Eldelia.MainPage)o).MyMap;
                        member.SetIsReadOnly();
                        break;
                    }

                case "Eldelia.MainPage.MyScrollViewer":
                    {
                        // Target type Eldelia.MainPage
                        var typeInfo = (XamlUserType)GetXamlTypeByName("Eldelia.MainPage");
                        member = new XamlMember(this, "MyScrollViewer", "Windows.UI.Xaml.Controls.ScrollViewer");
                        member.Getter = (o) => ((global::Eldelia.MainPage)o).MyScrollViewer;
                        member.SetIsReadOnly();
                        break;
                    }

                case "Eldelia.MainPage.MySearchStrip":
                    {
                        // Target type Eldelia.MainPage
                        var typeInfo = (XamlUserType)GetXamlTypeByName("Eldelia.MainPage");
                        member = new XamlMember(this, "MySearchStrip", "Eldelia.SearchStrip");
                        member.Getter = (o) => ((global::Eldelia.MainPage)o).MySearchStrip;
                        member.SetIsReadOnly();
                        break;
                    }

                case "Eldelia.MainPage.MySettingsStrip":
                    {
                        // Target type Eldelia.MainPage
                        var typeInfo = (XamlUserType)GetXamlTypeByName("Eldelia.MainPage");
                        member = new XamlMember(this, "MySettingsStrip", "Eldelia.Settings");
                        member.Getter = (o) => ((global::Eldelia.MainPage)o).MySettingsStrip;
                        member.SetIsReadOnly();
                        break;
                    }

                case "Eldelia.MainPage.MySuperGrid":
                    {
                        // Target type Eldelia.MainPage
                        var typeInfo = (XamlUserType)GetXamlTypeByName("Eldelia.MainPage");
                        member = new XamlMember(this, "MySuperGrid", "Windows.UI.Xaml.Controls.Grid");
                        member.Getter = (o) => ((global::Eldelia.MainPage)o).MySuperGrid;
                        member.SetIsReadOnly();
                        break;
                    }

                case "Eldelia.MainPage.MyTaskPane":
                    {
                        // Target type Eldelia.MainPage
                        var typeInfo = (XamlUserType)GetXamlTypeByName("Eldelia.MainPage");
                        member = new XamlMember(this, "MyTaskPane", "Windows.UI.Xaml.Controls.StackPanel");
                        member.Getter = (o) => ((global::Eldelia.MainPage)o).MyTaskPane;
                        member.SetIsReadOnly();
                        break;
                    }

                case "Bing.Maps.Directions.DirectionsRenderOptions.WalkingPolylineOptions":
                    {
                        // Target type Bing.Maps.Directions.DirectionsRenderOptions
                        var typeInfo = (XamlUserType)GetXamlTypeByName("Bing.Maps.Directions.DirectionsRenderOptions");
                        member = new XamlMember(this, "WalkingPolylineOptions", "Bing.Maps.Directions.DirectionsPolylineRenderOptions");
                        member.Getter = (o) => ((global::Bing.Maps.Directions.DirectionsRenderOptions)o).WalkingPolylineOptions;
                        member.Setter = (o, v) => ((global::Bing.Maps.Directions.DirectionsRenderOptions)o).WalkingPolylineOptions = (global::Bing.Maps.Directions.DirectionsPolylineRenderOptions)v;
                        break;
                    }

                case "Bing.Maps.Directions.DirectionsRenderOptions.TransitPolylineOptions":
                    {
                        // Target type Bing.Maps.Directions.DirectionsRenderOptions
                        var typeInfo = (XamlUserType)GetXamlTypeByName("Bing.Maps.Directions.DirectionsRenderOptions");
                        member = new XamlMember(this, "TransitPolylineOptions", "Bing.Maps.Directions.DirectionsPolylineRenderOptions");
                        member.Getter = (o) => ((global::Bing.Maps.Directions.DirectionsRenderOptions)o).TransitPolylineOptions;
                        member.Setter = (o, v) => ((global::Bing.Maps.Directions.DirectionsRenderOptions)o).TransitPolylineOptions = (global::Bing.Maps.Directions.DirectionsPolylineRenderOptions)v;
                        break;
                    }

                case "Bing.Maps.Directions.DirectionsRenderOptions.DrivingPolylineOptions":
                    {
                        // Target type Bing.Maps.Directions.DirectionsRenderOptions
                        var typeInfo = (XamlUserType)GetXamlTypeByName("Bing.Maps.Directions.DirectionsRenderOptions");
                        member = new XamlMember(this, "DrivingPolylineOptions", "Bing.Maps.Directions.DirectionsPolylineRenderOptions");
                        member.Getter = (o) => ((global::Bing.Maps.Directions.DirectionsRenderOptions)o).DrivingPolylineOptions;
                        member.Setter = (o, v) => ((global::Bing.Maps.Directions.DirectionsRenderOptions)o).DrivingPolylineOptions = (global::Bing.Maps.Directions.DirectionsPolylineRenderOptions)v;
                        break;
                    }

                case "Bing.Maps.Directions.DirectionsRenderOptions.ActiveRoutePolylineOptions":
                    {
                        // Target type Bing.Maps.Directions.DirectionsRenderOptions
                        var typeInfo = (XamlUserType)GetXamlTypeByName("Bing.Maps.Directions.DirectionsRenderOptions");
                        member = new XamlMember(this, "ActiveRoutePolylineOptions", "Bing.Maps.Directions.DirectionsPolylineRenderOptions");
                        member.Getter = (o) => ((global::Bing.Maps.Directions.DirectionsRenderOptions)o).ActiveRoutePolylineOptions;
                        member.Setter = (o, v) => ((global::Bing.Maps.Directions.DirectionsRenderOptions)o).ActiveRoutePolylineOptions = (global::Bing.Maps.Directions.DirectionsPolylineRenderOptions)v;
                        break;
                    }

                case "Bing.Maps.Directions.DirectionsRenderOptions.StepPushpinOptions":
                    {
                        // Target type Bing.Maps.Directions.DirectionsRenderOptions
                        var typeInfo = (XamlUserType)GetXamlTypeByName("Bing.Maps.Directions.DirectionsRenderOptions");
                        member = new XamlMember(this, "StepPushpinOptions", "Bing.Maps.Directions.DirectionsPushpinRenderOptions");
                        member.Getter = (o) => ((global::Bing.Maps.Directions.DirectionsRenderOptions)o).StepPushpinOptions;
                        member.Setter = (o, v) => ((global::Bing.Maps.Directions.DirectionsRenderOptions)o).StepPushpinOptions = (global::Bing.Maps.Directions.DirectionsPushpinRenderOptions)v;
                        break;
                    }

                case "Bing.Maps.Directions.DirectionsRenderOptions.DisambiguationPushpinOptions":
                    {
                        // Target type Bing.Maps.Directions.DirectionsRenderOptions
                        var typeInfo = (XamlUserType)GetXamlTypeByName("Bing.Maps.Directions.DirectionsRenderOptions");
                        member = new XamlMember(this, "DisambiguationPushpinOptions", "Bing.Maps.Directions.DirectionsPushpinRenderOptions");
                        member.Getter = (o) => ((global::Bing.Maps.Directions.DirectionsRenderOptions)o).DisambiguationPushpinOptions;
                        member.Setter = (o, v) => ((global::Bing.Maps.Directions.DirectionsRenderOptions)o).DisambiguationPushpinOptions = (global::Bing.Maps.Directions.DirectionsPushpinRenderOptions)v;
                        break;
                    }

                case "Bing.Maps.Directions.DirectionsRenderOptions.EndWaypointColorBrush":
                    {
                        // Target type Bing.Maps.Directions.DirectionsRenderOptions
                        var typeInfo = (XamlUserType)GetXamlTypeByName("Bing.Maps.Directions.DirectionsRenderOptions");
                        member = new XamlMember(this, "EndWaypointColorBrush", "Windows.UI.Xaml.Media.Brush");
                        member.Getter = (o) => ((global::Bing.Maps.Directions.DirectionsRenderOptions)o).EndWaypointColorBrush;
                        member.Setter = (o, v) => ((global::Bing.Maps.Directions.DirectionsRenderOptions)o).EndWaypointColorBrush = (global::Windows.UI.Xaml.Media.Brush)v;
                        break;
                    }

                case "Bing.Maps.Directions.DirectionsRenderOptions.MiddleWaypointColorBrush":
                    {
                        // Target type Bing.Maps.Directions.DirectionsRenderOptions
                        var typeInfo = (XamlUserType)GetXamlTypeByName("Bing.Maps.Directions.DirectionsRenderOptions");
                        member = new XamlMember(this, "MiddleWaypointColorBrush", "Windows.UI.Xaml.Media.Brush");
                        member.Getter = (o) => ((global::Bing.Maps.Directions.DirectionsRenderOptions)o).MiddleWaypointColorBrush;
                        member.Setter = (o, v) => ((global::Bing.Maps.Directions.DirectionsRenderOptions)o).MiddleWaypointColorBrush = (global::Windows.UI.Xaml.Media.Brush)v;
                        break;
                    }

                case "Bing.Maps.Directions.DirectionsRenderOptions.StartWaypointColorBrush":
                    {
                        // Target type Bing.Maps.Directions.DirectionsRenderOptions
                        var typeInfo = (XamlUserType)GetXamlTypeByName("Bing.Maps.Directions.DirectionsRenderOptions");
                        member = new XamlMember(this, "StartWaypointColorBrush", "Windows.UI.Xaml.Media.Brush");
                        member.Getter = (o) => ((global::Bing.Maps.Directions.DirectionsRenderOptions)o).StartWaypointColorBrush;
                        member.Setter = (o, v) => ((global::Bing.Maps.Directions.DirectionsRenderOptions)o).StartWaypointColorBrush = (global::Windows.UI.Xaml.Media.Brush)v;
                        break;
                    }

                case "Bing.Maps.Directions.DirectionsRenderOptions.WaypointPushpinOptions":
                    {
                        // Target type Bing.Maps.Directions.DirectionsRenderOptions
                        var typeInfo = (XamlUserType)GetXamlTypeByName("Bing.Maps.Directions.DirectionsRenderOptions");
                        member = new XamlMember(this, "WaypointPushpinOptions", "Bing.Maps.Directions.DirectionsPushpinRenderOptions");
                        member.Getter = (o) => ((global::Bing.Maps.Directions.DirectionsRenderOptions)o).WaypointPushpinOptions;
                        member.Setter = (o, v) => ((global::Bing.Maps.Directions.DirectionsRenderOptions)o).WaypointPushpinOptions = (global::Bing.Maps.Directions.DirectionsPushpinRenderOptions)v;
                        break;
                    }

                case "Bing.Maps.Directions.DirectionsRenderOptions.DisplayStepWarnings":
                    {
                        // Target type Bing.Maps.Directions.DirectionsRenderOptions
                        var typeInfo = (XamlUserType)GetXamlTypeByName("Bing.Maps.Directions.DirectionsRenderOptions");
                        member = new XamlMember(this, "DisplayStepWarnings", "Boolean");
                        member.Getter = (o) => ((global::Bing.Maps.Directions.DirectionsRenderOptions)o).DisplayStepWarnings;
                        member.Setter = (o, v) => ((global::Bing.Maps.Directions.DirectionsRenderOptions)o).DisplayStepWarnings = (bool)v;
                        break;
                    }

                case "Bing.Maps.Directions.DirectionsRenderOptions.DisplayItineraryItemHints":
                    {
                        // Target type Bing.Maps.Directions.DirectionsRenderOptions
                        var typeInfo = (XamlUserType)GetXamlTypeByName("Bing.Maps.Directions.DirectionsRenderOptions");
                        member = new XamlMember(this, "DisplayItineraryItemHints", "Boolean");
                        member.Getter = (o) => ((global::Bing.Maps.Directions.DirectionsRenderOptions)o).DisplayItineraryItemHints;
                        member.Setter = (o, v) => ((global::Bing.Maps.Directions.DirectionsRenderOptions)o).DisplayItineraryItemHints = (bool)v;
                        break;
                    }

                case "Bing.Maps.Directions.DirectionsRenderOptions.DisplayTransitIcons":
                    {
                        // Target type Bing.Maps.Directions.DirectionsRenderOptions
                        var typeInfo = (XamlUserType)GetXamlTypeByName("Bing.Maps.Directions.DirectionsRenderOptions");
                        member = new XamlMember(this, "DisplayTransitIcons", "Boolean");
                        member.Getter = (o) => ((global::Bing.Maps.Directions.DirectionsRenderOptions)o).DisplayTransitIcons;
                        member.Setter = (o, v) => ((global::Bing.Maps.Directions.DirectionsRenderOptions)o).DisplayTransitIcons = (bool)v;
                        break;
                    }

                case "Bing.Maps.Directions.DirectionsRenderOptions.DisplayManeuverIcons":
                    {
                        // Target type Bing.Maps.Directions.DirectionsRenderOptions
                        var typeInfo = (XamlUserType)GetXamlTypeByName("Bing.Maps.Directions.DirectionsRenderOptions");
                        member = new XamlMember(this, "DisplayManeuverIcons", "Boolean");
                        member.Getter = (o) => ((global::Bing.Maps.Directions.DirectionsRenderOptions)o).DisplayManeuverIcons;
                        member.Setter = (o, v) => ((global::Bing.Maps.Directions.DirectionsRenderOptions)o).DisplayManeuverIcons = (bool)v;
                        break;
                    }

                case "Bing.Maps.Directions.DirectionsRenderOptions.DisplayDisclaimer":
                    {
                        // Target type Bing.Maps.Directions.DirectionsRenderOptions
                        var typeInfo = (XamlUserType)GetXamlTypeByName("Bing.Maps.Directions.DirectionsRenderOptions");
                        member = new XamlMember(this, "DisplayDisclaimer", "Boolean");
                        member.Getter = (o) => ((global::Bing.Maps.Directions.DirectionsRenderOptions)o).DisplayDisclaimer;
                        member.Setter = (o, v) => ((global::Bing.Maps.Directions.DirectionsRenderOptions)o).DisplayDisclaimer = (bool)v;
                        break;
                    }

                case "Bing.Maps.Directions.DirectionsRenderOptions.AutoUpdateMapView":
                    {
                        // Target type Bing.Maps.Directions.DirectionsRenderOptions
                        var typeInfo = (XamlUserType)GetXamlTypeByName("Bing.Maps.Directions.DirectionsRenderOptions");
                        member = new XamlMember(this, "AutoUpdateMapView", "Boolean");
                        member.Getter = (o) => ((global::Bing.Maps.Directions.DirectionsRenderOptions)o).AutoUpdateMapView;
                        member.Setter = (o, v) => ((global::Bing.Maps.Directions.DirectionsRenderOptions)o).AutoUpdateMapView = (bool)v;
                        break;
                    }

                case "Bing.Maps.Directions.DirectionsRenderOptions.AutoDisplayDisambiguation":
                    {
                        // Target type Bing.Maps.Directions.DirectionsRenderOptions
                        var typeInfo = (XamlUserType)GetXamlTypeByName("Bing.Maps.Directions.DirectionsRenderOptions");
                        member = new XamlMember(this, "AutoDisplayDisambiguation", "Boolean");
                        member.Getter = (o) => ((global::Bing.Maps.Directions.DirectionsRenderOptions)o).AutoDisplayDisambiguation;
                        member.Setter = (o, v) => ((global::Bing.Maps.Directions.DirectionsRenderOptions)o).AutoDisplayDisambiguation = (bool)v;
                        break;
                    }

                case "Bing.Maps.Directions.DirectionsRenderOptions.AutoSetActiveRoute":
                    {
                        // Target type Bing.Maps.Directions.DirectionsRenderOptions
                        var typeInfo = (XamlUserType)GetXamlTypeByName("Bing.Maps.Directions.DirectionsRenderOptions");
                        member = new XamlMember(this, "AutoSetActiveRoute", "Boolean");
                        member.Getter = (o) => ((global::Bing.Maps.Directions.DirectionsRenderOptions)o).AutoSetActiveRoute;
                        member.Setter = (o, v) => ((global::Bing.Maps.Directions.DirectionsRenderOptions)o).AutoSetActiveRoute = (bool)v;
                        break;
                    }

                case "Bing.Maps.Directions.DirectionsRenderOptions.UseDefaultPushpins":
                    {
                        // Target type Bing.Maps.Directions.DirectionsRenderOptions
                        var typeInfo = (XamlUserType)GetXamlTypeByName("Bing.Maps.Directions.DirectionsRenderOptions");
                        member = new XamlMember(this, "UseDefaultPushpins", "Boolean");
                        member.Getter = (o) => ((global::Bing.Maps.Directions.DirectionsRenderOptions)o).UseDefaultPushpins;
                        member.Setter = (o, v) => ((global::Bing.Maps.Directions.DirectionsRenderOptions)o).UseDefaultPushpins = (bool)v;
                        break;
                    }

                case "Bing.Maps.Traffic.TrafficIncidentPushpinOptions.WeatherPushpinTemplate":
                    {
                        // Target type Bing.Maps.Traffic.TrafficIncidentPushpinOptions
                        var typeInfo = (XamlUserType)GetXamlTypeByName("Bing.Maps.Traffic.TrafficIncidentPushpinOptions");
                        member = new XamlMember(this, "WeatherPushpinTemplate", "Windows.UI.Xaml.Controls.ControlTemplate");
                        member.Getter = (o) => ((global::Bing.Maps.Traffic.TrafficIncidentPushpinOptions)o).WeatherPushpinTemplate;
                        member.Setter = (o, v) => ((global::Bing.Maps.Traffic.TrafficIncidentPushpinOptions)o).WeatherPushpinTemplate = (global::Windows.UI.Xaml.Controls.ControlTemplate)v;
                        break;
                    }

                case "Bing.Maps.Traffic.TrafficIncidentPushpinOptions.AlertPushpinTemplate":
                    {
                        // Target type Bing.Maps.Traffic.TrafficIncidentPushpinOptions
                        var typeInfo = (XamlUserType)GetXamlTypeByName("Bing.Maps.Traffic.TrafficIncidentPushpinOptions");
                        member = new XamlMember(this, "AlertPushpinTemplate", "Windows.UI.Xaml.Controls.ControlTemplate");
                        member.Getter = (o) => ((global::Bing.Maps.Traffic.TrafficIncidentPushpinOptions)o).AlertPushpinTemplate;
                        member.Setter = (o, v) => ((global::Bing.Maps.Traffic.TrafficIncidentPushpinOptions)o).AlertPushpinTemplate = (global::Windows.UI.Xaml.Controls.ControlTemplate)v;
                        break;
                    }

                case "Bing.Maps.Traffic.TrafficIncidentPushpinOptions.ConstructionPushpinTemplate":
                    {
                        // Target type Bing.Maps.Traffic.TrafficIncidentPushpinOptions
                        var typeInfo = (XamlUserType)GetXamlTypeByName("Bing.Maps.Traffic.TrafficIncidentPushpinOptions");
                        member = new XamlMember(this, "ConstructionPushpinTemplate", "Windows.UI.Xaml.Controls.ControlTemplate");
                        member.Getter = (o) => ((global::Bing.Maps.Traffic.TrafficIncidentPushpinOptions)o).ConstructionPushpinTemplate;
                        member.Setter = (o, v) => ((global::Bing.Maps.Traffic.TrafficIncidentPushpinOptions)o).ConstructionPushpinTemplate = (global::Windows.UI.Xaml.Controls.ControlTemplate)v;
                        break;
                    }

                case "Bing.Maps.Traffic.TrafficIncidentPushpinOptions.RoadHazardPushpinTemplate":
                    {
                        // Target type Bing.Maps.Traffic.TrafficIncidentPushpinOptions
                        var typeInfo = (XamlUserType)GetXamlTypeByName("Bing.Maps.Traffic.TrafficIncidentPushpinOptions");
                        member = new XamlMember(this, "RoadHazardPushpinTemplate", "Windows.UI.Xaml.Controls.ControlTemplate");
                        member.Getter = (o) => ((global::Bing.Maps.Traffic.TrafficIncidentPushpinOptions)o).RoadHazardPushpinTemplate;
                        member.Setter = (o, v) => ((global::Bing.Maps.Traffic.TrafficIncidentPushpinOptions)o).RoadHazardPushpinTemplate = (global::Windows.UI.Xaml.Controls.ControlTemplate)v;
                        break;
                    }

                case "Bing.Maps.Traffic.TrafficIncidentPushpinOptions.PlannedEventPushpinTemplate":
                    {
                        // Target type Bing.Maps.Traffic.TrafficIncidentPushpinOptions
                        var typeInfo = (XamlUserType)GetXamlTypeByName("Bing.Maps.Traffic.TrafficIncidentPushpinOptions");
                        member = new XamlMember(this, "PlannedEventPushpinTemplate", "Windows.UI.Xaml.Controls.ControlTemplate");
                        member.Getter = (o) => ((global::Bing.Maps.Traffic.TrafficIncidentPushpinOptions)o).PlannedEventPushpinTemplate;
                        member.Setter = (o, v) => ((global::Bing.Maps.Traffic.TrafficIncidentPushpinOptions)o).PlannedEventPushpinTemplate = (global::Windows.UI.Xaml.Controls.ControlTemplate)v;
                        break;
                    }

                case "Bing.Maps.Traffic.TrafficIncidentPushpinOptions.OtherNewsPushpinTemplate":
                    {
                        // Target type Bing.Maps.Traffic.TrafficIncidentPushpinOptions
                        var typeInfo = (XamlUserType)GetXamlTypeByName("Bing.Maps.Traffic.TrafficIncidentPushpinOptions");
                        member = new XamlMember(this, "OtherNewsPushpinTemplate", "Windows.UI.Xaml.Controls.ControlTemplate");
                        member.Getter = (o) => ((global::Bing.Maps.Traffic.TrafficIncidentPushpinOptions)o).OtherNewsPushpinTemplate;
                        member.Setter = (o, v) => ((global::Bing.Maps.Traffic.TrafficIncidentPushpinOptions)o).OtherNewsPushpinTemplate = (global::Windows.UI.Xaml.Controls.ControlTemplate)v;
                        break;
                    }

                case "Bing.Maps.Traffic.TrafficIncidentPushpinOptions.MiscellaneousPushpinTemplate":
                    {
                        // Target type Bing.Maps.Traffic.TrafficIncidentPushpinOptions
                        var typeInfo = (XamlUserType)GetXamlTypeByName("Bing.Maps.Traffic.TrafficIncidentPushpinOptions");
                        member = new XamlMember(this, "MiscellaneousPushpinTemplate", "Windows.UI.Xaml.Controls.ControlTemplate");
                        member.Getter = (o) => ((global::Bing.Maps.Traffic.TrafficIncidentPushpinOptions)o).MiscellaneousPushpinTemplate;
                        member.Setter = (o, v) => ((global::Bing.Maps.Traffic.TrafficIncidentPushpinOptions)o).MiscellaneousPushpinTemplate = (global::Windows.UI.Xaml.Controls.ControlTemplate)v;
                        break;
                    }

                case "Bing.Maps.Traffic.TrafficIncidentPushpinOptions.MassTransitPushpinTemplate":
                    {
                        // Target type Bing.Maps.Traffic.TrafficIncidentPushpinOptions
                        var typeInfo = (XamlUserType)GetXamlTypeByName("Bing.Maps.Traffic.TrafficIncidentPushpinOptions");
                        member = new XamlMember(this, "MassTransitPushpinTemplate", "Windows.UI.Xaml.Controls.ControlTemplate");
                        member.Getter = (o) => ((global::Bing.Maps.Traffic.TrafficIncidentPushpinOptions)o).MassTransitPushpinTemplate;
                        member.Setter = (o, v) => ((global::Bing.Maps.Traffic.TrafficIncidentPushpinOptions)o).MassTransitPushpinTemplate = (global::Windows.UI.Xaml.Controls.ControlTemplate)v;
                        break;
                    }

                case "Bing.Maps.Traffic.TrafficIncidentPushpinOptions.DisabledVehiclePushpinTemplate":
                    {
                        // Target type Bing.Maps.Traffic.TrafficIncidentPushpinOptions
                        var typeInfo = (XamlUserType)GetXamlTypeByName("Bing.Maps.Traffic.TrafficIncidentPushpinOptions");
                        member = new XamlMember(this, "DisabledVehiclePushpinTemplate", "Windows.UI.Xaml.Controls.ControlTemplate");
                        member.Getter = (o) => ((global::Bing.Maps.Traffic.TrafficIncidentPushpinOptions)o).DisabledVehiclePushpinTemplate;
                        member.Setter = (o, v) => ((global::Bing.Maps.Traffic.TrafficIncidentPushpinOptions)o).DisabledVehiclePushpinTemplate = (global::Windows.UI.Xaml.Controls.ControlTemplate)v;
                        break;
                    }

                case "Bing.Maps.Traffic.TrafficIncidentPushpinOptions.CongestionPushpinTemplate":
                    {
                        // Target type Bing.Maps.Traffic.TrafficIncidentPushpinOptions
                        var typeInfo = (XamlUserType)GetXamlTypeByName("Bing.Maps.Traffic.TrafficIncidentPushpinOptions");
                        member = new XamlMember(this, "CongestionPushpinTemplate", "Windows.UI.Xaml.Controls.ControlTemplate");
                        member.Getter = (o) => ((global::Bing.Maps.Traffic.TrafficIncidentPushpinOptions)o).CongestionPushpinTemplate;
                        member.Setter = (o, v) => ((global::Bing.Maps.Traffic.TrafficIncidentPushpinOptions)o).CongestionPushpinTemplate = (global::Windows.UI.Xaml.Controls.ControlTemplate)v;
                        break;
                    }

                case "Bing.Maps.Traffic.TrafficIncidentPushpinOptions.AccidentPushpinTemplate":
                    {
                        // Target type Bing.Maps.Traffic.TrafficIncidentPushpinOptions
                        var typeInfo = (XamlUserType)GetXamlTypeByName("Bing.Maps.Traffic.TrafficIncidentPushpinOptions");
                        member = new XamlMember(this, "AccidentPushpinTemplate", "Windows.UI.Xaml.Controls.ControlTemplate");
                        member.Getter = (o) => ((global::Bing.Maps.Traffic.TrafficIncidentPushpinOptions)o).AccidentPushpinTemplate;
                        member.Setter = (o, v) => ((global::Bing.Maps.Traffic.TrafficIncidentPushpinOptions)o).AccidentPushpinTemplate = (global::Windows.UI.Xaml.Controls.ControlTemplate)v;
                        break;
                    }

                case "Bing.Maps.Pushpin.AssociateObject":
                    {
                        // Target type Bing.Maps.Pushpin
                        var typeInfo = (XamlUserType)GetXamlTypeByName("Bing.Maps.Pushpin");
                        member = new XamlMember(this, "AssociateObject", "Object");
                        member.Getter = (o) => ((global::Bing.Maps.Pushpin)o).AssociateObject;
                        member.SetIsReadOnly();
                        break;
                    }

                case "Bing.Maps.Pushpin.Selected":
                    {
                        // Target type Bing.Maps.Pushpin
                        var typeInfo = (XamlUserType)GetXamlTypeByName("Bing.Maps.Pushpin");
                        member = new XamlMember(this, "Selected", "Boolean");
                        member.Getter = (o) => ((global::Bing.Maps.Pushpin)o).Selected;
                        member.Setter = (o, v) => ((global::Bing.Maps.Pushpin)o).Selected = (bool)v;
                        break;
                    }

                case "Bing.Maps.Pushpin.Text":
                    {
                        // Target type Bing.Maps.Pushpin
                        var typeInfo = (XamlUserType)GetXamlTypeByName("Bing.Maps.Pushpin");
                        member = new XamlMember(this, "Text", "String");
                        member.Getter = (o) => ((global::Bing.Maps.Pushpin)o).Text;
                        member.Setter = (o, v) => ((global::Bing.Maps.Pushpin)o).Text = (string)v;
                        break;
                    }

                case "Bing.Maps.VenueMaps.VenueFloorDataSource.Items":
                    {
                        // Target type Bing.Maps.VenueMaps.VenueFloorDataSource
                        var typeInfo = (XamlUserType)GetXamlTypeByName("Bing.Maps.VenueMaps.VenueFloorDataSource");
                        member = new XamlMember(this, "Items", "Windows.Foundation.Collections.IObservableVector`1<Object>");
                        member.Getter = (o) => ((global::Bing.Maps.VenueMaps.VenueFloorDataSource)o).Items;
                        member.SetIsReadOnly();
                        break;
                    }

                case "Bing.Maps.VenueMaps.VenueFloorDataSource.Name":
                    {
                        // Target type Bing.Maps.VenueMaps.VenueFloorDataSource
                        var typeInfo = (XamlUserType)GetXamlTypeByName("Bing.Maps.VenueMaps.VenueFloorDataSource");
                        member = new XamlMember(this, "Name", "String");
                        member.Getter = (o) => ((global::Bing.Maps.VenueMaps.VenueFloorDataSource)o).Name;
                        member.Setter = (o, v) => ((global::Bing.Maps.VenueMaps.VenueFloorDataSource)o).Name = (string)v;
                        break;
                    }

                case "Bing.Maps.VenueMaps.VenueEntity.Highlighted":
                    {
                        // Target type Bing.Maps.VenueMaps.VenueEntity
                        var typeInfo = (XamlUserType)GetXamlTypeByName("Bing.Maps.VenueMaps.VenueEntity");
                        member = new XamlMember(this, "Highlighted", "Boolean");
                        member.Getter = (o) => ((global::Bing.Maps.VenueMaps.VenueEntity)o).Highlighted;
                        member.SetIsReadOnly();
                        break;
                    }

                case "Bing.Maps.VenueMaps.VenueEntity.LineWidth":
                    {
                        // Target type Bing.Maps.VenueMaps.VenueEntity
                        var typeInfo = (XamlUserType)GetXamlTypeByName("Bing.Maps.VenueMaps.VenueEntity");
                        member = new XamlMember(this, "LineWidth", "Double");
                        member.Getter = (o) => ((global::Bing.Maps.VenueMaps.VenueEntity)o).LineWidth;
                        member.Setter = (o, v) => ((global::Bing.Maps.VenueMaps.VenueEntity)o).LineWidth = (double)v;
                        break;
                    }

                case "Bing.Maps.VenueMaps.VenueEntity.HighlightColor":
                    {
                        // Target type Bing.Maps.VenueMaps.VenueEntity
                        var typeInfo = (XamlUserType)GetXamlTypeByName("Bing.Maps.VenueMaps.VenueEntity");
                        member = new XamlMember(this, "HighlightColor", "Windows.UI.Color");
                        member.Getter = (o) => ((global::Bing.Maps.VenueMaps.VenueEntity)o).HighlightColor;
                        member.Setter = (o, v) => ((global::Bing.Maps.VenueMaps.VenueEntity)o).HighlightColor = (global::Windows.UI.Color)v;
                        break;
                    }

                case "Bing.Maps.VenueMaps.VenueEntity.FillColor":
                    {
                        // Target type Bing.Maps.VenueMaps.VenueEntity
                        var typeInfo = (XamlUserType)GetXamlTypeByName("Bing.Maps.VenueMaps.VenueEntity");
                        member = new XamlMember(this, "FillColor", "Windows.UI.Color");
                        member.Getter = (o) => ((global::Bing.Maps.VenueMaps.VenueEntity)o).FillColor;
                        member.Setter = (o, v) => ((global::Bing.Maps.VenueMaps.VenueEntity)o).FillColor = (global::Windows.UI.Color)v;
                        break;
                    }

                case "Bing.Maps.VenueMaps.VenueEntity.LineColor":
                    {
                        // Target type Bing.Maps.VenueMaps.VenueEntity
                        var typeInfo = (XamlUserType)GetXamlTypeByName("Bing.Maps.VenueMaps.VenueEntity");
                        member = new XamlMember(this, "LineColor", "Windows.UI.Color");
                        member.Getter = (o) => ((global::Bing.Maps.VenueMaps.VenueEntity)o).LineColor;
                        member.Setter = (o, v) => ((global::Bing.Maps.VenueMaps.VenueEntity)o).LineColor = (global::Windows.UI.Color)v;
                        break;
                    }

                case "Bing.Maps.VenueMaps.VenueEntity.Type":
                    {
                        // Target type Bing.Maps.VenueMaps.VenueEntity
                        var typeInfo = (XamlUserType)GetXamlTypeByName("Bing.Maps.VenueMaps.VenueEntity");
                        member = new XamlMember(this, "Type", "Bing.Maps.VenueMaps.VenueEntityType");
                        member.Getter = (o) => ((global::Bing.Maps.VenueMaps.VenueEntity)o).Type;
                        member.SetIsReadOnly();
                        break;
                    }

                case "Bing.Maps.VenueMaps.VenueEntity.PhoneNumber":
                    {
                        // Target type Bing.Maps.VenueMaps.VenueEntity
                        var typeInfo = (XamlUserType)GetXamlTypeByName("Bing.Maps.VenueMaps.VenueEntity");
                        member = new XamlMember(this, "PhoneNumber", "String");
                        member.Getter = (o) => ((global::Bing.Maps.VenueMaps.VenueEntity)o).PhoneNumber;
                        member.SetIsReadOnly();
                        break;
                    }

                case "Bing.Maps.VenueMaps.VenueEntity.Name":
                    {
                        // Target type Bing.Maps.VenueMaps.VenueEntity
                        var typeInfo = (XamlUserType)GetXamlTypeByName("Bing.Maps.VenueMaps.VenueEntity");
                        member = new XamlMember(this, "Name", "String");
                        member.Getter = (o) => ((global::Bing.Maps.VenueMaps.VenueEntity)o).Name;
                        member.SetIsReadOnly();
                        break;
                    }

                case "Bing.Maps.VenueMaps.VenueEntity.Outline":
                    {
                        // Target type Bing.Maps.VenueMaps.VenueEntity
                        var typeInfo = (XamlUserType)GetXamlTypeByName("Bing.Maps.VenueMaps.VenueEntity");
                        member = new XamlMember(this, "Outline", "Bing.Maps.LocationCollection");
                        member.Getter = (o) => ((global::Bing.Maps.VenueMaps.VenueEntity)o).Outline;
                        member.SetIsReadOnly();
                        break;
                    }

                case "Bing.Maps.Location.Longitude":
                    {
                        // Target type Bing.Maps.Location
                        var typeInfo = (XamlUserType)GetXamlTypeByName("Bing.Maps.Location");
                        member = new XamlMember(this, "Longitude", "Double");
                        member.Getter = (o) => ((global::Bing.Maps.Location)o).Longitude;
                        member.Setter = (o, v) => ((global::Bing.Maps.Location)o).Longitude = (double)v;
                        break;
                    }

                case "Bing.Maps.Location.Latitude":
                    {
                        // Target type Bing.Maps.Location
                        var typeInfo = (XamlUserType)GetXamlTypeByName("Bing.Maps.Location");
                        member = new XamlMember(this, "Latitude", "Double");
                        member.Getter = (o) => ((global::Bing.Maps.Location)o).Latitude;
                        member.Setter = (o, v) => ((global::Bing.Maps.Location)o).Latitude = (double)v;
                        break;
                    }

                case "Bing.Maps.VenueMaps.VenueEntity.Id":
                    {
                        // Target type Bing.Maps.VenueMaps.VenueEntity
                        var typeInfo = (XamlUserType)GetXamlTypeByName("Bing.Maps.VenueMaps.VenueEntity");
                        member = new XamlMember(this, "Id", "Int32");
                        member.Getter = (o) => ((global::Bing.Maps.VenueMaps.VenueEntity)o).Id;
                        member.SetIsReadOnly();
                        break;
                    }

                case "Bing.Maps.VenueMaps.VenueEntity.FloorName":
                    {
                        // Target type Bing.Maps.VenueMaps.VenueEntity
                        var typeInfo = (XamlUserType)GetXamlTypeByName("Bing.Maps.VenueMaps.VenueEntity");
                        member = new XamlMember(this, "FloorName", "String");
                        member.Getter = (o) => ((global::Bing.Maps.VenueMaps.VenueEntity)o).FloorName;
                        member.SetIsReadOnly();
                        break;
                    }

                case "Bing.Maps.VenueMaps.VenueEntity.Floor":
                    {
                        // Target type Bing.Maps.VenueMaps.VenueEntity
                        var typeInfo = (XamlUserType)GetXamlTypeByName("Bing.Maps.VenueMaps.VenueEntity");
                        member = new XamlMember(this, "Floor", "Bing.Maps.VenueMaps.Floor");
                        member.Getter = (o) => ((global::Bing.Maps.VenueMaps.VenueEntity)o).Floor;
                        member.SetIsReadOnly();
                        break;
                    }

                case "Bing.Maps.VenueMaps.VenueEntity.Location":
                    {
                        // Target type Bing.Maps.VenueMaps.VenueEntity
                        var typeInfo = (XamlUserType)GetXamlTypeByName("Bing.Maps.VenueMaps.VenueEntity");
                        member = new XamlMember(this, "Location", "Bing.Maps.Location");
                        member.Getter = (o) => ((global::Bing.Maps.VenueMaps.VenueEntity)o).Location;
                        member.SetIsReadOnly();
                        break;
                    }

                case "Bing.Maps.VenueMaps.VenueEntity.Description":
                    {
                        // Target type Bing.Maps.VenueMaps.VenueEntity
                        var typeInfo = (XamlUserType)GetXamlTypeByName("Bing.Maps.VenueMaps.VenueEntity");
                        member = new XamlMember(this, "Description", "String");
                        member.Getter = (o) => ((global::Bing.Maps.VenueMaps.VenueEntity)o).Description;
                        member.SetIsReadOnly();
                        break;
                    }

                case "Bing.Maps.VenueMaps.VenueEntity.CategoryName":
                    {
                        // Target type Bing.Maps.VenueMaps.VenueEntity
                        var typeInfo = (XamlUserType)GetXamlTypeByName("Bing.Maps.VenueMaps.VenueEntity");
                        member = new XamlMember(this, "CategoryName", "String");
                        member.Getter = (o) => ((global::Bing.Maps.VenueMaps.VenueEntity)o).CategoryName;
                        member.SetIsReadOnly();
                        break;
                    }

                case "Bing.Maps.VenueMaps.VenueEntity.CategoryId":
                    {
                        // Target type Bing.Maps.VenueMaps.VenueEntity
                        var typeInfo = (XamlUserType)GetXamlTypeByName("Bing.Maps.VenueMaps.VenueEntity");
                        member = new XamlMember(this, "CategoryId", "String");
                        member.Getter = (o) => ((global::Bing.Maps.VenueMaps.VenueEntity)o).CategoryId;
                        member.SetIsReadOnly();
                        break;
                    }

                case "Bing.Maps.VenueMaps.VenueEntity.BusinessId":
                    {
                        // Target type Bing.Maps.VenueMaps.VenueEntity
                        var typeInfo = (XamlUserType)GetXamlTypeByName("Bing.Maps.VenueMaps.VenueEntity");
                        member = new XamlMember(this, "BusinessId", "String");
                        member.Getter = (o) => ((global::Bing.Maps.VenueMaps.VenueEntity)o).BusinessId;
                        member.SetIsReadOnly();
                        break;
                    }

                case "Bing.Maps.VenueMaps.VenueEntity.Address":
                    {
                        // Target type Bing.Maps.VenueMaps.VenueEntity
                        var typeInfo = (XamlUserType)GetXamlTypeByName("Bing.Maps.VenueMaps.VenueEntity");
                        member = new XamlMember(this, "Address", "Bing.Maps.VenueMaps.VenueAddress");
                        member.Getter = (o) => ((global::Bing.Maps.VenueMaps.VenueEntity)o).Address;
                        member.SetIsReadOnly();
                        break;
                    }

                case "Bing.Maps.Directions.DirectionsPushpinRenderOptions.Visible":
                    {
                        // Target type Bing.Maps.Directions.DirectionsPushpinRenderOptions
                        var typeInfo = (XamlUserType)GetXamlTypeByName("Bing.Maps.Directions.DirectionsPushpinRenderOptions");
                        member = new XamlMember(this, "Visible", "Boolean");
                        member.Getter = (o) => ((global::Bing.Maps.Directions.DirectionsPushpinRenderOptions)o).Visible;
                        member.Setter = (o, v) => ((global::Bing.Maps.Directions.DirectionsPushpinRenderOptions)o).Visible = (bool)v;
                        break;
                    }

                case "Bing.Maps.Directions.DirectionsPushpinRenderOptions.Offset":
                    {
                        // Target type Bing.Maps.Directions.DirectionsPushpinRenderOptions
                        var typeInfo = (XamlUserType)GetXamlTypeByName("Bing.Maps.Directions.DirectionsPushpinRenderOptions");
                        member = new XamlMember(this, "Offset", "Bing.Maps.PushpinOffset");
                        member.Getter = (o) => ((global::Bing.Maps.Directions.DirectionsPushpinRenderOptions)o).Offset;
                        member.Setter = (o, v) => ((global::Bing.Maps.Directions.DirectionsPushpinRenderOptions)o).Offset = (global::Bing.Maps.PushpinOffset)v;
                        break;
                    }

                case "Bing.Maps.Directions.DirectionsPushpinRenderOptions.PushpinTemplate":
                    {
                        // Target type Bing.Maps.Directions.DirectionsPushpinRenderOptions
                        var typeInfo = (XamlUserType)GetXamlTypeByName("Bing.Maps.Directions.DirectionsPushpinRenderOptions");
                        member = new XamlMember(this, "PushpinTemplate", "Windows.UI.Xaml.Controls.ControlTemplate");
                        member.Getter = (o) => ((global::Bing.Maps.Directions.DirectionsPushpinRenderOptions)o).PushpinTemplate;
                        member.Setter = (o, v) => ((global::Bing.Maps.Directions.DirectionsPushpinRenderOptions)o).PushpinTemplate = (global::Windows.UI.Xaml.Controls.ControlTemplate)v;
                        break;
                    }

                case "Bing.Maps.Directions.DirectionsPolylineRenderOptions.Visible":
                    {
                        // Target type Bing.Maps.Directions.DirectionsPolylineRenderOptions
                        var typeInfo = (XamlUserType)GetXamlTypeByName("Bing.Maps.Directions.DirectionsPolylineRenderOptions");
                        member = new XamlMember(this, "Visible", "Boolean");
                        member.Getter = (o) => ((global::Bing.Maps.Directions.DirectionsPolylineRenderOptions)o).Visible;
                        member.Setter = (o, v) => ((global::Bing.Maps.Directions.DirectionsPolylineRenderOptions)o).Visible = (bool)v;
                        break;
                    }

                case "Bing.Maps.Directions.DirectionsPolylineRenderOptions.LineWidth":
                    {
                        // Target type Bing.Maps.Directions.DirectionsPolylineRenderOptions
                        var typeInfo = (XamlUserType)GetXamlTypeByName("Bing.Maps.Directions.DirectionsPolylineRenderOptions");
                        member = new XamlMember(this, "LineWidth", "Double");
                        member.Getter = (o) => ((global::Bing.Maps.Directions.DirectionsPolylineRenderOptions)o).LineWidth;
                        member.Setter = (o, v) => ((global::Bing.Maps.Directions.DirectionsPolylineRenderOptions)o).LineWidth = (double)v;
                        break;
                    }

                case "Bing.Maps.Directions.DirectionsPolylineRenderOptions.LineColor":
                    {
                        // Target type Bing.Maps.Directions.DirectionsPolylineRenderOptions
                        var typeInfo = (XamlUserType)GetXamlTypeByName("Bing.Maps.Directions.DirectionsPolylineRenderOptions");
                        member = new XamlMember(this, "LineColor", "Windows.UI.Color");
                        member.Getter = (o) => ((global::Bing.Maps.Directions.DirectionsPolylineRenderOptions)o).LineColor;
                        member.Setter = (o, v) => ((global::Bing.Maps.Directions.DirectionsPolylineRenderOptions)o).LineColor = (global::Windows.UI.Color)v;
                        break;
                    }

                case "Bing.Maps.Directions.ItineraryItemDataSource.Warnings":
                    {
                        // Target type Bing.Maps.Directions.ItineraryItemDataSource
                        var typeInfo = (XamlUserType)GetXamlTypeByName("Bing.Maps.Directions.ItineraryItemDataSource");
                        member = new XamlMember(this, "Warnings", "Windows.Foundation.Collections.IObservableVector`1<Object>");
                        member.Getter = (o) => ((global::Bing.Maps.Directions.ItineraryItemDataSource)o).Warnings;
                        member.SetIsReadOnly();
                        break;
                    }

                case "Bing.Maps.Directions.ItineraryItemDataSource.IconColor":
                    {
                        // Target type Bing.Maps.Directions.ItineraryItemDataSource
                        var typeInfo = (XamlUserType)GetXamlTypeByName("Bing.Maps.Directions.ItineraryItemDataSource");
                        member = new XamlMember(this, "IconColor", "Windows.UI.Xaml.Media.Brush");
                        member.Getter = (o) => ((global::Bing.Maps.Directions.ItineraryItemDataSource)o).IconColor;
                        member.Setter = (o, v) => ((global::Bing.Maps.Directions.ItineraryItemDataSource)o).IconColor = (global::Windows.UI.Xaml.Media.Brush)v;
                        break;
                    }

                case "Bing.Maps.Directions.ItineraryItemDataSource.AutomationName":
                    {
                        // Target type Bing.Maps.Directions.ItineraryItemDataSource
                        var typeInfo = (XamlUserType)GetXamlTypeByName("Bing.Maps.Directions.ItineraryItemDataSource");
                        member = new XamlMember(this, "AutomationName", "String");
                        member.Getter = (o) => ((global::Bing.Maps.Directions.ItineraryItemDataSource)o).AutomationName;
                        member.Setter = (o, v) => ((global::Bing.Maps.Directions.ItineraryItemDataSource)o).AutomationName = (string)v;
                        break;
                    }

                case "Bing.Maps.Directions.ItineraryItemDataSource.Hint":
                    {
                        // Target type Bing.Maps.Directions.ItineraryItemDataSource
                        var typeInfo = (XamlUserType)GetXamlTypeByName("Bing.Maps.Directions.ItineraryItemDataSource");
                        member = new XamlMember(this, "Hint", "String");
                        member.Getter = (o) => ((global::Bing.Maps.Directions.ItineraryItemDataSource)o).Hint;
                        member.Setter = (o, v) => ((global::Bing.Maps.Directions.ItineraryItemDataSource)o).Hint = (string)v;
                        break;
                    }

                case "Bing.Maps.Directions.ItineraryItemDataSource.Icon":
                    {
                        // Target type Bing.Maps.Directions.ItineraryItemDataSource
                        var typeInfo = (XamlUserType)GetXamlTypeByName("Bing.Maps.Directions.ItineraryItemDataSource");
                        member = new XamlMember(this, "Icon", "String");
                        member.Getter = (o) => ((global::Bing.Maps.Directions.ItineraryItemDataSource)o).Icon;
                        member.Setter = (o, v) => ((global::Bing.Maps.Directions.ItineraryItemDataSource)o).Icon = (string)v;
                        break;
                    }

                case "Bing.Maps.Directions.ItineraryItemDataSource.Index":
                    {
                        // Target type Bing.Maps.Directions.ItineraryItemDataSource
                        var typeInfo = (XamlUserType)GetXamlTypeByName("Bing.Maps.Directions.ItineraryItemDataSource");
                        member = new XamlMember(this, "Index", "UInt32");
                        member.Getter = (o) => ((global::Bing.Maps.Directions.ItineraryItemDataSource)o).Index;
                        member.Setter = (o, v) => ((global::Bing.Maps.Directions.ItineraryItemDataSource)o).Index = (uint)v;
                        break;
                    }

                case "Bing.Maps.Directions.ItineraryItemDataSource.RouteLegIndex":
                    {
                        // Target type Bing.Maps.Directions.ItineraryItemDataSource
                        var typeInfo = (XamlUserType)GetXamlTypeByName("Bing.Maps.Directions.ItineraryItemDataSource");
                        member = new XamlMember(this, "RouteLegIndex", "UInt32");
                        member.Getter = (o) => ((global::Bing.Maps.Directions.ItineraryItemDataSource)o).RouteLegIndex;
                        member.Setter = (o, v) => ((global::Bing.Maps.Directions.ItineraryItemDataSource)o).RouteLegIndex = (uint)v;
                        break;
                    }

                case "Bing.Maps.Directions.ItineraryItemDataSource.TransitStop":
                    {
                        // Target type Bing.Maps.Directions.ItineraryItemDataSource
                        var typeInfo = (XamlUserType)GetXamlTypeByName("Bing.Maps.Directions.ItineraryItemDataSource");
                        member = new XamlMember(this, "TransitStop", "String");
                        member.Getter = (o) => ((global::Bing.Maps.Directions.ItineraryItemDataSource)o).TransitStop;
                        member.Setter = (o, v) => ((global::Bing.Maps.Directions.ItineraryItemDataSource)o).TransitStop = (string)v;
                        break;
                    }

                case "Bing.Maps.Directions.ItineraryItemDataSource.TransitDepartureTime":
                    {
                        // Target type Bing.Maps.Directions.ItineraryItemDataSource
                        var typeInfo = (XamlUserType)GetXamlTypeByName("Bing.Maps.Directions.ItineraryItemDataSource");
                        member = new XamlMember(this, "TransitDepartureTime", "String");
                        member.Getter = (o) => ((global::Bing.Maps.Directions.ItineraryItemDataSource)o).TransitDepartureTime;
                        member.Setter = (o, v) => ((global::Bing.Maps.Directions.ItineraryItemDataSource)o).TransitDepartureTime = (string)v;
                        break;
                    }

                case "Bing.Maps.Directions.ItineraryItemDataSource.TransitArrivalTime":
                    {
                        // Target type Bing.Maps.Directions.ItineraryItemDataSource
                        var typeInfo = (XamlUserType)GetXamlTypeByName("Bing.Maps.Directions.ItineraryItemDataSource");
                        member = new XamlMember(this, "TransitArrivalTime", "String");
                        member.Getter = (o) => ((global::Bing.Maps.Directions.ItineraryItemDataSource)o).TransitArrivalTime;
                        member.Setter = (o, v) => ((global::Bing.Maps.Directions.ItineraryItemDataSource)o).TransitArrivalTime = (string)v;
                        break;
                    }

                case "Bing.Maps.Directions.ItineraryItemDataSource.TransitArrivalInstructionHeader":
                    {
                        // Target type Bing.Maps.Directions.ItineraryItemDataSource
                        var typeInfo = (XamlUserType)GetXamlTypeByName("Bing.Maps.Directions.ItineraryItemDataSource");
                        member = new XamlMember(this, "TransitArrivalInstructionHeader", "String");
                        member.Getter = (o) => ((global::Bing.Maps.Directions.ItineraryItemDataSource)o).TransitArrivalInstructionHeader;
                        member.Setter = (o, v) => ((global::Bing.Maps.Directions.ItineraryItemDataSource)o).TransitArrivalInstructionHeader = (string)v;
                        break;
                    }

                case "Bing.Maps.Directions.ItineraryItemDataSource.TransitArrivalInstruction":
                    {
                        // Target type Bing.Maps.Directions.ItineraryItemDataSource
                        var typeInfo = (XamlUserType)GetXamlTypeByName("Bing.Maps.Directions.ItineraryItemDataSource");
                        member = new XamlMember(this, "TransitArrivalInstruction", "String");
                        member.Getter = (o) => ((global::Bing.Maps.Directions.ItineraryItemDataSource)o).TransitArrivalInstruction;
                        member.Setter = (o, v) => ((global::Bing.Maps.Directions.ItineraryItemDataSource)o).TransitArrivalInstruction = (string)v;
                        break;
                    }

                case "Bing.Maps.Directions.ItineraryItemDataSource.TransitInstructionHeader":
                    {
                        // Target type Bing.Maps.Directions.ItineraryItemDataSource
                        var typeInfo = (XamlUserType)GetXamlTypeByName("Bing.Maps.Directions.ItineraryItemDataSource");
                        member = new XamlMember(this, "TransitInstructionHeader", "String");
                        member.Getter = (o) => ((global::Bing.Maps.Directions.ItineraryItemDataSource)o).TransitInstructionHeader;
                        member.Setter = (o, v) => ((global::Bing.Maps.Directions.ItineraryItemDataSource)o).TransitInstructionHeader = (string)v;
                        break;
                    }

                case "Bing.Maps.Directions.ItineraryItemDataSource.DisplayIndex":
                    {
                        // Target type Bing.Maps.Directions.ItineraryItemDataSource
                        var typeInfo = (XamlUserType)GetXamlTypeByName("Bing.Maps.Directions.ItineraryItemDataSource");
                        member = new XamlMember(this, "DisplayIndex", "String");
                        member.Getter = (o) => ((global::Bing.Maps.Directions.ItineraryItemDataSource)o).DisplayIndex;
                        member.Setter = (o, v) => ((global::Bing.Maps.Directions.ItineraryItemDataSource)o).DisplayIndex = (string)v;
                        break;
                    }

                case "Bing.Maps.Directions.ItineraryItemDataSource.Instruction":
                    {
                        // Target type Bing.Maps.Directions.ItineraryItemDataSource
                        var typeInfo = (XamlUserType)GetXamlTypeByName("Bing.Maps.Directions.ItineraryItemDataSource");
                        member = new XamlMember(this, "Instruction", "String");
                        member.Getter = (o) => ((global::Bing.Maps.Directions.ItineraryItemDataSource)o).Instruction;
                        member.Setter = (o, v) => ((global::Bing.Maps.Directions.ItineraryItemDataSource)o).Instruction = (string)v;
                        break;
                    }

                case "Bing.Maps.Directions.ItineraryItemDataSource.Distance":
                    {
                        // Target type Bing.Maps.Directions.ItineraryItemDataSource
                        var typeInfo = (XamlUserType)GetXamlTypeByName("Bing.Maps.Directions.ItineraryItemDataSource");
                        member = new XamlMember(this, "Distance", "String");
                        member.Getter = (o) => ((global::Bing.Maps.Directions.ItineraryItemDataSource)o).Distance;
                        member.Setter = (o, v) => ((global::Bing.Maps.Directions.ItineraryItemDataSource)o).Distance = (string)v;
                        break;
                    }

                case "Bing.Maps.Directions.RouteLegDataSource.Items":
                    {
                        // Target type Bing.Maps.Directions.RouteLegDataSource
                        var typeInfo = (XamlUserType)GetXamlTypeByName("Bing.Maps.Directions.RouteLegDataSource");
                        member = new XamlMember(this, "Items", "Windows.Foundation.Collections.IObservableVector`1<Object>");
                        member.Getter = (o) => ((global::Bing.Maps.Directions.RouteLegDataSource)o).Items;
                        member.SetIsReadOnly();
                        break;
                    }

                case "Bing.Maps.Directions.RouteLegDataSource.AutomationName":
                    {
                        // Target type Bing.Maps.Directions.RouteLegDataSource
                        var typeInfo = (XamlUserType)GetXamlTypeByName("Bing.Maps.Directions.RouteLegDataSource");
                        member = new XamlMember(this, "AutomationName", "String");
                        member.Getter = (o) => ((global::Bing.Maps.Directions.RouteLegDataSource)o).AutomationName;
                        member.Setter = (o, v) => ((global::Bing.Maps.Directions.RouteLegDataSource)o).AutomationName = (string)v;
                        break;
                    }

                case "Bing.Maps.Directions.RouteLegDataSource.Header":
                    {
                        // Target type Bing.Maps.Directions.RouteLegDataSource
                        var typeInfo = (XamlUserType)GetXamlTypeByName("Bing.Maps.Directions.RouteLegDataSource");
                        member = new XamlMember(this, "Header", "String");
                        member.Getter = (o) => ((global::Bing.Maps.Directions.RouteLegDataSource)o).Header;
                        member.Setter = (o, v) => ((global::Bing.Maps.Directions.RouteLegDataSource)o).Header = (string)v;
                        break;
                    }

                case "Bing.Maps.Directions.TransitRouteDataSource.AutomationName":
                    {
                        // Target type Bing.Maps.Directions.TransitRouteDataSource
                        var typeInfo = (XamlUserType)GetXamlTypeByName("Bing.Maps.Directions.TransitRouteDataSource");
                        member = new XamlMember(this, "AutomationName", "String");
                        member.Getter = (o) => ((global::Bing.Maps.Directions.TransitRouteDataSource)o).AutomationName;
                        member.Setter = (o, v) => ((global::Bing.Maps.Directions.TransitRouteDataSource)o).AutomationName = (string)v;
                        break;
                    }

                case "Bing.Maps.Directions.TransitRouteDataSource.Icon":
                    {
                        // Target type Bing.Maps.Directions.TransitRouteDataSource
                        var typeInfo = (XamlUserType)GetXamlTypeByName("Bing.Maps.Directions.TransitRouteDataSource");
                        member = new XamlMember(this, "Icon", "String");
                        member.Getter = (o) => ((global::Bing.Maps.Directions.TransitRouteDataSource)o).Icon;
                        member.Setter = (o, v) => ((global::Bing.Maps.Directions.TransitRouteDataSource)o).Icon = (string)v;
                        break;
                    }

                case "Bing.Maps.Directions.TransitRouteDataSource.Summary":
                    {
                        // Target type Bing.Maps.Directions.TransitRouteDataSource
                        var typeInfo = (XamlUserType)GetXamlTypeByName("Bing.Maps.Directions.TransitRouteDataSource");
                        member = new XamlMember(this, "Summary", "String");
                        member.Getter = (o) => ((global::Bing.Maps.Directions.TransitRouteDataSource)o).Summary;
                        member.Setter = (o, v) => ((global::Bing.Maps.Directions.TransitRouteDataSource)o).Summary = (string)v;
                        break;
                    }

                case "Bing.Maps.Directions.RouteLegDataTemplateSelector.RouteLegHeaderItemTemplate":
                    {
                        // Target type Bing.Maps.Directions.RouteLegDataTemplateSelector
                        var typeInfo = (XamlUserType)GetXamlTypeByName("Bing.Maps.Directions.RouteLegDataTemplateSelector");
                        member = new XamlMember(this, "RouteLegHeaderItemTemplate", "Windows.UI.Xaml.DataTemplate");
                        member.Getter = (o) => ((global::Bing.Maps.Directions.RouteLegDataTemplateSelector)o).RouteLegHeaderItemTemplate;
                        member.Setter = (o, v) => ((global::Bing.Maps.Directions.RouteLegDataTemplateSelector)o).RouteLegHeaderItemTemplate = (global::Windows.UI.Xaml.DataTemplate)v;
                        break;
                    }

                case "Bing.Maps.Directions.RouteLegDataTemplateSelector.GroupRouteLegHeaderItemTemplate":
                    {
                        // Target type Bing.Maps.Directions.RouteLegDataTemplateSelector
                        var typeInfo = (XamlUserType)GetXamlTypeByName("Bing.Maps.Directions.RouteLegDataTemplateSelector");
                        member = new XamlMember(this, "GroupRouteLegHeaderItemTemplate", "Windows.UI.Xaml.DataTemplate");
                        member.Getter = (o) => ((global::Bing.Maps.Directions.RouteLegDataTemplateSelector)o).GroupRouteLegHeaderItemTemplate;
                        member.Setter = (o, v) => ((global::Bing.Maps.Directions.RouteLegDataTemplateSelector)o).GroupRouteLegHeaderItemTemplate = (global::Windows.UI.Xaml.DataTemplate)v;
                        break;
                    }

                case "Bing.Maps.Directions.RouteLegDataTemplateSelector.WalkItineraryItemTemplate":
                    {
                        // Target type Bing.Maps.Directions.RouteLegDataTemplateSelector
                        var typeInfo = (XamlUserType)GetXamlTypeByName("Bing.Maps.Directions.RouteLegDataTemplateSelector");
                        member = new XamlMember(this, "WalkItineraryItemTemplate", "Windows.UI.Xaml.DataTemplate");
                        member.Getter = (o) => ((global::Bing.Maps.Directions.RouteLegDataTemplateSelector)o).WalkItineraryItemTemplate;
                        member.Setter = (o, v) => ((global::Bing.Maps.Directions.RouteLegDataTemplateSelector)o).WalkItineraryItemTemplate = (global::Windows.UI.Xaml.DataTemplate)v;
                        break;
                    }

                case "Bing.Maps.Directions.RouteLegDataTemplateSelector.TransitWaypointTemplate":
                    {
                        // Target type Bing.Maps.Directions.RouteLegDataTemplateSelector
                        var typeInfo = (XamlUserType)GetXamlTypeByName("Bing.Maps.Directions.RouteLegDataTemplateSelector");
                        member = new XamlMember(this, "TransitWaypointTemplate", "Windows.UI.Xaml.DataTemplate");
                        member.Getter = (o) => ((global::Bing.Maps.Directions.RouteLegDataTemplateSelector)o).TransitWaypointTemplate;
                        member.Setter = (o, v) => ((global::Bing.Maps.Directions.RouteLegDataTemplateSelector)o).TransitWaypointTemplate = (global::Windows.UI.Xaml.DataTemplate)v;
                        break;
                    }

                case "Bing.Maps.Directions.RouteLegDataTemplateSelector.TransitItineraryItemTemplate":
                    {
                        // Target type Bing.Maps.Directions.RouteLegDataTemplateSelector
                        var typeInfo = (XamlUserType)GetXamlTypeByName("Bing.Maps.Directions.RouteLegDataTemplateSelector");
                        member = new XamlMember(this, "TransitItineraryItemTemplate", "Windows.UI.Xaml.DataTemplate");
                        member.Getter = (o) => ((global::Bing.Maps.Directions.RouteLegDataTemplateSelector)o).TransitItineraryItemTemplate;
                        member.Setter = (o, v) => ((global::Bing.Maps.Directions.RouteLegDataTemplateSelector)o).TransitItineraryItemTemplate = (global::Windows.UI.Xaml.DataTemplate)v;
                        break;
                    }

                case "Bing.Maps.Directions.RouteLegDataTemplateSelector.ItineraryItemTemplate":
                    {
                        // Target type Bing.Maps.Directions.RouteLegDataTemplateSelector
                        var typeInfo = (XamlUserType)GetXamlTypeByName("Bing.Maps.Directions.RouteLegDataTemplateSelector");
                        member = new XamlMember(this, "ItineraryItemTemplate", "Windows.UI.Xaml.DataTemplate");
                        member.Getter = (o) => ((global::Bing.Maps.Directions.RouteLegDataTemplateSelector)o).ItineraryItemTemplate;
                        member.Setter = (o, v) => ((global::Bing.Maps.Directions.RouteLegDataTemplateSelector)o).ItineraryItemTemplate = (global::Windows.UI.Xaml.DataTemplate)v;
                        break;
                    }

                case "Bing.Maps.Directions.RouteLegDataTemplateSelector.WaypointTemplate":
                    {
                        // Target type Bing.Maps.Directions.RouteLegDataTemplateSelector
                        var typeInfo = (XamlUserType)GetXamlTypeByName("Bing.Maps.Directions.RouteLegDataTemplateSelector");
                        member = new XamlMember(this, "WaypointTemplate", "Windows.UI.Xaml.DataTemplate");
                        member.Getter = (o) => ((global::Bing.Maps.Directions.RouteLegDataTemplateSelector)o).WaypointTemplate;
                        member.Setter = (o, v) => ((global::Bing.Maps.Directions.RouteLegDataTemplateSelector)o).WaypointTemplate = (global::Windows.UI.Xaml.DataTemplate)v;
                        break;
                    }

                case "Bing.Maps.Directions.DirectionsContainerSelector.UnSelectableStyle":
                    {
                        // Target type Bing.Maps.Directions.DirectionsContainerSelector
                        var typeInfo = (XamlUserType)GetXamlTypeByName("Bing.Maps.Directions.DirectionsContainerSelector");
                        member = new XamlMember(this, "UnSelectableStyle", "Windows.UI.Xaml.Style");
                        member.Getter = (o) => ((global::Bing.Maps.Directions.DirectionsContainerSelector)o).UnSelectableStyle;
                        member.Setter = (o, v) => ((global::Bing.Maps.Directions.DirectionsContainerSelector)o).UnSelectableStyle = (global::Windows.UI.Xaml.Style)v;
                        break;
                    }

                case "Bing.Maps.Directions.DirectionsContainerSelector.SelectableStyle":
                    {
                        // Target type Bing.Maps.Directions.DirectionsContainerSelector
                        var typeInfo = (XamlUserType)GetXamlTypeByName("Bing.Maps.Directions.DirectionsContainerSelector");
                        member = new XamlMember(this, "SelectableStyle", "Windows.UI.Xaml.Style");
                        member.Getter = (o) => ((global::Bing.Maps.Directions.DirectionsContainerSelector)o).SelectableStyle;
                        member.Setter = (o, v) => ((global::Bing.Maps.Directions.DirectionsContainerSelector)o).SelectableStyle = (global::Windows.UI.Xaml.Style)v;
                        break;
                    }

                case "Bing.Maps.Directions.Warning.Type":
                    {
                        // Target type Bing.Maps.Directions.Warning
                        var typeInfo = (XamlUserType)GetXamlTypeByName("Bing.Maps.Directions.Warning");
                        member = new XamlMember(this, "Type", "Bing.Maps.Directions.WarningType");
                        member.Getter = (o) => ((global::Bing.Maps.Directions.Warning)o).Type;
                        member.SetIsReadOnly();
                        break;
                    }

                case "Bing.Maps.Directions.Warning.Severity":
                    {
                        // Target type Bing.Maps.Directions.Warning
                        var typeInfo = (XamlUserType)GetXamlTypeByName("Bing.Maps.Directions.Warning");
                        member = new XamlMember(this, "Severity", "Bing.Maps.Directions.WarningSeverity");
                        member.Getter = (o) => ((global::Bing.Maps.Directions.Warning)o).Severity;
                        member.SetIsReadOnly();
                        break;
                    }

                case "Bing.Maps.Directions.Warning.Message":
                    {
                        // Target type Bing.Maps.Directions.Warning
                        var typeInfo = (XamlUserType)GetXamlTypeByName("Bing.Maps.Directions.Warning");
                        member = new XamlMember(this, "Message", "String");
                        member.Getter = (o) => ((global::Bing.Maps.Directions.Warning)o).Message;
                        member.SetIsReadOnly();
                        break;
                    }
            }
            return member;
        }
    }
}
#pragma warning restore 1591
