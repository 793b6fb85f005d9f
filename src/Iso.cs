/*
 * Keeps the app's persistent settings and favorite-image lists in the Windows local and roaming
 * settings containers, with one list of image IDs kept in a file in the local folder. Typed
 * properties read through L_Get or R_Get, which fall back to an in-memory default table and write
 * that default back whenever a key is missing or holds a value of another runtime type; setters
 * write straight to the container. Lists of integer IDs are stored as '*'-joined strings and
 * parsed with int.Parse on every read, so each get returns a fresh list that must be assigned back
 * to persist a change. Favorites are spread across roaming keys whose names start with
 * "favorites", and the local FavKey setting names the one this device writes to; AddFav,
 * RemoveFav, GetFavs and the chunking methods all rely on that naming. LegacyCheck and
 * LegacyCheck11 migrate old keys, prune unknown ones, delete unused image files and adjust refresh
 * settings.
 */
using Microsoft.WindowsAzure.Storage;
using Microsoft.WindowsAzure.Storage.Auth;
using Microsoft.WindowsAzure.Storage.Queue;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using Windows.ApplicationModel.Background;
using Windows.Storage;
using Windows.UI.Xaml;

namespace Eldelia
{
    /// <summary>
    /// All members are static and share the two settings containers and the two default tables
    /// below, so every accessor reads and writes the same stored state; there is no instance to
    /// construct or dispose.
    /// </summary>
    public static class Iso
    {
#region Storage values

        /// <summary>
        /// Roaming container: holds the open count, the two recent-favorites lists and every
        /// "favorites" chunk, and LegacyCheck prunes it down to those names.
        /// </summary>
        static ApplicationDataContainer R_Settings = ApplicationData.Current.RoamingSettings;
        /// <summary>
        /// Local container: holds the L_Key values; LegacyCheck removes any key here that is
        /// neither an L_Key name nor contains "config".
        /// </summary>
        static ApplicationDataContainer L_Settings = ApplicationData.Current.LocalSettings;
        /// <summary>
        /// Defaults for R_Get. Only keys listed here can be read through R_Get, since the lookup
        /// indexes this dictionary directly. The runtime type of each default also fixes the type a
        /// stored value must have to be kept.
        /// </summary>
        static Dictionary<RoamKey, object> R_Defaults = new Dictionary<RoamKey, object>
        {
            {RoamKey.OpenPCCount, 0},
            {RoamKey.FreshFavsForPhone, string.Empty},
            {RoamKey.FreshFavsForPC, string.Empty}
        };
        /// <summary>
        /// Defaults for L_Get, built once when the class is first used. Computed values such as the
        /// time stamps, the new GUID and the random FavKey suffix are fixed for the whole process
        /// and become permanent the first time L_Get writes them back for an absent key. LastRain
        /// and LogStamp keep the first ten characters of the invariant-culture text, the MM/dd/yyyy
        /// date part. Literal types matter: 0 is Int32 and 0.0 is Double, and L_Get discards a
        /// stored value whose type differs.
        /// </summary>
        static Dictionary<L_Key, object> L_Defaults = new Dictionary<L_Key, object>
        {
            {L_Key.LiveTile_IsFav, false},
            {L_Key.LiveTile_ImageID, string.Empty},
            {L_Key.LiveTile_CustomSource, string.Empty},
            {L_Key.Last10, string.Empty},
            {L_Key.ShowArtInfo, true},
            {L_Key.InfoOnLockScreen, true},
            {L_Key.AspectRatio, 0},
            {L_Key.Win11First, true},
            {L_Key.ManualRefreshShown, false},
            {L_Key.ShowToastNotifications, true},
            {L_Key.LockScreen_Enabled, false},
            {L_Key.LowResFilter, false},
            {L_Key.RepairedAR, false},
            {L_Key.LockScreen_ImageID, 0},
            {L_Key.LockScreen_Crop, 2},
            {L_Key.CoverageFilter, 0},
            {L_Key.ShowLockToast, true},
            {L_Key.TileFive, true},
            {L_Key.LockScreenTrip, true},
            {L_Key.ShowMM, true},
            {L_Key.Cap, 30},
            {L_Key.LastRain, DateTime.UtcNow.AddDays(-1).ToString(CultureInfo.InvariantCulture).Substring(0, 10)},
            {L_Key.LogStamp, DateTime.UtcNow.AddDays(-1).ToString(CultureInfo.InvariantCulture).Substring(0, 10)},
            {L_Key.ID, Guid.NewGuid().ToString()},
            {L_Key.SpecialDayOverride, false},
            {L_Key.Minutes_Between_Refresh, 60},
            {L_Key.FavKey, "favorites" + new Random().Next(10000)},
            {L_Key.SearchHistory, string.Empty},
            {L_Key.LastCheck, DateTime.UtcNow.AddHours(-6).ToString(CultureInfo.InvariantCulture)},
            {L_Key.HomeLocationLat, string.Empty},
            {L_Key.HomeLocationLong, string.Empty},
            {L_Key.HomeLocationTimeStamp, UtcNow},
            {L_Key.HomeLocationDaysElapsed, 0.0},
            {L_Key.FirstTime, true},
            {L_Key.HomePlaces, string.Empty},
            {L_Key.OnVacation, false},
            {L_Key.ImageHistory, string.Empty},
            {L_Key.OfflineDelete, string.Empty},
            {L_Key.CustomLabel, "Search Results" },
            {L_Key.NudityFilter, true},
            {L_Key.ViolenceFilter, true},
            {L_Key.PhotoFilter, false},
            {L_Key.ReligiousFilter, false},
            {L_Key.PortraitFilter, false},
            { L_Key.UserLocationLat, 0.0},
            { L_Key.UserLocationLong, 0.0},
            {L_Key.BeginTime, UtcNow }
        };

#endregion

