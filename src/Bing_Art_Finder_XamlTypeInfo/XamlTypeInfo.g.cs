using System;
using System.Collections.Generic;
#pragma warning disable 1591

namespace Eldelia.Bing_Art_Finder_XamlTypeInfo
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks","4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    partial class XamlTypeInfoProvider
    {
        private string[] _typeNameTable;
        private Type[] _typeTable;
        private List<global::Windows.UI.Xaml.Markup.IXamlMetadataProvider> _otherProviders;

        public global::Windows.UI.Xaml.Markup.IXamlType GetXamlTypeByType(Type type)
        {
            global::Windows.UI.Xaml.Markup.IXamlType result;
            if (_xamlTypeCacheByType.TryGetValue(type, out result))
            {
                return result;
            }

            int typeIndex = LookupTypeIndexByType(type);
            if (typeIndex != -1)
            {
                result = CreateXamlType(typeIndex);
            }
            var interstitialXamlType = result as XamlUserType;
            if (result == null || 
                (interstitialXamlType != null && interstitialXamlType.IsReturnTypeStub && !interstitialXamlType.IsLocalType))
            {
                // Check other metadata providers.
                var otherXamlType = CheckOtherMetadataProvidersForType(type);
                if (otherXamlType != null)
                {
                    if (otherXamlType.IsConstructible || result == null)
                    {
                        result = otherXamlType;
                    }
                }
            }

            if (result != null)
            {
                _xamlTypeCacheByName.Add(result.FullName, result);
                _xamlTypeCacheByType.Add(result.UnderlyingType, result);
            }

            return result;
        }

        public global::Windows.UI.Xaml.Markup.IXamlType GetXamlTypeByName(string typeName)
        {
            if (string.IsNullOrEmpty(typeName))
                return null;

            global::Windows.UI.Xaml.Markup.IXamlType result;
            if (_xamlTypeCacheByName.TryGetValue(typeName, out result))
            {
                return result;
            }

            int typeIndex = LookupTypeIndexByName(typeName);
            if (typeIndex != -1)
            {
                result = CreateXamlType(typeIndex);
            }
            var interstitialXamlType = result as XamlUserType;
            if (result == null ||
                (interstitialXamlType != null && interstitialXamlType.IsReturnTypeStub && !interstitialXamlType.IsLocalType))
            {
                // Check other metadata providers.
                var otherXamlType = CheckOtherMetadataProvidersForName(typeName);
                if (otherXamlType != null)
                {
                    if (otherXamlType.IsConstructible || result == null)
                    {
                        result = otherXamlType;
                    }
                }
            }

            if (result != null)
            {
                _xamlTypeCacheByName.Add(result.FullName, result);
                _xamlTypeCacheByType.Add(result.UnderlyingType, result);
            }

            return result;
        }

        public global::Windows.UI.Xaml.Markup.IXamlMember GetMemberByLongName(string longMemberName)
        {
            if (string.IsNullOrEmpty(longMemberName))
                return null;

            global::Windows.UI.Xaml.Markup.IXamlMember xamlMember;
            if (_xamlMembers.TryGetValue(longMemberName, out xamlMember))
            {
                return xamlMember;
            }
            xamlMember = CreateXamlMember(longMemberName);
            if (xamlMember != null)
            {
                _xamlMembers.Add(longMemberName, xamlMember);
            }
            return xamlMember;
        }

        private void InitTypeTables()
        {
            _typeNameTable = new string[108];
            _typeNameTable[0] = "Eldelia.Slideshow";
            _typeNameTable[1] = "Windows.UI.Xaml.Controls.Page";
            _typeNameTable[2] = "Windows.UI.Xaml.Controls.UserControl";
            _typeNameTable[3] = "Boolean";
            _typeNameTable[4] = "Windows.UI.Xaml.Controls.Image";
            _typeNameTable[5] = "Windows.UI.Xaml.Controls.CheckBox";
            _typeNameTable[6] = "Windows.UI.Xaml.Controls.ProgressRing";
            _typeNameTable[7] = "Eldelia.Custompin4";
            _typeNameTable[8] = "Eldelia.Custompin3";
            _typeNameTable[9] = "Eldelia.Custompin2";
            _typeNameTable[10] = "Eldelia.Live";
            _typeNameTable[11] = "Eldelia.StarMinusCyan";
            _typeNameTable[12] = "Eldelia.StarMinusGreen";
            _typeNameTable[13] = "Eldelia.StarMinusYellow";
            _typeNameTable[14] = "Eldelia.Lock";
            _typeNameTable[15] = "Eldelia.StarPlusCyan";
            _typeNameTable[16] = "Eldelia.StarPlusGreen";
            _typeNameTable[17] = "Eldelia.StarPlusYellow";
            _typeNameTable[18] = "Eldelia.Options11";
            _typeNameTable[19] = "Windows.UI.Xaml.Controls.SettingsFlyout";
            _typeNameTable[20] = "Windows.UI.Xaml.Controls.ContentControl";
            _typeNameTable[21] = "Eldelia.SearchPane";
            _typeNameTable[22] = "String";
            _typeNameTable[23] = "Eldelia.Wiki";
            _typeNameTable[24] = "Bing.Maps.Map";
            _typeNameTable[25] = "Windows.UI.Xaml.Controls.Control";
            _typeNameTable[26] = "Bing.Maps.MapUIElementCollection";
            _typeNameTable[27] = "Object";
            _typeNameTable[28] = "Windows.UI.Xaml.UIElement";
            _typeNameTable[29] = "Bing.Maps.MapType";
            _typeNameTable[30] = "System.Enum";
            _typeNameTable[31] = "System.ValueType";
            _typeNameTable[32] = "Bing.Maps.Search.SearchManager";
            _typeNameTable[33] = "Bing.Maps.Traffic.TrafficManager";
            _typeNameTable[34] = "Bing.Maps.Directions.DirectionsManager";
            _typeNameTable[35] = "Bing.Maps.VenueMaps.VenueManager";
            _typeNameTable[36] = "Bing.Maps.MapForegroundPosition";
            _typeNameTable[37] = "Bing.Maps.MapTileLayerCollection";
            _typeNameTable[38] = "Bing.Maps.MapTileLayer";
            _typeNameTable[39] = "Windows.UI.Xaml.DependencyObject";
            _typeNameTable[40] = "Bing.Maps.LocationRectCollection";
            _typeNameTable[41] = "Bing.Maps.LocationRect";
            _typeNameTable[42] = "Double";
            _typeNameTable[43] = "Bing.Maps.Location";
            _typeNameTable[44] = "Int32";
            _typeNameTable[45] = "Bing.Maps.MapShapeLayerCollection";
            _typeNameTable[46] = "Bing.Maps.MapShapeLayer";
            _typeNameTable[47] = "Bing.Maps.MapShapeCollection";
            _typeNameTable[48] = "Bing.Maps.MapShape";
            _typeNameTable[49] = "Bing.Maps.Traffic.TrafficIncidentPushpinOptions";
            _typeNameTable[50] = "Bing.Maps.Directions.DirectionsUIEventManager";
            _typeNameTable[51] = "Bing.Maps.Directions.DirectionsRenderOptions";
            _typeNameTable[52] = "Bing.Maps.PreloadArea";
            _typeNameTable[53] = "Bing.Maps.MapViewRestriction";
            _typeNameTable[54] = "Eldelia.Minimap";
            _typeNameTable[55] = "Eldelia.Suggestion";
            _typeNameTable[56] = "Eldelia.PlaceMarker";
            _typeNameTable[57] = "Eldelia.Warning";
            _typeNameTable[58] = "Eldelia.Sample";
            _typeNameTable[59] = "Eldelia.HomeSamplesShort";
            _typeNameTable[60] = "Eldelia.NamePlate";
            _typeNameTable[61] = "Eldelia.ArtStrip";
            _typeNameTable[62] = "Eldelia.Scalebox";
            _typeNameTable[63] = "Eldelia.GalleryStrip";
            _typeNameTable[64] = "Eldelia.Settings";
            _typeNameTable[65] = "Windows.UI.Xaml.Controls.StackPanel";
            _typeNameTable[66] = "Eldelia.HomeSamples";
            _typeNameTable[67] = "Eldelia.Options";
            _typeNameTable[68] = "Eldelia.About";
            _typeNameTable[69] = "Eldelia.Custompin";
            _typeNameTable[70] = "Eldelia.StarMinus";
            _typeNameTable[71] = "Eldelia.StarPlus";
            _typeNameTable[72] = "Eldelia.Artbox";
            _typeNameTable[73] = "Eldelia.Infobox";
            _typeNameTable[74] = "Eldelia.SearchStrip";
            _typeNameTable[75] = "Eldelia.MainPage";
            _typeNameTable[76] = "Windows.UI.Xaml.Controls.ScrollViewer";
            _typeNameTable[77] = "Windows.UI.Xaml.Controls.Grid";
            _typeNameTable[78] = "Bing.Maps.Directions.DirectionsPolylineRenderOptions";
            _typeNameTable[79] = "Bing.Maps.Directions.DirectionsPushpinRenderOptions";
            _typeNameTable[80] = "Windows.UI.Xaml.Media.Brush";
            _typeNameTable[81] = "Windows.UI.Xaml.Controls.ControlTemplate";
            _typeNameTable[82] = "Bing.Maps.Pushpin";
            _typeNameTable[83] = "Bing.Maps.MapItemsControl";
            _typeNameTable[84] = "Windows.UI.Xaml.Controls.ItemsControl";
            _typeNameTable[85] = "Bing.Maps.VenueMaps.VenueFloorDataSource";
            _typeNameTable[86] = "Windows.Foundation.Collections.IObservableVector`1<Object>";
            _typeNameTable[87] = "Bing.Maps.VenueMaps.VenueEntity";
            _typeNameTable[88] = "Windows.UI.Color";
            _typeNameTable[89] = "Bing.Maps.VenueMaps.VenueEntityType";
            _typeNameTable[90] = "Bing.Maps.LocationCollection";
            _typeNameTable[91] = "Bing.Maps.VenueMaps.Floor";
            _typeNameTable[92] = "Bing.Maps.VenueMaps.VenueAddress";
            _typeNameTable[93] = "Bing.Maps.MapAddress";
            _typeNameTable[94] = "Bing.Maps.PushpinOffset";
            _typeNameTable[95] = "Bing.Maps.Directions.ItineraryItemDataSource";
            _typeNameTable[96] = "UInt32";
            _typeNameTable[97] = "Bing.Maps.Directions.RouteLegDataSource";
            _typeNameTable[98] = "Bing.Maps.Directions.TransitRouteDataSource";
            _typeNameTable[99] = "Bing.Maps.Directions.RouteLegDataTemplateSelector";
            _typeNameTable[100] = "Windows.UI.Xaml.Controls.DataTemplateSelector";
            _typeNameTable[101] = "Windows.UI.Xaml.DataTemplate";
            _typeNameTable[102] = "Bing.Maps.Directions.DirectionsContainerSelector";
            _typeNameTable[103] = "Windows.UI.Xaml.Controls.StyleSelector";
            _typeNameTable[104] = "Windows.UI.Xaml.Style";
            _typeNameTable[105] = "Bing.Maps.Directions.Warning";
            _typeNameTable[106] = "Bing.Maps.Directions.WarningType";
            _typeNameTable[107] = "Bing.Maps.Directions.WarningSeverity";

            _typeTable = new Type[108];
            _typeTable[0] = typeof(global::Eldelia.Slideshow);
            _typeTable[1] = typeof(global::Windows.UI.Xaml.Controls.Page);
            _typeTable[2] = typeof(global::Windows.UI.Xaml.Controls.UserControl);
            _typeTable[3] = typeof(global::System.Boolean);
            _typeTable[4] = typeof(global::Windows.UI.Xaml.Controls.Image);
            _typeTable[5] = typeof(global::Windows.UI.Xaml.Controls.CheckBox);
            _typeTable[6] = typeof(global::Windows.UI.Xaml.Controls.ProgressRing);
            _typeTable[7] = typeof(global::Eldelia.Custompin4);
            _typeTable[8] = typeof(global::Eldelia.Custompin3);
            _typeTable[9] = typeof(global::Eldelia.Custompin2);
            _typeTable[10] = typeof(global::Eldelia.Live);
            _typeTable[11] = typeof(global::Eldelia.StarMinusCyan);
            _typeTable[12] = typeof(global::Eldelia.StarMinusGreen);
            _typeTable[13] = typeof(global::Eldelia.StarMinusYellow);
            _typeTable[14] = typeof(global::Eldelia.Lock);
            _typeTable[15] = typeof(global::Eldelia.StarPlusCyan);
            _typeTable[16] = typeof(global::Eldelia.StarPlusGreen);
            _typeTable[17] = typeof(global::Eldelia.StarPlusYellow);
            _typeTable[18] = typeof(global::Eldelia.Options11);
            _typeTable[19] = typeof(global::Windows.UI.Xaml.Controls.SettingsFlyout);
            _typeTable[20] = typeof(global::Windows.UI.Xaml.Controls.ContentControl);
            _typeTable[21] = typeof(global::Eldelia.SearchPane);
            _typeTable[22] = typeof(global::System.String);
            _typeTable[23] = typeof(global::Eldelia.Wiki);
            _typeTable[24] = typeof(global::Bing.Maps.Map);
            _typeTable[25] = typeof(global::Windows.UI.Xaml.Controls.Control);
            _typeTable[26] = typeof(global::Bing.Maps.MapUIElementCollection);
            _typeTable[27] = typeof(global::System.Object);
            _typeTable[28] = typeof(global::Windows.UI.Xaml.UIElement);
            _typeTable[29] = typeof(global::Bing.Maps.MapType);
            _typeTable[30] = typeof(global::System.Enum);
            _typeTable[31] = typeof(global::System.ValueType);
            _typeTable[32] = typeof(global::Bing.Maps.Search.SearchManager);
            _typeTable[33] = typeof(global::Bing.Maps.Traffic.TrafficManager);
            _typeTable[34] = typeof(global::Bing.Maps.Directions.DirectionsManager);
            _typeTable[35] = typeof(global::Bing.Maps.VenueMaps.VenueManager);
            _typeTable[36] = typeof(global::Bing.Maps.MapForegroundPosition);
            _typeTable[37] = typeof(global::Bing.Maps.MapTileLayerCollection);
            _typeTable[38] = typeof(global::Bing.Maps.MapTileLayer);
            _typeTable[39] = typeof(global::Windows.UI.Xaml.DependencyObject);
            _typeTable[40] = typeof(global::Bing.Maps.LocationRectCollection);
            _typeTable[41] = typeof(global::Bing.Maps.LocationRect);
            _typeTable[42] = typeof(global::System.Double);
            _typeTable[43] = typeof(global::Bing.Maps.Location);
            _typeTable[44] = typeof(global::System.Int32);
            _typeTable[45] = typeof(global::Bing.Maps.MapShapeLayerCollection);
            _typeTable[46] = typeof(global::Bing.Maps.MapShapeLayer);
            _typeTable[47] = typeof(global::Bing.Maps.MapShapeCollection);
            _typeTable[48] = typeof(global::Bing.Maps.MapShape);
            _typeTable[49] = typeof(global::Bing.Maps.Traffic.TrafficIncidentPushpinOptions);
            _typeTable[50] = typeof(global::Bing.Maps.Directions.DirectionsUIEventManager);
            _typeTable[51] = typeof(global::Bing.Maps.Directions.DirectionsRenderOptions);
            _typeTable[52] = typeof(global::Bing.Maps.PreloadArea);
            _typeTable[53] = typeof(global::Bing.Maps.MapViewRestriction);
            _typeTable[54] = typeof(global::Eldelia.Minimap);
            _typeTable[55] = typeof(global::Eldelia.Suggestion);
            _typeTable[56] = typeof(global::Eldelia.PlaceMarker);
            _typeTable[57] = typeof(global::Eldelia.Warning);
            _typeTable[58] = typeof(global::Eldelia.Sample);
            _typeTable[59] = typeof(global::Eldelia.HomeSamplesShort);
            _typeTable[60] = typeof(global::Eldelia.NamePlate);
            _typeTable[61] = typeof(global::Eldelia.ArtStrip);
            _typeTable[62] = typeof(global::Eldelia.Scalebox);
            _typeTable[63] = typeof(global::Eldelia.GalleryStrip);
            _typeTable[64] = typeof(global::Eldelia.Settings);
            _typeTable[65] = typeof(global::Windows.UI.Xaml.Controls.StackPanel);
            _typeTable[66] = typeof(global::Eldelia.HomeSamples);
            _typeTable[67] = typeof(global::Eldelia.Options);
            _typeTable[68] = typeof(global::Eldelia.About);
            _typeTable[69] = typeof(global::Eldelia.Custompin);
            _typeTable[70] = typeof(global::Eldelia.StarMinus);
            _typeTable[71] = typeof(global::Eldelia.StarPlus);
            _typeTable[72] = typeof(global::Eldelia.Artbox);
            _typeTable[73] = typeof(global::Eldelia.Infobox);
            _typeTable[74] = typeof(global::Eldelia.SearchStrip);
            _typeTable[75] = typeof(global::Eldelia.MainPage);
            _typeTable[76] = typeof(global::Windows.UI.Xaml.Controls.ScrollViewer);
            _typeTable[77] = typeof(global::Windows.UI.Xaml.Controls.Grid);
            _typeTable[78] = typeof(global::Bing.Maps.Directions.DirectionsPolylineRenderOptions);
            _typeTable[79] = typeof(global::Bing.Maps.Directions.DirectionsPushpinRenderOptions);
            _typeTable[80] = typeof(global::Windows.UI.Xaml.Media.Brush);
            _typeTable[81] = typeof(global::Windows.UI.Xaml.Controls.ControlTemplate);
            _typeTable[82] = typeof(global::Bing.Maps.Pushpin);
            _typeTable[83] = typeof(global::Bing.Maps.MapItemsControl);
            _typeTable[84] = typeof(global::Windows.UI.Xaml.Controls.ItemsControl);
            _typeTable[85] = typeof(global::Bing.Maps.VenueMaps.VenueFloorDataSource);
            _typeTable[86] = typeof(global::Windows.Foundation.Collections.IObservableVector<object>);
            _typeTable[87] = typeof(global::Bing.Maps.VenueMaps.VenueEntity);
            _typeTable[88] = typeof(global::Windows.UI.Color);
            _typeTable[89] = typeof(global::Bing.Maps.VenueMaps.VenueEntityType);
            _typeTable[90] = typeof(global::Bing.Maps.LocationCollection);
            _typeTable[91] = typeof(global::Bing.Maps.VenueMaps.Floor);
            _typeTable[92] = typeof(global::Bing.Maps.VenueMaps.VenueAddress);
            _typeTable[93] = typeof(global::Bing.Maps.MapAddress);
            _typeTable[94] = typeof(global::Bing.Maps.PushpinOffset);
            _typeTable[95] = typeof(global::Bing.Maps.Directions.ItineraryItemDataSource);
            _typeTable[96] = typeof(global::System.UInt32);
            _typeTable[97] = typeof(global::Bing.Maps.Directions.RouteLegDataSource);
            _typeTable[98] = typeof(global::Bing.Maps.Directions.TransitRouteDataSource);
            _typeTable[99] = typeof(global::Bing.Maps.Directions.RouteLegDataTemplateSelector);
            _typeTable[100] = typeof(global::Windows.UI.Xaml.Controls.DataTemplateSelector);
            _typeTable[101] = typeof(global::Windows.UI.Xaml.DataTemplate);
            _typeTable[102] = typeof(global::Bing.Maps.Directions.DirectionsContainerSelector);
            _typeTable[103] = typeof(global::Windows.UI.Xaml.Controls.StyleSelector);
            _typeTable[104] = typeof(global::Windows.UI.Xaml.Style);
            _typeTable[105] = typeof(global::Bing.Maps.Directions.Warning);
            _typeTable[106] = typeof(global::Bing.Maps.Directions.WarningType);
            _typeTable[107] = typeof(global::Bing.Maps.Directions.WarningSeverity);
        }

        private int LookupTypeIndexByName(string typeName)
        {
            if (_typeNameTable == null)
            {
                InitTypeTables();
            }

            for (int i=0; i<_typeNameTable.Length; i++)
            {
                if (string.CompareOrdinal(_typeNameTable[i], typeName)==0)
                {
                    return i;
                }
            }

            return -1;
        }

        private int LookupTypeIndexByType(Type type)
        {
            if (_typeTable == null)
            {
                InitTypeTables();
            }

            for (int i=0; i<_typeTable.Length; i++)
            {
                if(type ==_typeTable[i])
                {
                    return i;
                }
            }

            return -1;
        }

        private object Activate_0_Slideshow() { return new global::Eldelia.Slideshow(); }
        private object Activate_7_Custompin4() { return new global::Eldelia.Custompin4(); }
        private object Activate_8_Custompin3() { return new global::Eldelia.Custompin3(); }
        private object Activate_10_Live() { return new global::Eldelia.Live(); }
        private object Activate_11_StarMinusCyan() { return new global::Eldelia.StarMinusCyan(); }
        private object Activate_12_StarMinusGreen() { return new global::Eldelia.StarMinusGreen(); }
        private object Activate_13_StarMinusYellow() { return new global::Eldelia.StarMinusYellow(); }
        private object Activate_14_Lock() { return new global::Eldelia.Lock(); }
        private object Activate_15_StarPlusCyan() { return new global::Eldelia.StarPlusCyan(); }
        private object Activate_16_StarPlusGreen() { return new global::Eldelia.StarPlusGreen(); }
        private object Activate_17_StarPlusYellow() { return new global::Eldelia.StarPlusYellow(); }
        private object Activate_18_Options11() { return new global::Eldelia.Options11(); }
        private object Activate_21_SearchPane() { return new global::Eldelia.SearchPane(); }
        private object Activate_24_Map() { return new global::Bing.Maps.Map(); }
        private object Activate_26_MapUIElementCollection() { return new global::Bing.Maps.MapUIElementCollection(); }
        private object Activate_37_MapTileLayerCollection() { return new global::Bing.Maps.MapTileLayerCollection(); }
        private object Activate_38_MapTileLayer() { return new global::Bing.Maps.MapTileLayer(); }
        private object Activate_40_LocationRectCollection() { return new global::Bing.Maps.LocationRectCollection(); }
        private object Activate_41_LocationRect() { return new global::Bing.Maps.LocationRect(); }
        private object Activate_43_Location() { return new global::Bing.Maps.Location(); }
        private object Activate_45_MapShapeLayerCollection() { return new global::Bing.Maps.MapShapeLayerCollection(); }
        private object Activate_46_MapShapeLayer() { return new global::Bing.Maps.MapShapeLayer(); }
        private object Activate_47_MapShapeCollection() { return new global::Bing.Maps.MapShapeCollection(); }
        private object Activate_49_TrafficIncidentPushpinOptions() { return new global::Bing.Maps.Traffic.TrafficIncidentPushpinOptions(); }
        private object Activate_50_DirectionsUIEventManager() { return new global::Bing.Maps.Directions.DirectionsUIEventManager(); }
        private object Activate_51_DirectionsRenderOptions() { return new global::Bing.Maps.Directions.DirectionsRenderOptions(); }
        private object Activate_54_Minimap() { return new global::Eldelia.Minimap(); }
        private object Activate_56_PlaceMarker() { return new global::Eldelia.PlaceMarker(); }
        private object Activate_57_Warning() { return new global::Eldelia.Warning(); }
        private object Activate_58_Sample() { return new global::Eldelia.Sample(); }
        private object Activate_59_HomeSamplesShort() { return new global::Eldelia.HomeSamplesShort(); }
        private object Activate_62_Scalebox() { return new global::Eldelia.Scalebox(); }
        private object Activate_64_Settings() { return new global::Eldelia.Settings(); }
        private object Activate_66_HomeSamples() { return new global::Eldelia.HomeSamples(); }
        private object Activate_67_Options() { return new global::Eldelia.Options(); }
        private object Activate_68_About() { return new global::Eldelia.About(); }
        private object Activate_69_Custompin() { return new global::Eldelia.Custompin(); }
        private object Activate_70_StarMinus() { return new global::Eldelia.StarMinus(); }
        private object Activate_71_StarPlus() { return new global::Eldelia.StarPlus(); }
        private object Activate_74_SearchStrip() { return new global::Eldelia.SearchStrip(); }
        private object Activate_75_MainPage() { return new global::Eldelia.MainPage(); }
        private object Activate_78_DirectionsPolylineRenderOptions() { return new global::Bing.Maps.Directions.DirectionsPolylineRenderOptions(); }
        private object Activate_79_DirectionsPushpinRenderOptions() { return new global::Bing.Maps.Directions.DirectionsPushpinRenderOptions(); }
        private object Activate_82_Pushpin() { return new global::Bing.Maps.Pushpin(); }
        private object Activate_83_MapItemsControl() { return new global::Bing.Maps.MapItemsControl(); }
        private object Activate_85_VenueFloorDataSource() { return new global::Bing.Maps.VenueMaps.VenueFloorDataSource(); }
        private object Activate_90_LocationCollection() { return new global::Bing.Maps.LocationCollection(); }
        private object Activate_97_RouteLegDataSource() { return new global::Bing.Maps.Directions.RouteLegDataSource(); }
        private object Activate_98_TransitRouteDataSource() { return new global::Bing.Maps.Directions.TransitRouteDataSource(); }
        private object Activate_99_RouteLegDataTemplateSelector() { return new global::Bing.Maps.Directions.RouteLegDataTemplateSelector(); }
        private object Activate_102_DirectionsContainerSelector() { return new global::Bing.Maps.Directions.DirectionsContainerSelector(); }

        private void VectorAdd_26_MapUIElementCollection(object instance, object item)
        {
            var collection = (ICollection<global::Windows.UI.Xaml.UIElement>)instance;
            var vectorItem = (global::Windows.UI.Xaml.UIElement)item;
            collection.Add(vectorItem);
        }
        private void VectorAdd_37_MapTileLayerCollection(object instance, object item)
        {
            var collection = (ICollection<global::Bing.Maps.MapTileLayer>)instance;
            var vectorItem = (global::Bing.Maps.MapTileLayer)item;
            collection.Add(vectorItem);
        }
        private void VectorAdd_40_LocationRectCollection(object instance, object item)
        {
            var collection = (ICollection<global::Bing.Maps.LocationRect>)instance;
            var vectorItem = (global::Bing.Maps.LocationRect)item;
            collection.Add(vectorItem);
        }
        private void VectorAdd_45_MapShapeLayerCollection(object instance, object item)
        {
            var collection = (ICollection<global::Bing.Maps.MapShapeLayer>)instance;
            var vectorItem = (global::Bing.Maps.MapShapeLayer)item;
            collection.Add(vectorItem);
        }
        private void VectorAdd_47_MapShapeCollection(object instance, object item)
        {
            var collection = (ICollection<global::Bing.Maps.MapShape>)instance;
            var vectorItem = (global::Bing.Maps.MapShape)item;
            collection.Add(vectorItem);
        }
        private void VectorAdd_86_IObservableVector(object instance, object item)
        {
            var collection = (ICollection<object>)instance;
            var vectorItem = (object)item;
            collection.Add(vectorItem);
        }
        private void VectorAdd_90_LocationCollection(object instance, object item)
        {
            var collection = (ICollection<global::Bing.Maps.Location>)instance;
            var vectorItem = (global::Bing.Maps.Location)item;
            collection.Add(vectorItem);
        }
    }
}

#pragma warning restore 1591
