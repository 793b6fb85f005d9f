#pragma warning disable 1591

namespace Eldelia.Bing_Art_Finder_XamlTypeInfo
{
    internal partial class XamlTypeInfoProvider
    {
        private global::Windows.UI.Xaml.Markup.IXamlType CreateXamlType(int typeIndex)
        {
            global::Eldelia.Bing_Art_Finder_XamlTypeInfo.XamlSystemBaseType xamlType = null;
            var typeName = _typeNameTable[typeIndex];
            var userType = _typeTable[typeIndex];

            switch (typeIndex)
            {
            case 0:
                {
                    var type = new global::Eldelia.Bing_Art_Finder_XamlTypeInfo.XamlUserType(this, typeName, userType, GetXamlTypeByName("Windows.UI.Xaml.Controls.Page"));
                    type.Activator = Activate_0_Slideshow;
                    type.AddMemberName("ShowEntireImage");
                    type.AddMemberName("_ImageOne");
                    type.AddMemberName("_ImageTwo");
                    type.AddMemberName("FilterNudity");
                    type.AddMemberName("FilterViolence");
                    type.AddMemberName("FilterPhoto");
                    type.AddMemberName("FilterReligious");
                    type.AddMemberName("FilterPortraits");
                    type.AddMemberName("MyProgressRing");
                    type.SetIsLocalType();
                    xamlType = type;
                }
                break;
            case 1:
                {
                    xamlType = new global::Eldelia.Bing_Art_Finder_XamlTypeInfo.XamlSystemBaseType(typeName, userType);
                }
                break;
            case 2:
                {
                    xamlType = new global::Eldelia.Bing_Art_Finder_XamlTypeInfo.XamlSystemBaseType(typeName, userType);
                }
                break;
            case 3:
                {
                    xamlType = new global::Eldelia.Bing_Art_Finder_XamlTypeInfo.XamlSystemBaseType(typeName, userType);
                }
                break;
            case 4:
                {
                    xamlType = new global::Eldelia.Bing_Art_Finder_XamlTypeInfo.XamlSystemBaseType(typeName, userType);
                }
                break;
            case 5:
                {
                    xamlType = new global::Eldelia.Bing_Art_Finder_XamlTypeInfo.XamlSystemBaseType(typeName, userType);
                }
                break;
            case 6:
                {
                    xamlType = new global::Eldelia.Bing_Art_Finder_XamlTypeInfo.XamlSystemBaseType(typeName, userType);
                }
                break;
            case 7:
                {
                    var type = new global::Eldelia.Bing_Art_Finder_XamlTypeInfo.XamlUserType(this, typeName, userType, GetXamlTypeByName("Windows.UI.Xaml.Controls.UserControl"));
                    type.Activator = Activate_7_Custompin4;
                    type.SetIsLocalType();
                    xamlType = type;
                }
                break;
            case 8:
                {
                    var type = new global::Eldelia.Bing_Art_Finder_XamlTypeInfo.XamlUserType(this, typeName, userType, GetXamlTypeByName("Windows.UI.Xaml.Controls.UserControl"));
                    type.Activator = Activate_8_Custompin3;
                    type.SetIsLocalType();
                    xamlType = type;
                }
                break;
            case 9:
                {
                    var type = new global::Eldelia.Bing_Art_Finder_XamlTypeInfo.XamlUserType(this, typeName, userType, GetXamlTypeByName("Windows.UI.Xaml.Controls.UserControl"));
                    type.SetIsLocalType();
                    xamlType = type;
                }
                break;
            case 10:
                {
                    var type = new global::Eldelia.Bing_Art_Finder_XamlTypeInfo.XamlUserType(this, typeName, userType, GetXamlTypeByName("Windows.UI.Xaml.Controls.Page"));
                    type.Activator = Activate_10_Live;
                    type.SetIsLocalType();
                    xamlType = type;
                }
                break;
            case 11:
                {
                    var type = new global::Eldelia.Bing_Art_Finder_XamlTypeInfo.XamlUserType(this, typeName, userType, GetXamlTypeByName("Windows.UI.Xaml.Controls.Page"));
                    type.Activator = Activate_11_StarMinusCyan;
                    type.SetIsLocalType();
                    xamlType = type;
                }
                break;
            case 12:
                {
                    var type = new global::Eldelia.Bing_Art_Finder_XamlTypeInfo.XamlUserType(this, typeName, userType, GetXamlTypeByName("Windows.UI.Xaml.Controls.Page"));
                    type.Activator = Activate_12_StarMinusGreen;
                    type.SetIsLocalType();
                    xamlType = type;
                }
                break;
            case 13:
                {
                    var type = new global::Eldelia.Bing_Art_Finder_XamlTypeInfo.XamlUserType(this, typeName, userType, GetXamlTypeByName("Windows.UI.Xaml.Controls.Page"));
                    type.Activator = Activate_13_StarMinusYellow;
                    type.SetIsLocalType();
                    xamlType = type;
                }
                break;
            case 14:
                {
                    var type = new global::Eldelia.Bing_Art_Finder_XamlTypeInfo.XamlUserType(this, typeName, userType, GetXamlTypeByName("Windows.UI.Xaml.Controls.Page"));
                    type.Activator = Activate_14_Lock;
                    type.SetIsLocalType();
                    xamlType = type;
                }
                break;
            case 15:
                {
                    var type = new global::Eldelia.Bing_Art_Finder_XamlTypeInfo.XamlUserType(this, typeName, userType, GetXamlTypeByName("Windows.UI.Xaml.Controls.Page"));
                    type.Activator = Activate_15_StarPlusCyan;
                    type.SetIsLocalType();
                    xamlType = type;
                }
                break;
            case 16:
                {
                    var type = new global::Eldelia.Bing_Art_Finder_XamlTypeInfo.XamlUserType(this, typeName, userType, GetXamlTypeByName("Windows.UI.Xaml.Controls.Page"));
                    type.Activator = Activate_16_StarPlusGreen;
                    type.SetIsLocalType();
                    xamlType = type;
                }
                break;
            case 17:
                {
                    var type = new global::Eldelia.Bing_Art_Finder_XamlTypeInfo.XamlUserType(this, typeName, userType, GetXamlTypeByName("Windows.UI.Xaml.Controls.Page"));
                    type.Activator = Activate_17_StarPlusYellow;
                    type.SetIsLocalType();
                    xamlType = type;
                }
                break;
            case 18:
                {
                    var type = new global::Eldelia.Bing_Art_Finder_XamlTypeInfo.XamlUserType(this, typeName, userType, GetXamlTypeByName("Windows.UI.Xaml.Controls.SettingsFlyout"));
                    type.Activator = Activate_18_Options11;
                    type.SetIsLocalType();
                    xamlType = type;
                }
                break;
            case 19:
                {
                    xamlType = new global::Eldelia.Bing_Art_Finder_XamlTypeInfo.XamlSystemBaseType(typeName, userType);
                }
                break;
            case 20:
                {
                    xamlType = new global::Eldelia.Bing_Art_Finder_XamlTypeInfo.XamlSystemBaseType(typeName, userType);
                }
                break;
            case 21:
                {
                    var type = new global::Eldelia.Bing_Art_Finder_XamlTypeInfo.XamlUserType(this, typeName, userType, GetXamlTypeByName("Windows.UI.Xaml.Controls.SettingsFlyout"));
                    type.Activator = Activate_21_SearchPane;
                    type.AddMemberName("TXTSHADOW");
                    type.AddMemberName("TXTBUBBLES");
                    type.SetIsLocalType();
                    xamlType = type;
                }
                break;
            case 22:
                {
                    xamlType = new global::Eldelia.Bing_Art_Finder_XamlTypeInfo.XamlSystemBaseType(typeName, userType);
                }
                break;
            case 23:
                {
                    var type = new global::Eldelia.Bing_Art_Finder_XamlTypeInfo.XamlUserType(this, typeName, userType, GetXamlTypeByName("Windows.UI.Xaml.Controls.SettingsFlyout"));
                    type.SetIsLocalType();
                    xamlType = type;
                }
                break;
            case 24:
                {
                    var type = new global::Eldelia.Bing_Art_Finder_XamlTypeInfo.XamlUserType(this, typeName, userType, GetXamlTypeByName("Windows.UI.Xaml.Controls.Control"));
                    type.Activator = Activate_24_Map;
                    type.SetContentPropertyName("Bing.Maps.Map.Children");
                    type.AddMemberName("Children");
                    type.AddMemberName("Credentials");
                    type.AddMemberName("ShowScaleBar");
                    type.AddMemberName("MapType");
                    type.AddMemberName("ShowTraffic");
                    type.AddMemberName("ShowNavigationBar");
                    type.AddMemberName("SearchManager");
                    type.AddMemberName("TrafficManager");
                    type.AddMemberName("DirectionsManager");
                    type.AddMemberName("VenueManager");
                    type.AddMemberName("LogoPosition");
                    type.AddMemberName("CopyrightPosition");
                    type.AddMemberName("ScaleBarPosition");
                    type.AddMemberName("SuppressNetworkRequests");
                    type.AddMemberName("TileLayers");
                    type.AddMemberName("ShapeLayers");
                    type.AddMemberName("RotationEnabled");
                    type.AddMemberName("TrafficIncidentPushpinOptions");
                    type.AddMemberName("DirectionsUIEventManager");
                    type.AddMemberName("DirectionsRenderOptions");
                    type.AddMemberName("IsTransitDirectionsEnable");
                    type.AddMemberName("MaxZoomLevel");
                    type.AddMemberName("MinZoomLevel");
                    type.AddMemberName("Culture");
                    type.AddMemberName("HomeRegion");
                    type.AddMemberName("TargetBounds");
                    type.AddMemberName("Bounds");
                    type.AddMemberName("ShowBreadcrumb");
                    type.AddMemberName("ShowBuildings");
                    type.AddMemberName("PreloadArea");
                    type.AddMemberName("ViewRestriction");
                    type.AddMemberName("TargetHeading");
                    type.AddMemberName("TargetZoomLevel");
                    type.AddMemberName("TargetCenter");
                    type.AddMemberName("Heading");
                    type.AddMemberName("ZoomLevel");
                    type.AddMemberName("Center");
                    type.AddMemberName("MetersPerPixel");
                    type.SetIsBindable();
                    xamlType = type;
                }
                break;
            case 25:
                {
                    xamlType = new global::Eldelia.Bing_Art_Finder_XamlTypeInfo.XamlSystemBaseType(typeName, userType);
                }
                break;
            case 26:
                {
                    var type = new global::Eldelia.Bing_Art_Finder_XamlTypeInfo.XamlUserType(this, typeName, userType, GetXamlTypeByName("Object"));
                    type.CollectionAdd = VectorAdd_26_MapUIElementCollection;
                    type.SetIsReturnTypeStub();
                    xamlType = type;
                }
                break;
            case 27:
                {
                    xamlType = new global::Eldelia.Bing_Art_Finder_XamlTypeInfo.XamlSystemBaseType(typeName, userType);
                }
                break;
            case 28:
                {
                    xamlType = new global::Eldelia.Bing_Art_Finder_XamlTypeInfo.XamlSystemBaseType(typeName, userType);
                }
                break;
            case 29:
                {
                    var type = new global::Eldelia.Bing_Art_Finder_XamlTypeInfo.XamlUserType(this, typeName, userType, GetXamlTypeByName("System.Enum"));
                    type.AddEnumValue("Road", global::Bing.Maps.MapType.Road);
                    type.AddEnumValue("Aerial", global::Bing.Maps.MapType.Aerial);
                    type.AddEnumValue("Birdseye", global::Bing.Maps.MapType.Birdseye);
                    type.AddEnumValue("HighContrast", global::Bing.Maps.MapType.HighContrast);
                    type.AddEnumValue("Empty", global::Bing.Maps.MapType.Empty);
                    xamlType = type;
                }
                break;
            case 30:
                {
                    xamlType = new global::Eldelia.Bing_Art_Finder_XamlTypeInfo.XamlUserType(this, typeName, userType, GetXamlTypeByName("System.ValueType"));
                }
                break;
            case 31:
                {
                    xamlType = new global::Eldelia.Bing_Art_Finder_XamlTypeInfo.XamlUserType(this, typeName, userType, GetXamlTypeByName("Object"));
                }
                break;
            case 32:
                {
                    var type = new global::Eldelia.Bing_Art_Finder_XamlTypeInfo.XamlUserType(this, typeName, userType, GetXamlTypeByName("Object"));
                    type.SetIsReturnTypeStub();
                    xamlType = type;
                }
                break;
            case 33:
                {
                    var type = new global::Eldelia.Bing_Art_Finder_XamlTypeInfo.XamlUserType(this, typeName, userType, GetXamlTypeByName("Object"));
                    type.SetIsReturnTypeStub();
                    xamlType = type;
                }
                break;
            case 34:
                {
                    var type = new global::Eldelia.Bing_Art_Finder_XamlTypeInfo.XamlUserType(this, typeName, userType, GetXamlTypeByName("Object"));
                    type.SetIsReturnTypeStub();
                    xamlType = type;
                }
                break;
            case 35:
                {
                    var type = new global::Eldelia.Bing_Art_Finder_XamlTypeInfo.XamlUserType(this, typeName, userType, GetXamlTypeByName("Object"));
                    type.SetIsReturnTypeStub();
                    xamlType = type;
                }
                break;
            case 36:
                {
                    var type = new global::Eldelia.Bing_Art_Finder_XamlTypeInfo.XamlUserType(this, typeName, userType, GetXamlTypeByName("System.Enum"));
                    type.AddEnumValue("TopRight", global::Bing.Maps.MapForegroundPosition.TopRight);
                    type.AddEnumValue("TopLeft", global::Bing.Maps.MapForegroundPosition.TopLeft);
                    type.AddEnumValue("BottomRight", global::Bing.Maps.MapForegroundPosition.BottomRight);
                    type.AddEnumValue("BottomLeft", global::Bing.Maps.MapForegroundPosition.BottomLeft);
                    xamlType = type;
                }
                break;
            case 37:
                {
                    var type = new global::Eldelia.Bing_Art_Finder_XamlTypeInfo.XamlUserType(this, typeName, userType, GetXamlTypeByName("Object"));
                    type.CollectionAdd = VectorAdd_37_MapTileLayerCollection;
                    type.SetIsReturnTypeStub();
                    xamlType = type;
                }
                break;
            case 38:
                {
                    var type = new global::Eldelia.Bing_Art_Finder_XamlTypeInfo.XamlUserType(this, typeName, userType, GetXamlTypeByName("Windows.UI.Xaml.DependencyObject"));
                    type.Activator = Activate_38_MapTileLayer;
                    type.AddMemberName("Bounds");
                    type.AddMemberName("FillMissingTiles");
                    type.AddMemberName("MaxZoomLevel");
                    type.AddMemberName("MinZoomLevel");
                    type.AddMemberName("Visible");
                    type.AddMemberName("ZIndex");
                    type.AddMemberName("TileSource");
                    type.AddMemberName("Opacity");
                    xamlType = type;
                }
                break;
            case 39:
                {
                    xamlType = new global::Eldelia.Bing_Art_Finder_XamlTypeInfo.XamlSystemBaseType(typeName, userType);
                }
                break;
            case 40:
                {
                    var type = new global::Eldelia.Bing_Art_Finder_XamlTypeInfo.XamlUserType(this, typeName, userType, GetXamlTypeByName("Object"));
                    type.CollectionAdd = VectorAdd_40_LocationRectCollection;
                    type.SetIsReturnTypeStub();
                    xamlType = type;
                }
                break;
            case 41:
                {
                    var type = new global::Eldelia.Bing_Art_Finder_XamlTypeInfo.XamlUserType(this, typeName, userType, GetXamlTypeByName("Object"));
                    type.Activator = Activate_41_LocationRect;
                    type.AddMemberName("West");
                    type.AddMemberName("Southeast");
                    type.AddMemberName("South");
                    type.AddMemberName("Northwest");
                    type.AddMemberName("North");
                    type.AddMemberName("East");
                    type.AddMemberName("Height");
                    type.AddMemberName("Width");
                    type.AddMemberName("Center");
                    xamlType = type;
                }
                break;
            case 42:
                {
                    xamlType = new global::Eldelia.Bing_Art_Finder_XamlTypeInfo.XamlSystemBaseType(typeName, userType);
                }
                break;
            case 43:
                {
                    var type = new global::Eldelia.Bing_Art_Finder_XamlTypeInfo.XamlUserType(this, typeName, userType, GetXamlTypeByName("Windows.UI.Xaml.DependencyObject"));
                    type.Activator = Activate_43_Location;
                    type.AddMemberName("Longitude");
                    type.AddMemberName("Latitude");
                    xamlType = type;
                }
                break;
            case 44:
                {
                    xamlType = new global::Eldelia.Bing_Art_Finder_XamlTypeInfo.XamlSystemBaseType(typeName, userType);
                }
                break;
            case 45:
                {
                    var type = new global::Eldelia.Bing_Art_Finder_XamlTypeInfo.XamlUserType(this, typeName, userType, GetXamlTypeByName("Object"));
                    type.CollectionAdd = VectorAdd_45_MapShapeLayerCollection;
                    type.SetIsReturnTypeStub();
                    xamlType = type;
                }
                break;
            case 46:
                {
                    var type = new global::Eldelia.Bing_Art_Finder_XamlTypeInfo.XamlUserType(this, typeName, userType, GetXamlTypeByName("Windows.UI.Xaml.DependencyObject"));
                    type.Activator = Activate_46_MapShapeLayer;
                    type.AddMemberName("Visible");
                    type.AddMemberName("ZIndex");
                    type.AddMemberName("Shapes");
                    xamlType = type;
                }
                break;
            case 47:
                {
                    var type = new global::Eldelia.Bing_Art_Finder_XamlTypeInfo.XamlUserType(this, typeName, userType, GetXamlTypeByName("Object"));
                    type.CollectionAdd = VectorAdd_47_MapShapeCollection;
                    type.SetIsReturnTypeStub();
                    xamlType = type;
                }
                break;
            case 48:
                {
                    var type = new global::Eldelia.Bing_Art_Finder_XamlTypeInfo.XamlUserType(this, typeName, userType, GetXamlTypeByName("Windows.UI.Xaml.DependencyObject"));
                    type.AddMemberName("Visible");
                    xamlType = type;
                }
                break;
            case 49:
                {
                    var type = new global::Eldelia.Bing_Art_Finder_XamlTypeInfo.XamlUserType(this, typeName, userType, GetXamlTypeByName("Windows.UI.Xaml.DependencyObject"));
                    type.Activator = Activate_49_TrafficIncidentPushpinOptions;
                    type.AddMemberName("WeatherPushpinTemplate");
                    type.AddMemberName("AlertPushpinTemplate");
                    type.AddMemberName("ConstructionPushpinTemplate");
                    type.AddMemberName("RoadHazardPushpinTemplate");
                    type.AddMemberName("PlannedEventPushpinTemplate");
                    type.AddMemberName("OtherNewsPushpinTemplate");
                    type.AddMemberName("MiscellaneousPushpinTemplate");
                    type.AddMemberName("MassTransitPushpinTemplate");
                    type.AddMemberName("DisabledVehiclePushpinTemplate");
                    type.AddMemberName("CongestionPushpinTemplate");
                    type.AddMemberName("AccidentPushpinTemplate");
                    type.SetIsBindable();
                    xamlType = type;
                }
                break;
            case 50:
                {
                    var type = new global::Eldelia.Bing_Art_Finder_XamlTypeInfo.XamlUserType(this, typeName, userType, GetXamlTypeByName("Windows.UI.Xaml.DependencyObject"));
                    type.Activator = Activate_50_DirectionsUIEventManager;
                    type.SetIsBindable();
                    xamlType = type;
                }
                break;
            case 51:
                {
                    var type = new global::Eldelia.Bing_Art_Finder_XamlTypeInfo.XamlUserType(this, typeName, userType, GetXamlTypeByName("Windows.UI.Xaml.DependencyObject"));
                    type.Activator = Activate_51_DirectionsRenderOptions;
                    type.AddMemberName("WalkingPolylineOptions");
                    type.AddMemberName("TransitPolylineOptions");
                    type.AddMemberName("DrivingPolylineOptions");
                    type.AddMemberName("ActiveRoutePolylineOptions");
                    type.AddMemberName("StepPushpinOptions");
                    type.AddMemberName("DisambiguationPushpinOptions");
                    type.AddMemberName("EndWaypointColorBrush");
                    type.AddMemberName("MiddleWaypointColorBrush");
                    type.AddMemberName("StartWaypointColorBrush");
                    type.AddMemberName("WaypointPushpinOptions");
                    type.AddMemberName("DisplayStepWarnings");
                    type.AddMemberName("DisplayItineraryItemHints");
                    type.AddMemberName("DisplayTransitIcons");
                    type.AddMemberName("DisplayManeuverIcons");
                    type.AddMemberName("DisplayDisclaimer");
                    type.AddMemberName("AutoUpdateMapView");
                    type.AddMemberName("AutoDisplayDisambiguation");
                    type.AddMemberName("AutoSetActiveRoute");
                    type.AddMemberName("UseDefaultPushpins");
                    type.SetIsBindable();
                    xamlType = type;
                }
                break;
            case 52:
                {
                    var type = new global::Eldelia.Bing_Art_Finder_XamlTypeInfo.XamlUserType(this, typeName, userType, GetXamlTypeByName("System.Enum"));
                    type.AddEnumValue("None", global::Bing.Maps.PreloadArea.None);
                    type.AddEnumValue("Small", global::Bing.Maps.PreloadArea.Small);
                    type.AddEnumValue("Medium", global::Bing.Maps.PreloadArea.Medium);
                    type.AddEnumValue("Large", global::Bing.Maps.PreloadArea.Large);
                    xamlType = type;
                }
                break;
            case 53:
                {
                    var type = new global::Eldelia.Bing_Art_Finder_XamlTypeInfo.XamlUserType(this, typeName, userType, GetXamlTypeByName("System.Enum"));
                    type.AddEnumValue("None", global::Bing.Maps.MapViewRestriction.None);
                    type.AddEnumValue("ZoomOutToWholeWorld", global::Bing.Maps.MapViewRestriction.ZoomOutToWholeWorld);
                    type.AddEnumValue("MapOnly", global::Bing.Maps.MapViewRestriction.MapOnly);
                    type.AddEnumValue("OneWorldOnly", global::Bing.Maps.MapViewRestriction.OneWorldOnly);
                    xamlType = type;
                }
                break;
            case 54:
                {
                    var type = new global::Eldelia.Bing_Art_Finder_XamlTypeInfo.XamlUserType(this, typeName, userType, GetXamlTypeByName("Windows.UI.Xaml.Controls.UserControl"));
                    type.Activator = Activate_54_Minimap;
                    type.AddMemberName("MyActualMM");
                    type.SetIsLocalType();
                    xamlType = type;
                }
                break;
            case 55:
                {
                    var type = new global::Eldelia.Bing_Art_Finder_XamlTypeInfo.XamlUserType(this, typeName, userType, GetXamlTypeByName("Windows.UI.Xaml.Controls.UserControl"));
                    type.AddMemberName("Title");
                    type.AddMemberName("MySug");
                    type.SetIsLocalType();
                    xamlType = type;
                }
                break;
            case 56:
                {
                    var type = new global::Eldelia.Bing_Art_Finder_XamlTypeInfo.XamlUserType(this, typeName, userType, GetXamlTypeByName("Windows.UI.Xaml.Controls.UserControl"));
                    type.Activator = Activate_56_PlaceMarker;
                    type.SetIsLocalType();
                    xamlType = type;
                }
                break;
            case 57:
                {
                    var type = new global::Eldelia.Bing_Art_Finder_XamlTypeInfo.XamlUserType(this, typeName, userType, GetXamlTypeByName("Windows.UI.Xaml.Controls.UserControl"));
                    type.Activator = Activate_57_Warning;
                    type.SetIsLocalType();
                    xamlType = type;
                }
                break;
            case 58:
                {
                    var type = new global::Eldelia.Bing_Art_Finder_XamlTypeInfo.XamlUserType(this, typeName, userType, GetXamlTypeByName("Windows.UI.Xaml.Controls.UserControl"));
                    type.Activator = Activate_58_Sample;
                    type.AddMemberName("LabelText");
                    type.AddMemberName("MakeNormalFontWeight");
                    type.SetIsLocalType();
                    xamlType = type;
                }
                break;
            case 59:
                {
                    var type = new global::Eldelia.Bing_Art_Finder_XamlTypeInfo.XamlUserType(this, typeName, userType, GetXamlTypeByName("Windows.UI.Xaml.Controls.UserControl"));
                    type.Activator = Activate_59_HomeSamplesShort;
                    type.SetIsLocalType();
                    xamlType = type;
                }
                break;
            case 60:
                {
                    var type = new global::Eldelia.Bing_Art_Finder_XamlTypeInfo.XamlUserType(this, typeName, userType, GetXamlTypeByName("Windows.UI.Xaml.Controls.UserControl"));
                    type.SetIsLocalType();
                    xamlType = type;
                }
                break;
            case 61:
                {
                    var type = new global::Eldelia.Bing_Art_Finder_XamlTypeInfo.XamlUserType(this, typeName, userType, GetXamlTypeByName("Windows.UI.Xaml.Controls.UserControl"));
                    type.SetIsLocalType();
                    xamlType = type;
                }
                break;
            case 62:
                {
                    var type = new global::Eldelia.Bing_Art_Finder_XamlTypeInfo.XamlUserType(this, typeName, userType, GetXamlTypeByName("Windows.UI.Xaml.Controls.UserControl"));
                    type.Activator = Activate_62_Scalebox;
                    type.SetIsLocalType();
                    xamlType = type;
                }
                break;
            case 63:
                {
                    var type = new global::Eldelia.Bing_Art_Finder_XamlTypeInfo.XamlUserType(this, typeName, userType, GetXamlTypeByName("Windows.UI.Xaml.Controls.UserControl"));
                    type.AddMemberName("CurrentHeight");
                    type.SetIsLocalType();
                    xamlType = type;
                }
                break;
            case 64:
                {
                    var type = new global::Eldelia.Bing_Art_Finder_XamlTypeInfo.XamlUserType(this, typeName, userType, GetXamlTypeByName("Windows.UI.Xaml.Controls.UserControl"));
                    type.Activator = Activate_64_Settings;
                    type.AddMemberName("Label");
                    type.SetIsLocalType();
                    xamlType = type;
                }
                break;
            case 65:
                {
                    xamlType = new global::Eldelia.Bing_Art_Finder_XamlTypeInfo.XamlSystemBaseType(typeName, userType);
                }
                break;
            case 66:
                {
                    var type = new global::Eldelia.Bing_Art_Finder_XamlTypeInfo.XamlUserType(this, typeName, userType, GetXamlTypeByName("Windows.UI.Xaml.Controls.UserControl"));
                    type.Activator = Activate_66_HomeSamples;
                    type.SetIsLocalType();
                    xamlType = type;
                }
                break;
            case 67:
                {
                    var type = new global::Eldelia.Bing_Art_Finder_XamlTypeInfo.XamlUserType(this, typeName, userType, GetXamlTypeByName("Windows.UI.Xaml.Controls.SettingsFlyout"));
                    type.Activator = Activate_67_Options;
                    type.SetIsLocalType();
                    xamlType = type;
                }
                break;
            case 68:
                {
                    var type = new global::Eldelia.Bing_Art_Finder_XamlTypeInfo.XamlUserType(this, typeName, userType, GetXamlTypeByName("Windows.UI.Xaml.Controls.SettingsFlyout"));
                    type.Activator = Activate_68_About;
                    type.SetIsLocalType();
                    xamlType = type;
                }
                break;
            case 69:
                {
                    var type = new global::Eldelia.Bing_Art_Finder_XamlTypeInfo.XamlUserType(this, typeName, userType, GetXamlTypeByName("Windows.UI.Xaml.Controls.UserControl"));
                    type.Activator = Activate_69_Custompin;
                    type.SetIsLocalType();
                    xamlType = type;
                }
                break;
            case 70:
                {
                    var type = new global::Eldelia.Bing_Art_Finder_XamlTypeInfo.XamlUserType(this, typeName, userType, GetXamlTypeByName("Windows.UI.Xaml.Controls.Page"));
                    type.Activator = Activate_70_StarMinus;
                    type.SetIsLocalType();
                    xamlType = type;
                }
                break;
            case 71:
                {
                    var type = new global::Eldelia.Bing_Art_Finder_XamlTypeInfo.XamlUserType(this, typeName, userType, GetXamlTypeByName("Windows.UI.Xaml.Controls.Page"));
                    type.Activator = Activate_71_StarPlus;
                    type.SetIsLocalType();
                    xamlType = type;
                }
                break;
            case 72:
                {
                    var type = new global::Eldelia.Bing_Art_Finder_XamlTypeInfo.XamlUserType(this, typeName, userType, GetXamlTypeByName("Windows.UI.Xaml.Controls.UserControl"));
                    type.SetIsLocalType();
                    xamlType = type;
                }
                break;
            case 73:
                {
                    var type = new global::Eldelia.Bing_Art_Finder_XamlTypeInfo.XamlUserType(this, typeName, userType, GetXamlTypeByName("Windows.UI.Xaml.Controls.UserControl"));
                    type.SetIsLocalType();
                    xamlType = type;
                }
                break;
            case 74:
                {
                    var type = new global::Eldelia.Bing_Art_Finder_XamlTypeInfo.XamlUserType(this, typeName, userType, GetXamlTypeByName("Windows.UI.Xaml.Controls.UserControl"));
                    type.Activator = Activate_74_SearchStrip;
                    type.AddMemberName("QueryText");
                    type.AddMemberName("btnShowFavoritesIsEnabled");
                    type.AddMemberName("btnBackIsEnabled");
                    type.SetIsLocalType();
                    xamlType = type;
                }
                break;
            case 75:
                {
                    var type = new global::Eldelia.Bing_Art_Finder_XamlTypeInfo.XamlUserType(this, typeName, userType, GetXamlTypeByName("Windows.UI.Xaml.Controls.Page"));
                    type.Activator = Activate_75_MainPage;
                    type.AddMemberName("MYMAP");
                    type.AddMemberName("MyMap");
                    type.AddMemberName("MyScrollViewer");
                    type.AddMemberName("MySearchStrip");
                    type.AddMemberName("MySettingsStrip");
                    type.AddMemberName("MySuperGrid");
                    type.AddMemberName("MyTaskPane");
                    type.SetIsLocalType();
                    xamlType = type;
                }
                break;
            case 76:
                {
                    xamlType = new global::Eldelia.Bing_Art_Finder_XamlTypeInfo.XamlSystemBaseType(typeName, userType);
                }
                break;
            case 77:
                {
                    xamlType = new global::Eldelia.Bing_Art_Finder_XamlTypeInfo.XamlSystemBaseType(typeName, userType);
                }
                break;
            case 78:
                {
                    var type = new global::Eldelia.Bing_Art_Finder_XamlTypeInfo.XamlUserType(this, typeName, userType, GetXamlTypeByName("Windows.UI.Xaml.DependencyObject"));
                    type.Activator = Activate_78_DirectionsPolylineRenderOptions;
                    type.AddMemberName("Visible");
                    type.AddMemberName("LineWidth");
                    type.AddMemberName("LineColor");
                    type.SetIsBindable();
                    xamlType = type;
                }
                break;
            case 79:
                {
                    var type = new global::Eldelia.Bing_Art_Finder_XamlTypeInfo.XamlUserType(this, typeName, userType, GetXamlTypeByName("Windows.UI.Xaml.DependencyObject"));
                    type.Activator = Activate_79_DirectionsPushpinRenderOptions;
                    type.AddMemberName("Visible");
                    type.AddMemberName("Offset");
                    type.AddMemberName("PushpinTemplate");
                    type.SetIsBindable();
                    xamlType = type;
                }
                break;
            case 80:
                {
                    xamlType = new global::Eldelia.Bing_Art_Finder_XamlTypeInfo.XamlSystemBaseType(typeName, userType);
                }
                break;
            case 81:
                {
                    xamlType = new global::Eldelia.Bing_Art_Finder_XamlTypeInfo.XamlSystemBaseType(typeName, userType);
                }
                break;
            case 82:
                {
                    var type = new global::Eldelia.Bing_Art_Finder_XamlTypeInfo.XamlUserType(this, typeName, userType, GetXamlTypeByName("Windows.UI.Xaml.Controls.Control"));
                    type.Activator = Activate_82_Pushpin;
                    type.AddMemberName("AssociateObject");
                    type.AddMemberName("Selected");
                    type.AddMemberName("Text");
                    type.SetIsBindable();
                    xamlType = type;
                }
                break;
            case 83:
                {
                    var type = new global::Eldelia.Bing_Art_Finder_XamlTypeInfo.XamlUserType(this, typeName, userType, GetXamlTypeByName("Windows.UI.Xaml.Controls.ItemsControl"));
                    type.Activator = Activate_83_MapItemsControl;
                    type.SetIsBindable();
                    xamlType = type;
                }
                break;
            case 84:
                {
                    xamlType = new global::Eldelia.Bing_Art_Finder_XamlTypeInfo.XamlSystemBaseType(typeName, userType);
                }
                break;
            case 85:
                {
                    var type = new global::Eldelia.Bing_Art_Finder_XamlTypeInfo.XamlUserType(this, typeName, userType, GetXamlTypeByName("Object"));
                    type.Activator = Activate_85_VenueFloorDataSource;
                    type.AddMemberName("Items");
                    type.AddMemberName("Name");
                    type.SetIsBindable();
                    xamlType = type;
                }
                break;
            case 86:
                {
                    var type = new global::Eldelia.Bing_Art_Finder_XamlTypeInfo.XamlUserType(this, typeName, userType, null);
                    type.CollectionAdd = VectorAdd_86_IObservableVector;
                    type.SetIsReturnTypeStub();
                    xamlType = type;
                }
                break;
            case 87:
                {
                    var type = new global::Eldelia.Bing_Art_Finder_XamlTypeInfo.XamlUserType(this, typeName, userType, GetXamlTypeByName("Object"));
                    type.AddMemberName("Highlighted");
                    type.AddMemberName("LineWidth");
                    type.AddMemberName("HighlightColor");
                    type.AddMemberName("FillColor");
                    type.AddMemberName("LineColor");
                    type.AddMemberName("Type");
                    type.AddMemberName("PhoneNumber");
                    type.AddMemberName("Name");
                    type.AddMemberName("Outline");
                    type.AddMemberName("Id");
                    type.AddMemberName("FloorName");
                    type.AddMemberName("Floor");
                    type.AddMemberName("Location");
                    type.AddMemberName("Description");
                    type.AddMemberName("CategoryName");
                    type.AddMemberName("CategoryId");
                    type.AddMemberName("BusinessId");
                    type.AddMemberName("Address");
                    type.SetIsBindable();
                    xamlType = type;
                }
                break;
            case 88:
                {
                    var type = new global::Eldelia.Bing_Art_Finder_XamlTypeInfo.XamlUserType(this, typeName, userType, GetXamlTypeByName("System.ValueType"));
                    type.SetIsReturnTypeStub();
                    xamlType = type;
                }
                break;
            case 89:
                {
                    var type = new global::Eldelia.Bing_Art_Finder_XamlTypeInfo.XamlUserType(this, typeName, userType, GetXamlTypeByName("System.Enum"));
                    type.AddEnumValue("Unknown", global::Bing.Maps.VenueMaps.VenueEntityType.Unknown);
                    type.AddEnumValue("AccessibleEntrance", global::Bing.Maps.VenueMaps.VenueEntityType.AccessibleEntrance);
                    type.AddEnumValue("AirportGroundTransportation", global::Bing.Maps.VenueMaps.VenueEntityType.AirportGroundTransportation);
                    type.AddEnumValue("ATM", global::Bing.Maps.VenueMaps.VenueEntityType.ATM);
                    type.AddEnumValue("BabyChangingFacilities", global::Bing.Maps.VenueMaps.VenueEntityType.BabyChangingFacilities);
                    type.AddEnumValue("Ballroom", global::Bing.Maps.VenueMaps.VenueEntityType.Ballroom);
                    type.AddEnumValue("BallroomDivision", global::Bing.Maps.VenueMaps.VenueEntityType.BallroomDivision);
                    type.AddEnumValue("Concourse", global::Bing.Maps.VenueMaps.VenueEntityType.Concourse);
                    type.AddEnumValue("Display", global::Bing.Maps.VenueMaps.VenueEntityType.Display);
                    type.AddEnumValue("ElevatedTrain", global::Bing.Maps.VenueMaps.VenueEntityType.ElevatedTrain);
                    type.AddEnumValue("Floor", global::Bing.Maps.VenueMaps.VenueEntityType.Floor);
                    type.AddEnumValue("Footprint", global::Bing.Maps.VenueMaps.VenueEntityType.Footprint);
                    type.AddEnumValue("Grass", global::Bing.Maps.VenueMaps.VenueEntityType.Grass);
                    type.AddEnumValue("Object", global::Bing.Maps.VenueMaps.VenueEntityType.Object);
                    type.AddEnumValue("LondonUndergroundEntrance", global::Bing.Maps.VenueMaps.VenueEntityType.LondonUndergroundEntrance);
                    type.AddEnumValue("ParkingArea", global::Bing.Maps.VenueMaps.VenueEntityType.ParkingArea);
                    type.AddEnumValue("PublicArea", global::Bing.Maps.VenueMaps.VenueEntityType.PublicArea);
                    type.AddEnumValue("Railroad", global::Bing.Maps.VenueMaps.VenueEntityType.Railroad);
                    type.AddEnumValue("Room", global::Bing.Maps.VenueMaps.VenueEntityType.Room);
                    type.AddEnumValue("SecureArea", global::Bing.Maps.VenueMaps.VenueEntityType.SecureArea);
                    type.AddEnumValue("SecurityLine", global::Bing.Maps.VenueMaps.VenueEntityType.SecurityLine);
                    type.AddEnumValue("Shop", global::Bing.Maps.VenueMaps.VenueEntityType.Shop);
                    type.AddEnumValue("ShopFood", global::Bing.Maps.VenueMaps.VenueEntityType.ShopFood);
                    type.AddEnumValue("SpecialArea", global::Bing.Maps.VenueMaps.VenueEntityType.SpecialArea);
                    type.AddEnumValue("SpecialRoom", global::Bing.Maps.VenueMaps.VenueEntityType.SpecialRoom);
                    type.AddEnumValue("Subway", global::Bing.Maps.VenueMaps.VenueEntityType.Subway);
                    type.AddEnumValue("Terminal", global::Bing.Maps.VenueMaps.VenueEntityType.Terminal);
                    type.AddEnumValue("Text", global::Bing.Maps.VenueMaps.VenueEntityType.Text);
                    type.AddEnumValue("TicketVendingMachine", global::Bing.Maps.VenueMaps.VenueEntityType.TicketVendingMachine);
                    type.AddEnumValue("Transportation", global::Bing.Maps.VenueMaps.VenueEntityType.Transportation);
                    type.AddEnumValue("VenuePatio", global::Bing.Maps.VenueMaps.VenueEntityType.VenuePatio);
                    xamlType = type;
                }
                break;
            case 90:
                {
                    var type = new global::Eldelia.Bing_Art_Finder_XamlTypeInfo.XamlUserType(this, typeName, userType, GetXamlTypeByName("Object"));
                    type.CollectionAdd = VectorAdd_90_LocationCollection;
                    type.SetIsReturnTypeStub();
                    xamlType = type;
                }
                break;
            case 91:
                {
                    var type = new global::Eldelia.Bing_Art_Finder_XamlTypeInfo.XamlUserType(this, typeName, userType, GetXamlTypeByName("Object"));
                    type.SetIsReturnTypeStub();
                    xamlType = type;
                }
                break;
            case 92:
                {
                    var type = new global::Eldelia.Bing_Art_Finder_XamlTypeInfo.XamlUserType(this, typeName, userType, GetXamlTypeByName("Bing.Maps.MapAddress"));
                    type.SetIsReturnTypeStub();
                    xamlType = type;
                }
                break;
            case 93:
                {
                    xamlType = new global::Eldelia.Bing_Art_Finder_XamlTypeInfo.XamlUserType(this, typeName, userType, GetXamlTypeByName("Windows.UI.Xaml.DependencyObject"));
                }
                break;
            case 94:
                {
                    var type = new global::Eldelia.Bing_Art_Finder_XamlTypeInfo.XamlUserType(this, typeName, userType, GetXamlTypeByName("System.Enum"));
                    type.AddEnumValue("TopLeft", global::Bing.Maps.PushpinOffset.TopLeft);
                    type.AddEnumValue("TopCenter", global::Bing.Maps.PushpinOffset.TopCenter);
                    type.AddEnumValue("TopRight", global::Bing.Maps.PushpinOffset.TopRight);
                    type.AddEnumValue("CenterLeft", global::Bing.Maps.PushpinOffset.CenterLeft);
                    type.AddEnumValue("Center", global::Bing.Maps.PushpinOffset.Center);
                    type.AddEnumValue("CenterRight", global::Bing.Maps.PushpinOffset.CenterRight);
                    type.AddEnumValue("BottomLeft", global::Bing.Maps.PushpinOffset.BottomLeft);
                    type.AddEnumValue("BottomCenter", global::Bing.Maps.PushpinOffset.BottomCenter);
                    type.AddEnumValue("BottomRight", global::Bing.Maps.PushpinOffset.BottomRight);
                    xamlType = type;
                }
                break;
            case 95:
                {
                    var type = new global::Eldelia.Bing_Art_Finder_XamlTypeInfo.XamlUserType(this, typeName, userType, GetXamlTypeByName("Object"));
                    type.AddMemberName("Warnings");
                    type.AddMemberName("IconColor");
                    type.AddMemberName("AutomationName");
                    type.AddMemberName("Hint");
                    type.AddMemberName("Icon");
                    type.AddMemberName("Index");
                    type.AddMemberName("RouteLegIndex");
                    type.AddMemberName("TransitStop");
                    type.AddMemberName("TransitDepartureTime");
                    type.AddMemberName("TransitArrivalTime");
                    type.AddMemberName("TransitArrivalInstructionHeader");
                    type.AddMemberName("TransitArrivalInstruction");
                    type.AddMemberName("TransitInstructionHeader");
                    type.AddMemberName("DisplayIndex");
                    type.AddMemberName("Instruction");
                    type.AddMemberName("Distance");
                    type.SetIsBindable();
                    xamlType = type;
                }
                break;
            case 96:
                {
                    xamlType = new global::Eldelia.Bing_Art_Finder_XamlTypeInfo.XamlSystemBaseType(typeName, userType);
                }
                break;
            case 97:
                {
                    var type = new global::Eldelia.Bing_Art_Finder_XamlTypeInfo.XamlUserType(this, typeName, userType, GetXamlTypeByName("Object"));
                    type.Activator = Activate_97_RouteLegDataSource;
                    type.AddMemberName("Items");
                    type.AddMemberName("AutomationName");
                    type.AddMemberName("Header");
                    type.SetIsBindable();
                    xamlType = type;
                }
                break;
            case 98:
                {
                    var type = new global::Eldelia.Bing_Art_Finder_XamlTypeInfo.XamlUserType(this, typeName, userType, GetXamlTypeByName("Object"));
                    type.Activator = Activate_98_TransitRouteDataSource;
                    type.AddMemberName("AutomationName");
                    type.AddMemberName("Icon");
                    type.AddMemberName("Summary");
                    type.SetIsBindable();
                    xamlType = type;
                }
                break;
            case 99:
                {
                    var type = new global::Eldelia.Bing_Art_Finder_XamlTypeInfo.XamlUserType(this, typeName, userType, GetXamlTypeByName("Windows.UI.Xaml.Controls.DataTemplateSelector"));
                    type.Activator = Activate_99_RouteLegDataTemplateSelector;
                    type.AddMemberName("RouteLegHeaderItemTemplate");
                    type.AddMemberName("GroupRouteLegHeaderItemTemplate");
                    type.AddMemberName("WalkItineraryItemTemplate");
                    type.AddMemberName("TransitWaypointTemplate");
                    type.AddMemberName("TransitItineraryItemTemplate");
                    type.AddMemberName("ItineraryItemTemplate");
                    type.AddMemberName("WaypointTemplate");
                    type.SetIsBindable();
                    xamlType = type;
                }
                break;
            case 100:
                {
                    xamlType = new global::Eldelia.Bing_Art_Finder_XamlTypeInfo.XamlSystemBaseType(typeName, userType);
                }
                break;
            case 101:
                {
                    xamlType = new global::Eldelia.Bing_Art_Finder_XamlTypeInfo.XamlSystemBaseType(typeName, userType);
                }
                break;
            case 102:
                {
                    var type = new global::Eldelia.Bing_Art_Finder_XamlTypeInfo.XamlUserType(this, typeName, userType, GetXamlTypeByName("Windows.UI.Xaml.Controls.StyleSelector"));
                    type.Activator = Activate_102_DirectionsContainerSelector;
                    type.AddMemberName("UnSelectableStyle");
                    type.AddMemberName("SelectableStyle");
                    type.SetIsBindable();
                    xamlType = type;
                }
                break;
            case 103:
                {
                    xamlType = new global::Eldelia.Bing_Art_Finder_XamlTypeInfo.XamlSystemBaseType(typeName, userType);
                }
                break;
            case 104:
                {
                    xamlType = new global::Eldelia.Bing_Art_Finder_XamlTypeInfo.XamlSystemBaseType(typeName, userType);
                }
                break;
            case 105:
                {
                    var type = new global::Eldelia.Bing_Art_Finder_XamlTypeInfo.XamlUserType(this, typeName, userType, GetXamlTypeByName("Object"));
                    type.AddMemberName("Type");
                    type.AddMemberName("Severity");
                    type.AddMemberName("Message");
                    type.SetIsBindable();
                    xamlType = type;
                }
                break;
            case 106:
                {
                    var type = new global::Eldelia.Bing_Art_Finder_XamlTypeInfo.XamlUserType(this, typeName, userType, GetXamlTypeByName("System.Enum"));
                    type.AddEnumValue("None", global::Bing.Maps.Directions.WarningType.None);
                    type.AddEnumValue("Accident", global::Bing.Maps.Directions.WarningType.Accident);
                    type.AddEnumValue("AdminDivisionChange", global::Bing.Maps.Directions.WarningType.AdminDivisionChange);
                    type.AddEnumValue("BlockedRoad", global::Bing.Maps.Directions.WarningType.BlockedRoad);
                    type.AddEnumValue("CheckTimetable", global::Bing.Maps.Directions.WarningType.CheckTimetable);
                    type.AddEnumValue("Congestion", global::Bing.Maps.Directions.WarningType.Congestion);
                    type.AddEnumValue("CountryChange", global::Bing.Maps.Directions.WarningType.CountryChange);
                    type.AddEnumValue("DisabledVehicle", global::Bing.Maps.Directions.WarningType.DisabledVehicle);
                    type.AddEnumValue("GateAccess", global::Bing.Maps.Directions.WarningType.GateAccess);
                    type.AddEnumValue("GetOffTransit", global::Bing.Maps.Directions.WarningType.GetOffTransit);
                    type.AddEnumValue("GetOnTransit", global::Bing.Maps.Directions.WarningType.GetOnTransit);
                    type.AddEnumValue("IllegalUTurn", global::Bing.Maps.Directions.WarningType.IllegalUTurn);
                    type.AddEnumValue("MassTransit", global::Bing.Maps.Directions.WarningType.MassTransit);
                    type.AddEnumValue("Miscellaneous", global::Bing.Maps.Directions.WarningType.Miscellaneous);
                    type.AddEnumValue("NoIncident", global::Bing.Maps.Directions.WarningType.NoIncident);
                    type.AddEnumValue("Other", global::Bing.Maps.Directions.WarningType.Other);
                    type.AddEnumValue("OtherNews", global::Bing.Maps.Directions.WarningType.OtherNews);
                    type.AddEnumValue("OtherTrafficIncidents", global::Bing.Maps.Directions.WarningType.OtherTrafficIncidents);
                    type.AddEnumValue("PlannedEvents", global::Bing.Maps.Directions.WarningType.PlannedEvents);
                    type.AddEnumValue("PrivateRoad", global::Bing.Maps.Directions.WarningType.PrivateRoad);
                    type.AddEnumValue("RestrictedTurn", global::Bing.Maps.Directions.WarningType.RestrictedTurn);
                    type.AddEnumValue("RoadClosures", global::Bing.Maps.Directions.WarningType.RoadClosures);
                    type.AddEnumValue("RoadHazard", global::Bing.Maps.Directions.WarningType.RoadHazard);
                    type.AddEnumValue("ScheduledConstruction", global::Bing.Maps.Directions.WarningType.ScheduledConstruction);
                    type.AddEnumValue("SeasonalClosures", global::Bing.Maps.Directions.WarningType.SeasonalClosures);
                    type.AddEnumValue("Tollbooth", global::Bing.Maps.Directions.WarningType.Tollbooth);
                    type.AddEnumValue("WarningTypeTollRoad", global::Bing.Maps.Directions.WarningType.WarningTypeTollRoad);
                    type.AddEnumValue("TollZoneEnter", global::Bing.Maps.Directions.WarningType.TollZoneEnter);
                    type.AddEnumValue("TollZoneExit", global::Bing.Maps.Directions.WarningType.TollZoneExit);
                    type.AddEnumValue("TrafficFlow", global::Bing.Maps.Directions.WarningType.TrafficFlow);
                    type.AddEnumValue("TransitLineChange", global::Bing.Maps.Directions.WarningType.TransitLineChange);
                    type.AddEnumValue("UnpavedRoad", global::Bing.Maps.Directions.WarningType.UnpavedRoad);
                    type.AddEnumValue("Weather", global::Bing.Maps.Directions.WarningType.Weather);
                    xamlType = type;
                }
                break;
            case 107:
                {
                    var type = new global::Eldelia.Bing_Art_Finder_XamlTypeInfo.XamlUserType(this, typeName, userType, GetXamlTypeByName("System.Enum"));
                    type.AddEnumValue("None", global::Bing.Maps.Directions.WarningSeverity.None);
                    type.AddEnumValue("LowImpact", global::Bing.Maps.Directions.WarningSeverity.LowImpact);
                    type.AddEnumValue("Minor", global::Bing.Maps.Directions.WarningSeverity.Minor);
                    type.AddEnumValue("Moderate", global::Bing.Maps.Directions.WarningSeverity.Moderate);
                    type.AddEnumValue("Serious", global::Bing.Maps.Directions.WarningSeverity.Serious);
                    xamlType = type;
                }
                break;
            }
            return xamlType;
        }
    }
}