        /// <summary>
        /// True only when the UI culture name is exactly en-US; every other culture, including
        /// other English ones, gets false.
        /// </summary>
        public static bool IsMiles { get { return CultureInfo.CurrentUICulture.Name == "en-US"; } }
        public static string UtcNow { get { return DateTime.UtcNow.ToString(CultureInfo.InvariantCulture); } }
        /// <summary>
        /// Home locations are stored as two parallel '*'-joined strings of latitudes and
        /// longitudes, paired by index, plus a time stamp and a day count.
        /// </summary>
        public static HomeRange HomeRange
        {
            get
            {
                // Commas become dots before parsing with the invariant culture, so a coordinate
                // saved as "47,6" reads back as 47.6.
                List<double> latitudes = ((String)L_Get(L_Key.HomeLocationLat)).Replace(",", ".").Split(new Char[] { '*' }, StringSplitOptions.RemoveEmptyEntries).Select(x => double.Parse(x, CultureInfo.InvariantCulture)).ToList();
                List<double> longitudes = ((String)L_Get(L_Key.HomeLocationLong)).Replace(",", ".").Split(new Char[] { '*' }, StringSplitOptions.RemoveEmptyEntries).Select(x => double.Parse(x, CultureInfo.InvariantCulture)).ToList();
                // If either list is empty, which includes the default empty strings, no home range
                // has been stored and null is returned.
                if (latitudes.Count == 0 || longitudes.Count == 0)
                    return null;
                String myTimeStamp = (String)L_Get(L_Key.HomeLocationTimeStamp);
                Double myDaysElapsed = (Double)L_Get(L_Key.HomeLocationDaysElapsed);
                List<GeoC> myGeos = new List<GeoC>();
                // Pairs latitude i with longitude i, looping over the latitude count.
                for (Int32 i = 0; i != latitudes.Count; ++i)
                    myGeos.Add(new GeoC(latitudes[i], longitudes[i]));
                return new HomeRange(myGeos, myTimeStamp, myDaysElapsed);
            }
            // Coordinates are written with the invariant culture so the getter's invariant parse
            // reads them back; the members of value are read directly.
            set
            {
                L_Settings.Values[L_Key.HomeLocationLat.ToString()] = String.Join("*", value.Last40Locations.Select(x => x.Latitude.ToString(CultureInfo.InvariantCulture)));
                L_Settings.Values[L_Key.HomeLocationLong.ToString()] = String.Join("*", value.Last40Locations.Select(x => x.Longitude.ToString(CultureInfo.InvariantCulture)));
                L_Settings.Values[L_Key.HomeLocationTimeStamp.ToString()] = value.TimeStamp;
                L_Settings.Values[L_Key.HomeLocationDaysElapsed.ToString()] = value.DaysStored;
            }
        }

        public static bool AprilFoolsDay
        {
            get
            {
                // Uses local time, not UTC, so the result follows the device's own date; the
                // invariant format pattern keeps the comparison independent of culture.
                return DateTime.Now.ToString("MM/dd", CultureInfo.InvariantCulture) == "04/01";
            }
        }

#region Accessors

        /// <summary>
        /// Read-only: the GUID comes from the defaults table and is persisted on first read, so it
        /// stays fixed while the local key exists.
        /// </summary>
        public static String ID { get { return (String)L_Get(L_Key.ID); } }
        /// <summary>
        /// The first four bytes of the stored ID's GUID as a non-negative integer, so it stays the
        /// same for as long as ID does.
        /// </summary>
        public static Int32 UserIDInt { get { return BitConverter.ToInt32(Guid.Parse(ID).ToByteArray(), 0) & Int32.MaxValue; } }
        /// <summary>
        /// The accessors below share one pattern: the getter casts what L_Get returns, which L_Get
        /// guarantees has the default's type, and the setter stores the value as given. A setter
        /// storing another type, such as an Int32 where the default is a Double, would be replaced
        /// by the default on the next read.
        /// </summary>
        public static String LogStamp { get { return (String)L_Get(L_Key.LogStamp); } set { L_Settings.Values[L_Key.LogStamp.ToString()] = value; } }
        public static Boolean SpecialDayOverride { get { return (Boolean)L_Get(L_Key.SpecialDayOverride); } set { L_Settings.Values[L_Key.SpecialDayOverride.ToString()] = value; } }
        public static Int32 AspectRatio { get { return (Int32)L_Get(L_Key.AspectRatio); } set { L_Settings.Values[L_Key.AspectRatio.ToString()] = value; } }
        /// <summary>
        /// Private flag used only by LegacyCheck to remove the stored aspect ratio once.
        /// </summary>
        static Boolean RepairedAR { get { return (Boolean)L_Get(L_Key.RepairedAR); } set { L_Settings.Values[L_Key.RepairedAR.ToString()] = value; } }
        /// <summary>
        /// True only in five-image tile mode with tile text turned off.
        /// </summary>
        public static Boolean KenBurnsMode { get { return TileFive && !TileShowText; } }
        public static Boolean TileSingle { get { return !TileFive; } }
        public static Boolean TileShowText { get { return (Boolean)L_Get(L_Key.ShowArtInfo); } set { L_Settings.Values[L_Key.ShowArtInfo.ToString()] = value; } }
        public static Int32 LockScreenCrop { get { return (Int32)L_Get(L_Key.LockScreen_Crop); } set { L_Settings.Values[L_Key.LockScreen_Crop.ToString()] = value; } }
        public static Boolean TileFive { get { return (Boolean)L_Get(L_Key.TileFive); } set { L_Settings.Values[L_Key.TileFive.ToString()] = value; } }
        public static Boolean ShowMM { get { return (Boolean)L_Get(L_Key.ShowMM); } set { L_Settings.Values[L_Key.ShowMM.ToString()] = value; } }
        public static Boolean ShowInfoOnLockScreen { get { return (Boolean)L_Get(L_Key.InfoOnLockScreen); } set { L_Settings.Values[L_Key.InfoOnLockScreen.ToString()] = value; } }
        public static Boolean OnTrip { get { return (Boolean)L_Get(L_Key.OnVacation); } set { L_Settings.Values[L_Key.OnVacation.ToString()] = value; } }
        public static Boolean LockScreenTrip { get { return (Boolean)L_Get(L_Key.LockScreenTrip); } set { L_Settings.Values[L_Key.LockScreenTrip.ToString()] = value; } }
        public static Boolean ShowToastNotifications { get { return (Boolean)L_Get(L_Key.ShowToastNotifications); } set { L_Settings.Values[L_Key.ShowToastNotifications.ToString()] = value; } }
        public static Boolean ShowToastLock { get { return (Boolean)L_Get(L_Key.ShowLockToast); } set { L_Settings.Values[L_Key.ShowLockToast.ToString()] = value; } }
        /// <summary>
        /// The three tile-source properties are mutually exclusive: a non-empty custom source list
        /// makes TileIsCustom true and the other two false whatever the stored favorite flag says;
        /// with an empty list the flag picks favorite or random. The setter stores only the flag,
        /// so setting true shows no effect while custom IDs exist.
        /// </summary>
        public static Boolean TileIsFav { get { return (Boolean)L_Get(L_Key.LiveTile_IsFav) && TileCustomSourceIDs.Count() == 0; } set { L_Settings.Values[L_Key.LiveTile_IsFav.ToString()] = value; } }
        public static Boolean TileIsRandom { get { return !(Boolean)L_Get(L_Key.LiveTile_IsFav) && TileCustomSourceIDs.Count() == 0; } }
        public static Boolean TileIsCustom { get { return TileCustomSourceIDs.Count() > 0; } }
        public static Boolean LockScreenOn { get { return (Boolean)L_Get(L_Key.LockScreen_Enabled); } set { L_Settings.Values[L_Key.LockScreen_Enabled.ToString()] = value; } }
        public static Boolean LockScreenOff { get { return !LockScreenOn; } }
        /// <summary>
        /// The lock-screen source follows the tile source; both are false while the lock screen is
        /// off, and also when the tile uses a custom source.
        /// </summary>
        public static Boolean LockScreenIsFav { get { return LockScreenOn && TileIsFav; } }
        public static Boolean LockScreenIsRandom { get { return LockScreenOn && TileIsRandom; } }
        public static Int32 Cap { get { return (Int32)L_Get(L_Key.Cap); } set { L_Settings.Values[L_Key.Cap.ToString()] = value; } }
        public static Int32 CoverageFilter { get { return (Int32)L_Get(L_Key.CoverageFilter); } set { L_Settings.Values[L_Key.CoverageFilter.ToString()] = value; } }
        public static Int32 LockScreenImageID { get { return (Int32)L_Get(L_Key.LockScreen_ImageID); } set { L_Settings.Values[L_Key.LockScreen_ImageID.ToString()] = value; } }
        /// <summary>
        /// Name of this device's roaming favorites chunk, such as "favorites42"; PopulateFavs and
        /// ConsolidateFavs replace it with the last chunk they write.
        /// </summary>
        public static String FavKeyID { get { return (String)L_Get(L_Key.FavKey); } }
        public static String TelHomePlaces { get { return (String)L_Get(L_Key.HomePlaces); } }
        public static String CustomLabel { get { return (String)L_Get(L_Key.CustomLabel); } set { L_Settings.Values[L_Key.CustomLabel.ToString()] = value; } }
        /// <summary>
        /// LegacyCheck and LegacyCheck11 store -1 here when background access is denied, and
        /// LegacyCheck11 stores 0 on first run, so readers must handle -1 and 0 as well as minute
        /// counts.
        /// </summary>
        public static Int32 RefreshInterval { get { return (Int32)L_Get(L_Key.Minutes_Between_Refresh); } set { L_Settings.Values[L_Key.Minutes_Between_Refresh.ToString()] = value; } }
        public static Boolean NudityFilterOn { get { return (Boolean)L_Get(L_Key.NudityFilter); } set { L_Settings.Values[L_Key.NudityFilter.ToString()] = value; } }
        public static Boolean Win11First { get { return (Boolean)L_Get(L_Key.Win11First); } set { L_Settings.Values[L_Key.Win11First.ToString()] = value; } }
        public static Boolean ManualRefreshShown { get { return (Boolean)L_Get(L_Key.ManualRefreshShown); } set { L_Settings.Values[L_Key.ManualRefreshShown.ToString()] = value; } }
        public static Boolean ViolenceFilterOn { get { return (Boolean)L_Get(L_Key.ViolenceFilter); } set { L_Settings.Values[L_Key.ViolenceFilter.ToString()] = value; } }
        public static Boolean PhotoFilterOn { get { return (Boolean)L_Get(L_Key.PhotoFilter); } set { L_Settings.Values[L_Key.PhotoFilter.ToString()] = value; } }
        public static Boolean ReligiousFilterOn { get { return (Boolean)L_Get(L_Key.ReligiousFilter); } set { L_Settings.Values[L_Key.ReligiousFilter.ToString()] = value; } }
        public static Boolean PortraitFilterOn { get { return (Boolean)L_Get(L_Key.PortraitFilter); } set { L_Settings.Values[L_Key.PortraitFilter.ToString()] = value; } }
        /// <summary>
        /// The only roaming value read through R_Get besides the two recent-favorites lists.
        /// </summary>
        public static Int32 Roam_OpenCount { get { return (Int32)R_Get(RoamKey.OpenPCCount); } set { R_Settings.Values[RoamKey.OpenPCCount.ToString()] = value; } }
        public static Boolean FirstTime { get { return (Boolean)L_Get(L_Key.FirstTime); } set { L_Settings.Values[L_Key.FirstTime.ToString()] = value; } }
        public static Boolean LowResFilterOn { get { return (Boolean)L_Get(L_Key.LowResFilter); } set { L_Settings.Values[L_Key.LowResFilter.ToString()] = value; } }
        /// <summary>
        /// Country checks are plain case-sensitive substring tests on the stored home-places text,
        /// so "United States" anywhere in it counts.
        /// </summary>
        public static Boolean LivesOutsideUS { get { return !TelHomePlaces.Contains("United States"); } }
        public static Boolean LivesInUS { get { return TelHomePlaces.Contains("United States"); } }
        public static Boolean InForeignCountry(String myCountry) { return !TelHomePlaces.Contains(myCountry); }
        public static Boolean InHomeCountry(String myCountry) { return TelHomePlaces.Contains(myCountry); }

        /// <summary>
        /// Returns the stored roaming value, first writing the default back when the key is absent
        /// or its value has another runtime type, so the caller's cast matches the default's type.
        /// Example: if OpenPCCount held a string, it is reset to the Int32 0 and 0 is returned.
        /// </summary>
        static Object R_Get(RoamKey myRoamKey)
        {
            String myKey = myRoamKey.ToString();
            Object myDefault = R_Defaults[myRoamKey];
            if (!R_Settings.Values.ContainsKey(myKey) || R_Settings.Values[myKey].GetType() != myDefault.GetType())
                R_Settings.Values[myKey] = myDefault;
            return R_Settings.Values[myKey];
        }

        /// <summary>
        /// Recent-favorites list, newest first and capped at 100 by AddFav. Each read returns a new
        /// list, so changes persist only when it is assigned back; a non-numeric entry makes
        /// int.Parse throw.
        /// </summary>
        public static List<int> FreshFavsPhone
        {
            get { return ((String)R_Get(RoamKey.FreshFavsForPhone)).Split(new Char[] { '*' }, StringSplitOptions.RemoveEmptyEntries).Select(int.Parse).ToList(); }
            set { R_Settings.Values[RoamKey.FreshFavsForPhone.ToString()] = String.Join("*", value); }
        }

        /// <summary>
        /// Same scheme as FreshFavsPhone under the PC key; FreshFavsRemove edits only this list.
        /// </summary>
        public static List<int> FreshFavs
        {
            get { return ((String)R_Get(RoamKey.FreshFavsForPC)).Split(new Char[] { '*' }, StringSplitOptions.RemoveEmptyEntries).Select(int.Parse).ToList(); }
            set { R_Settings.Values[RoamKey.FreshFavsForPC.ToString()] = String.Join("*", value); }
        }

        /// <summary>
        /// Reads the '*'-joined IDs from best.txt in the local folder, creating an empty file on
        /// first use. Any failure, including a non-numeric entry, yields an empty set instead of an
        /// exception.
        /// </summary>
        public static async Task<HashSet<Int32>> GetBestImagesShown()
        {
            try
            {
                StorageFile myFile = await ApplicationData.Current.LocalFolder.CreateFileAsync("best.txt", CreationCollisionOption.OpenIfExists);
                String myContent = await FileIO.ReadTextAsync(myFile);
                return new HashSet<Int32>(myContent.Split(new Char[] { '*' }, StringSplitOptions.RemoveEmptyEntries).Select(int.Parse));
            }
            catch { }
            return new HashSet<Int32>();
        }

        /// <summary>
        /// Records imageID in best.txt only when it belongs to one of the WhiteList image sets; the
        /// blurred sets count only when LockScreenCrop is non-zero. The file is read, the ID added
        /// (a duplicate leaves the set unchanged) and the whole file rewritten. Errors are
        /// swallowed, so a failed write just loses the addition.
        /// </summary>
        public static async Task AddBestImagesShown(Int32 imageID)
        {
            try
            {
                HashSet<int> combined = new HashSet<int>(new WhiteList().Images0);
                combined.UnionWith(new WhiteList().Images1);
                combined.UnionWith(new WhiteList().Images2);
                if(LockScreenCrop != 0)
                {
                    combined.UnionWith(new WhiteList().Images0_blur);
                    combined.UnionWith(new WhiteList().Images1_blur);
                    combined.UnionWith(new WhiteList().Images2_blur);
                }
                if (combined.Contains(imageID))
                {
                    HashSet<Int32> myIDs = new HashSet<Int32>(await GetBestImagesShown());
                    myIDs.Add(imageID);
                    StorageFile myFile = await ApplicationData.Current.LocalFolder.CreateFileAsync("best.txt", CreationCollisionOption.OpenIfExists);
                    await FileIO.WriteTextAsync(myFile, String.Join("*", myIDs));
                }
            }
            catch {}
        }

        /// <summary>
        /// Removes the first occurrence of imageID from the PC recent-favorites list only; the
        /// phone list and the favorites chunks are left as they are, whereas RemoveFav edits all of
        /// them.
        /// </summary>
        public static void FreshFavsRemove(Int32 imageID)
        {
            List<Int32> myList = ((String)R_Get(RoamKey.FreshFavsForPC)).Split(new Char[] { '*' }, StringSplitOptions.RemoveEmptyEntries).Select(int.Parse).ToList();
            myList.Remove(imageID);
            R_Settings.Values[RoamKey.FreshFavsForPC.ToString()] = String.Join("*", myList);
        }

        /// <summary>
        /// Returns only this device's chunk, the one named by FavKeyID. A missing or non-string
        /// value is reset to an empty string; a parse failure returns an empty list but leaves the
        /// stored text as it was.
        /// </summary>
        public static List<Int32> GetFavsThis()
        {
            try
            {
                if (!R_Settings.Values.ContainsKey(FavKeyID) || R_Settings.Values[FavKeyID].GetType() != typeof(String))
                {
                    R_Settings.Values[FavKeyID] = String.Empty;
                    return new List<Int32>();
                }
                return ((String)R_Settings.Values[FavKeyID]).Split(new Char[] { '*' }, StringSplitOptions.RemoveEmptyEntries).Select(int.Parse).ToList();
            }
            catch
            {
                return new List<Int32>();
            }
        }

        /// <summary>
        /// Merges every favorites chunk, own chunk first so its order leads the result, then the
        /// others in the container's enumeration order. Union already drops duplicates, so an ID
        /// saved in two chunks appears once. Unlike GetFavsThis, a non-numeric entry in any chunk
        /// throws.
        /// </summary>
        public static List<Int32> GetFavs()
        {
            if (!R_Settings.Values.ContainsKey(FavKeyID) || R_Settings.Values[FavKeyID].GetType() != typeof(String))
                R_Settings.Values[FavKeyID] = String.Empty;
            List<Int32> myList = ((String)R_Settings.Values[FavKeyID]).Split(new Char[] { '*' }, StringSplitOptions.RemoveEmptyEntries).Select(int.Parse).ToList();
            foreach (var item in R_Settings.Values)
            {
                // When FavKeyID starts with "favorites", as the default and LegacyCheck ensure,
                // the own chunk is met again here; Union keeps its entries where they first
                // appeared.
                if (item.Key != null && item.Key.StartsWith("favorites"))
                    myList = myList.Union(item.Value.ToString().Split(new Char[] { '*' }, StringSplitOptions.RemoveEmptyEntries).Select(int.Parse)).ToList();
            }
            myList = myList.Distinct().ToList();
            return myList;
        }

        /// <summary>
        /// Replaces all favorites with myFavs, split into chunks kept under the 4096-character
        /// threshold. It walks the list from the end, so favorites1 holds the tail and the
        /// highest-numbered chunk holds the front, which then becomes this device's FavKey, where
        /// AddFav inserts new entries. ClearFavs runs first, so both recent-favorites lists are
        /// emptied too.
        /// </summary>
        public static void PopulateFavs(List<Int32> myFavs)
        {
            ClearFavs();
            // beginner is the index of the last ID not yet written; included counts IDs gathered
            // for the current chunk; len is their joined length with one separator each; position
            // numbers the chunks.
            Int32 beginner = myFavs.Count - 1;
            Int32 included = 0;
            Int32 len = 0;
            Int32 position = 0;
            for(Int32 i = myFavs.Count - 1; i != -1; --i)
            {
                // Digits plus one separator. Example with three-digit IDs: each adds 4, so len
                // reaches 4096 on the 1024th ID from the end, and the 1023 before it form a chunk
                // whose joined text is 4091 characters.
                int idLength = myFavs[i].ToString().Length + 1;
                if (i == myFavs.Count) --idLength;
                len += idLength;
                // When the running length reaches 4096, the ids counted so far (from beginner down
                // to i+1) are written as one chunk. The current id then starts the next chunk,
                // which is why len restarts at idLength rather than zero.
                if(len >= 4096)
                {
                    List<Int32> list = new List<Int32>();
                    Int32 index = beginner;
                    // Inserting at the front while index moves down keeps the chunk in the list's
                    // original order.
                    while (list.Count < included)
                        list.Insert(0, myFavs[index--]);
                    R_Settings.Values[String.Concat("favorites", ++position)] = String.Join("*", list);
                    beginner = i;
                    included = 0;
                    len = idLength;
                }
                included++;
            }
            // After the loop the remaining IDs, ending at index 0, form the last chunk. With an
            // empty myFavs nothing is gathered, favorites1 is written as an empty string and
            // becomes the FavKey.
            List<Int32> mylist = new List<Int32>();
            Int32 count = beginner;
            while (mylist.Count < included)
                mylist.Insert(0, myFavs[count--]);
            R_Settings.Values[String.Concat("favorites", ++position)] = String.Join("*", mylist);
            // FavKey is a local setting, so only this device switches to the newly written front
            // chunk.
            L_Settings.Values[L_Key.FavKey.ToString()] = "favorites" + position;
        }

        /// <summary>
        /// Rewrites every favorites chunk, including ones added under random names by AddFav, into
        /// consecutively numbered chunks using the same chunking as PopulateFavs. GetFavs must run
        /// before ClearFavs, since clearing first would leave nothing to rewrite; the
        /// recent-favorites lists end up empty.
        /// </summary>
        public static void ConsolidateFavs()
        {
            List<Int32> myFavs = GetFavs();
            ClearFavs();
            Int32 beginner = myFavs.Count - 1;
            Int32 included = 0;
            Int32 len = 0;
            Int32 position = 0;
            for (Int32 i = myFavs.Count - 1; i != -1; --i)
            {
                int idLength = myFavs[i].ToString().Length + 1;
                if (i == myFavs.Count) --idLength;
                len += idLength;
                // Crossing the threshold closes the current chunk with the IDs gathered so far;
                // the ID being measured opens the next one.
                if (len >= 4096)
                {
                    List<Int32> list = new List<Int32>();
                    Int32 index = beginner;
                    while (list.Count < included)
                        list.Insert(0, myFavs[index--]);
                    R_Settings.Values[String.Concat("favorites", ++position)] = String.Join("*", list);
                    beginner = i;
                    included = 0;
                    len = idLength;
                }
                included++;
            }
            List<Int32> mylist = new List<Int32>();
            Int32 count = beginner;
            while (mylist.Count < included)
                mylist.Insert(0, myFavs[count--]);
            R_Settings.Values[String.Concat("favorites", ++position)] = String.Join("*", mylist);
            L_Settings.Values[L_Key.FavKey.ToString()] = "favorites" + position;
        }

        /// <summary>
        /// Moves iArt to the front of this device's chunk, or adds it there, then does the same in
        /// both recent-favorites lists.
        /// </summary>
        public static void AddFav(Int32 iArt)
        {
            List<Int32> myPCfavorites = GetFavsThis();
            myPCfavorites.Remove(iArt);
            myPCfavorites.Insert(0, iArt);
            // When the joined chunk would reach 4096 characters, the chunk without iArt moves
            // whole to a new key and this device's key restarts with iArt alone, so FavKeyID
            // itself never changes here.
            if(String.Join("*", myPCfavorites).Length >= 4096)
            {
                // Names are collected first so the random suffix, 0 to 9999, is redrawn until it
                // matches no existing favorites key.
                List<String> names = new List<String>();
                foreach (var item in R_Settings.Values)
                    if (item.Key != null && item.Key.StartsWith("favorites"))
                        names.Add(item.Key);
                String newCollectionName;
                do
                {
                    newCollectionName = String.Format("favorites{0}", new Random().Next(10000));
                }
                while (names.Contains(newCollectionName));
                // iArt is removed again so the moved chunk does not also hold the ID that now
                // starts the own chunk.
                myPCfavorites.Remove(iArt);
                R_Settings.Values[newCollectionName] = String.Join("*", myPCfavorites);
                R_Settings.Values[FavKeyID] = iArt.ToString();
            }
            else
            {
                R_Settings.Values[FavKeyID] = String.Join("*", myPCfavorites);
            }
            // Each recent list is read, updated and assigned back; Take(100) keeps the 100 newest
            // and drops the oldest from the end.
            myPCfavorites = FreshFavs;
            myPCfavorites.Remove(iArt);
            myPCfavorites.Insert(0, iArt);
            FreshFavs = myPCfavorites.Take(100).ToList();
            myPCfavorites = FreshFavsPhone;
            myPCfavorites.Remove(iArt);
            myPCfavorites.Insert(0, iArt);
            FreshFavsPhone = myPCfavorites.Take(100).ToList();
        }

        /// <summary>
        /// Removes the first occurrence of i from every favorites chunk, rewriting each chunk even
        /// when it did not contain i, then from both recent-favorites lists. best.txt and the tile
        /// lists are not touched.
        /// </summary>
        public static void RemoveFav(Int32 i)
        {
            for (Int32 index = 0; index != R_Settings.Values.Count; ++index)
            {
                var item = R_Settings.Values.ElementAt(index);
                if (item.Key.StartsWith("favorites"))
                {
                    List<Int32> myList = R_Settings.Values[item.Key].ToString().Split(new Char[] { '*' }, StringSplitOptions.RemoveEmptyEntries).Select(int.Parse).ToList();
                    myList.Remove(i);
                    R_Settings.Values[item.Key] = String.Join("*", myList);
                }
            }
            List<Int32> myPCfavorites = FreshFavs;
            myPCfavorites.Remove(i);
            FreshFavs = myPCfavorites;
            myPCfavorites = FreshFavsPhone;
            myPCfavorites.Remove(i);
            FreshFavsPhone = myPCfavorites;
        }

        /// <summary>
        /// Deletes every roaming key starting with "favorites" and empties both recent-favorites
        /// lists. Keys are gathered in a first pass and removed in a second so the container is not
        /// changed while being enumerated.
        /// </summary>
        public static void ClearFavs()
        {
            List<String> myList = new List<String>();
            foreach (var item in R_Settings.Values)
            {
                if (item.Key.StartsWith("favorites"))
                    myList.Add(item.Key);
            }
            foreach (var item in myList)
                R_Settings.Values.Remove(item);
            FreshFavsPhone = new List<int>();
            FreshFavs = new List<int>();
        }

        /// <summary>
        /// Changes only the in-memory default, which the static initializer restores on the next
        /// process start, and only affects reads where the stored value is absent or of another
        /// type; a stored aspect ratio is kept. LegacyCheck's one-time removal of the stored value
        /// is what lets this default take effect.
        /// </summary>
        public static void ChangeDefaultAspectRatioSurface()
        {
            L_Defaults[L_Key.AspectRatio] = 1;
        }

        /// <summary>
        /// Local counterpart of R_Get with the same rule: an absent key, or a value whose runtime
        /// type differs from the default's, is overwritten with the default before returning.
        /// Reading therefore persists defaults such as the generated ID and FavKey.
        /// </summary>
        static Object L_Get(L_Key myLocalKey)
        {
            String myKey = myLocalKey.ToString();
            Object myDefault = L_Defaults[myLocalKey];
            if (!L_Settings.Values.ContainsKey(myKey) || L_Settings.Values[myKey].GetType() != myDefault.GetType())
                L_Settings.Values[myKey] = myDefault;
            return L_Settings.Values[myKey];
        }

        /// <summary>
        /// Assigning null stores an empty string, which empties the custom source and hands the
        /// tile back to the favorite flag.
        /// </summary>
        public static List<Int32> TileCustomSourceIDs
        {
            get { return new List<Int32>(((String)L_Get(L_Key.LiveTile_CustomSource)).Split(new Char[] { '*' }, StringSplitOptions.RemoveEmptyEntries).Select(int.Parse).ToArray()); }
            set
            {
                if (value == null)
                    L_Settings.Values[L_Key.LiveTile_CustomSource.ToString()] = String.Empty;
                else
                    L_Settings.Values[L_Key.LiveTile_CustomSource.ToString()] = String.Join("*", value);
            }
        }

        public static List<Int32> ImageHistory
        {
            get { return new List<Int32>(((String)L_Get(L_Key.ImageHistory)).Split(new Char[] { '*' }, StringSplitOptions.RemoveEmptyEntries).Select(int.Parse).ToArray()); }
            set { L_Settings.Values[L_Key.ImageHistory.ToString()] = String.Join("*", value); }
        }

        /// <summary>
        /// A location of exactly (0, 0), the default, counts as unset and reads as null.
        /// </summary>
        public static double[] UserLocation
        {
            get 
            {
                Double latitude = (Double)L_Get(L_Key.UserLocationLat);
                Double longitude = (Double)L_Get(L_Key.UserLocationLong);
                if (latitude == 0 && longitude == 0)
                    return null;
                return new Double[] { latitude, longitude };
            }
            set
            {
                // The conditional's type is Double, so the 0 for a null value is stored as 0.0 and
                // passes L_Get's type check; a non-null array needs at least two elements.
                L_Settings.Values[L_Key.UserLocationLat.ToString()] = value == null ? 0 : value[0];
                L_Settings.Values[L_Key.UserLocationLong.ToString()] = value == null ? 0 : value[1];
            }
        }

        /// <summary>
        /// Stored under the BeginTime key as invariant-culture text and parsed back the same way;
        /// the default is the time the defaults table was built.
        /// </summary>
        public static DateTime LastRefresh { get { return DateTime.Parse((String)L_Get(L_Key.BeginTime), CultureInfo.InvariantCulture); } set { L_Settings.Values[L_Key.BeginTime.ToString()] = value.ToString(CultureInfo.InvariantCulture); } }

        public static List<Int32> TileImageIDs
        {
            get { return new List<Int32>(((String)L_Get(L_Key.LiveTile_ImageID)).Split(new Char[] { '*' }, StringSplitOptions.RemoveEmptyEntries).Select(int.Parse).ToArray()); }
            set { L_Settings.Values[L_Key.LiveTile_ImageID.ToString()] = String.Join("*", value); }
        }
        public static List<Int32> Last10
        {
            get { return new List<Int32>(((String)L_Get(L_Key.Last10)).Split(new Char[] { '*' }, StringSplitOptions.RemoveEmptyEntries).Select(int.Parse).ToArray()); }
            set { L_Settings.Values[L_Key.Last10.ToString()] = String.Join("*", value); }
        }
        /// <summary>
        /// Puts imageID first; Distinct keeps the first occurrence, so an ID already in the list
        /// moves to the front, and the list is then cut to 10.
        /// </summary>
        public static void AddLast10(Int32 imageID)
        {
            List<Int32> myLast10 = Last10;
            myLast10.Insert(0, imageID);
            Last10 = myLast10.Distinct().ToList().Take(10).ToList();
        }
        public static List<String> SearchHistory
        {
            // Entries equal to "last10" in any case are dropped on every read, though they stay in
            // storage until the list is next assigned.
            get { List<String> x = new List<String>(((String)L_Get(L_Key.SearchHistory)).Split(new Char[] { '*' }, StringSplitOptions.RemoveEmptyEntries)); x.RemoveAll(n => n.Equals("last10", StringComparison.CurrentCultureIgnoreCase)); return x; }
            set { L_Settings.Values[L_Key.SearchHistory.ToString()] = String.Join("*", value); }
        }
        /// <summary>
        /// Appends addition to the search history, oldest first, up to 15 entries, ignoring case
        /// when checking for duplicates. queryMod, not addition, decides whether the search is
        /// skipped.
        /// </summary>
        public static void AddSearchHistory(String addition, String queryMod)
        {
            // Searches with these fixed query texts, or a query wrapped in braces, are not
            // recorded.
            if (queryMod == "boston cambridge ma" || queryMod == "england wales scotland northern ireland" || queryMod == "rome and vatican" || queryMod == "seattle bellevue" || queryMod == "ancient greek")
                return;
            if(queryMod.StartsWith("{") && queryMod.EndsWith("}"))
                return;

            List<String> mySearchHistory = SearchHistory;
            // Below 15 entries the new one is appended if no entry matches it ignoring case.
            if(mySearchHistory.Count < 15)
            {
                Boolean alreadyThere = false;
                foreach (var item in mySearchHistory)
                {
                    if (item.ToLower() == addition.ToLower())
                    {
                        alreadyThere = true;
                        break;
                    }
                }
                if (!alreadyThere)
                {
                    mySearchHistory.Add(addition);
                    SearchHistory = mySearchHistory;
                }
            }
            else if(mySearchHistory.Count == 15 && !mySearchHistory.Contains(addition))
            {
                // At exactly 15 entries the oldest, at index 0, is dropped to make room, so the
                // list stays at 15; a list holding more than 15 is left unchanged.
                Boolean alreadyThere = false;
                foreach (var item in mySearchHistory)
                {
                    if (item.ToLower() == addition.ToLower())
                    {
                        alreadyThere = true;
                        break;
                    }
                }
                if (!alreadyThere)
                {
                    mySearchHistory.RemoveAt(0);
                    mySearchHistory.Add(addition);
                    SearchHistory = mySearchHistory;
                }
            }    
        }
        #endregion

        /// <summary>
        /// Runs migrations in order: DeleteCrap, then moving the old roaming BestImagesShown value
        /// into best.txt, then setting ShowLockToast to whether the refresh interval is 60 or more
        /// only when it was never stored, then converting the old OfflineHome key, and only then
        /// pruning unknown keys, which would otherwise remove the old keys before they are read.
        /// </summary>
        public static async Task LegacyCheck()
        {
            await DeleteCrap();
            if (R_Settings.Values.ContainsKey("BestImagesShown"))
            {
                // The old roaming text overwrites best.txt whole and the roaming key is then
                // removed, so the move happens once.
                String all = R_Settings.Values["BestImagesShown"].ToString();
                StorageFile myFile = await ApplicationData.Current.LocalFolder.CreateFileAsync("best.txt", CreationCollisionOption.OpenIfExists);
                await FileIO.WriteTextAsync(myFile, all);
                R_Settings.Values.Remove("BestImagesShown");
            }
            //do not change the first run of show toast lock
            if(!L_Settings.Values.ContainsKey(L_Key.ShowLockToast.ToString()))
                ShowToastLock = RefreshInterval >= 60;
            if (L_Settings.Values.ContainsKey("OfflineHome"))
            {
                // Stores whether the old OfflineHome text was non-empty under ShowedOfflineHome;
                // the old key itself is left for the pruning step below.
                L_Settings.Values[L_Key.ShowedOfflineHome.ToString()] = (String)L_Settings.Values["OfflineHome"] != string.Empty;
            }
            // A stored null is replaced by an empty string.
            if (L_Settings.Values.ContainsKey(L_Key.OfflineDelete.ToString()))
                if (L_Settings.Values[L_Key.OfflineDelete.ToString()] == null)
                    L_Settings.Values[L_Key.OfflineDelete.ToString()] = string.Empty;

            
            // A FavKey not starting with "favorites" is removed, so the next FavKeyID read stores
            // the default "favorites" name with its random suffix.
            if (!FavKeyID.StartsWith("favorites"))
                L_Settings.Values.Remove(L_Key.FavKey.ToString());

            // Local keys survive only if they are an L_Key name or contain "config" in any case;
            // everything else is removed.
            List<String> keyNames = new List<String>();
            foreach(L_Key item in Enum.GetValues(typeof(L_Key)))
                keyNames.Add(item.ToString());
            List<String> myRemove = new List<String>();
            foreach(var item in L_Settings.Values.Keys)
                if (!keyNames.Contains(item) && !item.ToLower().Contains("config"))
                    myRemove.Add(item);
            foreach (var item in myRemove)
                L_Settings.Values.Remove(item);

             myRemove = new List<String>();
             // Roaming keys survive only under these four names or a "favorites" prefix, which
             // keeps every favorites chunk.
             foreach(var item in R_Settings.Values.Keys)
                if (item != "OpenCount" &&
                    item != "OpenPCCount" && 
                    item != "FreshFavsForPhone" &&
                    item != "FreshFavsForPC" &&
                    !item.StartsWith("favorites"))
                    myRemove.Add(item);
             foreach (var item in myRemove)
                R_Settings.Values.Remove(item);


            // Ensures the lockscreen and livetile folders exist; the returned folders are not used
            // further here.
            StorageFolder folderLocal = await ApplicationData.Current.LocalFolder.CreateFolderAsync("lockscreen", CreationCollisionOption.OpenIfExists);
            StorageFolder folderTileLocal = await ApplicationData.Current.LocalFolder.CreateFolderAsync("livetile", CreationCollisionOption.OpenIfExists);
            try
            {
                // When background execution is denied, refresh is turned off by storing -1; any
                // exception from the access check is ignored.
                if(BackgroundExecutionManager.GetAccessStatus() == BackgroundAccessStatus.Denied && RefreshInterval != -1)
                    RefreshInterval = -1;
            }
            catch { }

            // Runs once: removing the stored aspect ratio makes the next read use the current
            // default, which ChangeDefaultAspectRatioSurface may have changed.
            if (!RepairedAR)
            {
                L_Settings.Values.Remove(L_Key.AspectRatio.ToString());
                RepairedAR = true;
            }
        }
        /// <summary>
        /// Does nothing unless MyData.IsWindows11 is true. Otherwise it applies the same
        /// background-access rule as LegacyCheck, then sets the interval to 0 while FirstTime is
        /// still true, so on first run 0 replaces a -1. It clears Win11First and turns the lock
        /// screen on each time it runs.
        /// </summary>
        public static void LegacyCheck11()
        {
            if (!MyData.IsWindows11)
                return;
            try
            {
                if(BackgroundExecutionManager.GetAccessStatus() == BackgroundAccessStatus.Denied && RefreshInterval != -1)
                    RefreshInterval = -1;
            }
            catch {}
            if (FirstTime)
                RefreshInterval = 0;
            Win11First = false;
            LockScreenOn = true;
        }
        /// <summary>
        /// Deletes image files in the local folder that are no longer shown: a file whose
        /// lower-cased name contains lock_ is kept only if it is exactly
        /// lock_&lt;LockScreenImageID&gt;.jpg, and one containing square_ or wide_ only if it is
        /// that prefix plus an ID in TileImageIDs. Files with none of these parts are never
        /// touched. Example: with TileImageIDs [5, 9], square_9.jpg stays and square_7.jpg is
        /// deleted.
        /// </summary>
        public static async Task DeleteCrap()
        {
            try
            {
                var myFiles = await ApplicationData.Current.LocalFolder.GetFilesAsync();
                foreach (var item in myFiles)
                {
                    String name = item.Name.ToLower();
                    Boolean inUse = false;
                    // lock_ is tested first, so a name containing both lock_ and a tile prefix
                    // follows the lock-screen rule.
                    if (name.Contains("lock_"))
                    {
                        if (name == ("lock_" + LockScreenImageID + ".jpg"))
                            continue;
                    }
                    else if (name.Contains("square_"))
                    {
                        // TileImageIDs is parsed again for every square_ or wide_ file.
                        foreach (Int32 tileImageID in TileImageIDs)
                            if (name == ("square_" + tileImageID + ".jpg"))
                            {
                                inUse = true;
                                break;
                            }
                    }
                    else if (name.Contains("wide_"))
                    {
                        foreach (Int32 tileImageID in TileImageIDs)
                            if (name == ("wide_" + tileImageID + ".jpg"))
                            {
                                inUse = true;
                                break;
                            }
                    }
                    else
                        continue;
                    if (inUse)
                        continue;
                    // Each delete has its own catch so one failure does not stop the scan; the
                    // outer catch ends the whole scan silently if listing the files or parsing a
                    // setting fails.
                    try { await item.DeleteAsync(StorageDeleteOption.Default); } catch { }
                }
            }
            catch { }
        }
    }
}
