/*
 * Chooses the next artwork ID for the lock screen and the live tile, downloads that artwork's
 * images from blob storage into the app's local folder, and then applies them as the lock screen
 * image and as tile notifications. Refresh drives a whole cycle. It picks its targets from the
 * RefreshType and gets an ID from GetNextImageID unless one is passed in. It then calls
 * SaveImages, which uses SaveOriginal for each file, before UpdateLockScreen and UpdateLiveTile,
 * and finally records the ID in the Iso history lists. Local files are named lock_{id}.jpg,
 * square_{id}.jpg and wide_{id}.jpg, and the clear methods delete files by matching those name
 * fragments. State is shared through the Iso settings, the MyData UI flags and the two static
 * flags that GetNextImageID sets and Refresh reads.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.NetworkInformation;
using Microsoft.WindowsAzure.Storage.Blob;
using Windows.ApplicationModel;
using Windows.Data.Xml.Dom;
using Windows.Storage;
using Windows.Storage.Streams;
using Windows.UI;
using Windows.UI.Notifications;
using System.Text;
using System.Threading.Tasks;
using Windows.System.UserProfile;
using System.Net;

namespace Eldelia
{
    /// <summary>
    /// Every member is static, so the fields below are shared by every caller in the process rather
    /// than held per instance.
    /// </summary>
    class LiveTile
    {
        /// <summary>
        /// The local folder that the two clear methods enumerate; the download and update methods
        /// read and write the same folder through ApplicationData.Current.LocalFolder.
        /// </summary>
        public static StorageFolder IsoStore = ApplicationData.Current.LocalFolder;
        /// <summary>
        /// Set to true by GetNextImageID when its pick came from the nearby-gallery search; Refresh
        /// reads it to decide whether the pick goes into ImageHistory even in random mode.
        /// </summary>
        public static bool GotNearbyImage = false;
        /// <summary>
        /// Set to true by GetNextImageID when its pick came from the country trip list; Refresh
        /// reads it alongside GotNearbyImage.
        /// </summary>
        public static bool GotTripImage = false;

        /// <summary>
        /// Runs fire-and-forget because it is async void, so ClearLockScreen carries on while the
        /// deletes may still be running. Any local file whose lower-cased name contains "lock" is
        /// removed, which covers every lock_{id}.jpg file.
        /// </summary>
        public static async void ClearImageLockScreenStorage()
        {
            try
            {
                var allTheFiles = await IsoStore.GetFilesAsync();
                foreach (var file in allTheFiles)
                {
                    // Matching is case-insensitive and by substring, so "Lock_5.JPG" matches, and
                    // so does any other file with "lock" anywhere in its name.
                    if (file.Name.ToLower().Contains("lock"))
                    {
                        try
                        {
                            // PermanentDelete bypasses the recycle bin; a failure on one file is
                            // swallowed so that the loop moves on to the next file.
                            await file.DeleteAsync(StorageDeleteOption.PermanentDelete);
                        }
                        catch
                        {
                        }
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// The same fire-and-forget sweep as ClearImageLockScreenStorage, but for tile images:
        /// names containing "square" or "wide".
        /// </summary>
        public static async void ClearImageLiveTileStorage()
        {
            try
            {
                var allTheFiles = await IsoStore.GetFilesAsync();
                foreach (var file in allTheFiles)
                {
                    if (file.Name.ToLower().Contains("square"))
                    {
                        try
                        {
                            await file.DeleteAsync(StorageDeleteOption.PermanentDelete);
                        }
                        catch
                        {
                        }
                    }
                    // This is a separate if rather than else-if, so a name containing both words
                    // is tried twice; the second delete of an already removed file lands in the
                    // empty catch.
                    if (file.Name.ToLower().Contains("wide"))
                    {
                        try
                        {
                            await file.DeleteAsync(StorageDeleteOption.PermanentDelete);
                        }
                        catch
                        {
                        }
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Returns true only when the images were saved and every chosen target was updated. A
        /// copyImageID above zero reuses that ID instead of asking GetNextImageID for one.
        /// </summary>
        public static async Task<bool> Refresh(RefreshType myRefreshType, int copyImageID = 0)
        {
            // The lock screen starts as a target only when it is enabled in settings, and the tile
            // always starts as a target; the switch can only narrow this. RefreshType values not
            // listed keep both.
            bool isLockScreen = Iso.LockScreenOn;
            bool isLiveTile = true;
            switch (myRefreshType)
            {
                // These kinds refresh the lock screen only; if LockScreenOn is false, neither
                // target is updated, yet SaveImages still returns true and the ID is recorded.
                case RefreshType.BeginLOCKSCREEN:
                case RefreshType.Jump_To_Next_Lock_Screen:
                case RefreshType.copyFROMLIVETILE:
                    isLiveTile = false;
                    break;
                // These kinds refresh the tile only, whatever the lock screen setting is.
                case RefreshType.BeginLIVETILE:
                case RefreshType.Jump_To_Next_Live_Tile:
                case RefreshType.copyFROMLOCKSCREEN:
                    isLockScreen = false;
                    break;
            }

            // The lock screen picker, the tile picker and the toggle are disabled for the whole
            // refresh, and the block at the end turns them back on.
            MyData.lpLockScreen_IsEnabled = false;
            MyData.lpLiveTile_IsEnabled = false;
            MyData.myToggle_IsEnabled = false;

            // Without a network the controls are restored and false is returned before any ID is
            // picked, so no history list changes.
            if (!NetworkInterface.GetIsNetworkAvailable())
            {
                MyData.lpLockScreen_IsEnabled = true;
                MyData.lpLiveTile_IsEnabled = true;
                MyData.myToggle_IsEnabled = true;
                MyData.myProgressBar_IsVisible = false;
                return false;
            }

            // Zero or a negative copyImageID both go through GetNextImageID, which may return 0
            // for "nothing left".
            int imageID = copyImageID > 0 ? copyImageID : await GetNextImageID();

            // Both precomputed next IDs are reset once the pick has been made.
            MyData.NextRandomImageID = 0;
            MyData.NextFavImageID = 0;

            MyData.TileBeingRefreshed = true;
            bool goodRefresh = true;

            MyData.myProgressBar_IsVisible = true;
            // An ID of 0 means the selection came up empty: the lock screen falls back to the
            // packaged default when it is on, the tile is cleared, and the method returns here
            // without the restore block below.
            if (imageID == 0)
            {
                if (Iso.LockScreenOn)//turn lock screen off if nothing left for lock screen
                {
                    await ClearLockScreen();
                }
                ClearLiveTile();
                return false;
            }
            else
            {
                // The files must be on disk before the updates, because UpdateLockScreen and
                // UpdateLiveTile only look up lock_, square_ and wide_ files by name.
                goodRefresh = await SaveImages(imageID, isLiveTile, isLockScreen);
                if (goodRefresh)
                {
                    if (isLockScreen)
                    {
                        // The lock screen is applied first; if it fails, goodRefresh becomes false
                        // and the tile update below is skipped.
                        goodRefresh = await UpdateLockScreen(imageID);
                    }

                    if (isLiveTile && goodRefresh)
                    {
                        goodRefresh = await UpdateLiveTile(imageID);
                    }
                }
                if (goodRefresh)
                {
                    // Last10 and the best-images set get every successful pick. ImageHistory gets
                    // it only outside random mode or when the pick came from the nearby or trip
                    // lists, because random mode avoids repeats through GetBestImagesShown
                    // instead.
                    Iso.AddLast10(imageID);
                    await Iso.AddBestImagesShown(imageID);
                    if (!Iso.TileIsRandom || GotNearbyImage || GotTripImage)
                    {
                        // The list is read, appended to and assigned back through the property
                        // setter, so the addition goes through Iso.ImageHistory.
                        List<int> im = Iso.ImageHistory;
                        im.Add(imageID);
                        Iso.ImageHistory = im;
                    }
                }
            }
            // Cleanup runs even after a failed refresh, which is returned as false.
            await Iso.DeleteCrap();

            // The controls come back, the busy flag is cleared and the background task is
            // registered again on every path that reaches here, whether the refresh succeeded or
            // not.
            MyData.lpLockScreen_IsEnabled = true;
            MyData.lpLiveTile_IsEnabled = true;
            MyData.myToggle_IsEnabled = true;
            MyData.myProgressBar_IsVisible = false;
            MyData.TileBeingRefreshed = false;
            PeriodicTaskAgent.RegisterBackgroundTask();
            return goodRefresh;
        }

        /// <summary>
        /// The file sweep is not awaited. Clearing TileImageIDs means the next UpdateLiveTile
        /// starts a new rotation and GetNextImageID no longer excludes the old tile images.
        /// </summary>
        public static void ClearLiveTile()
        {
            ClearImageLiveTileStorage();
            TileUpdateManager.CreateTileUpdaterForApplication().Clear();
            Iso.TileImageIDs = new List<int>();
        }

        /// <summary>
        /// Deletes the lock files without waiting, sets the packaged Assets/DefaultLockScreen.jpg
        /// and stores 0 as the lock screen ID. There is no try here, so a failing lookup or
        /// SetImageFileAsync throws to the caller; otherwise the result is always true.
        /// </summary>
        public static async Task<bool> ClearLockScreen()
        {
            ClearImageLockScreenStorage();
            StorageFolder assetsFolder =
                await Package.Current.InstalledLocation.GetFolderAsync("Assets");
            StorageFile file = await assetsFolder.GetFileAsync("DefaultLockScreen.jpg");
            await LockScreen.SetImageFileAsync(file);
            Iso.LockScreenImageID = 0;
            return true;
        }

        /// <summary>
        /// Builds a suffix such as " (~2 km)". Example: a distance of 2400 in km mode gives 2400 /
        /// 1000 = 2.4, rounded to 2. A distance of 300 gives 0.3, which rounds to "0" and is shown
        /// as "1". A missing location or a distance over 160000 gives an empty string.
        /// </summary>
        private static string GetDistanceFromUser(GeoC artLocation)
        {
            if (artLocation == null || Iso.UserLocation == null)
                return string.Empty;

            // The first two entries of UserLocation are passed in the same order as the two
            // coordinates of the artwork's GeoC.
            double myNum = artLocation.GetDistanceTo(new GeoC(Iso.UserLocation[0], Iso.UserLocation[1]));
            if (myNum > 160000)
                return string.Empty;

            // The divisors 1609.34 and 1000 turn the distance into miles or kilometres, so
            // GetDistanceTo is taken to return metres. Math.Round rounds halves to even, so 2.5
            // becomes 2.
            myNum /= Iso.IsMiles ? 1609.34 : 1000;
            string myStr = Math.Round(myNum).ToString();
            if (myStr == "0")
                myStr = "1";
            return " (~" + myStr + (Iso.IsMiles ? " mi" : " km") + ")";
        }

        /// <summary>
        /// Downloads {workOfArtID}.json from the tileinfo container by its public URI and passes
        /// the text to TileInfo. The result is null when MyData.IsInternet is false or when the
        /// download or construction throws; callers that read Title from a null result end up in
        /// their own catch.
        /// </summary>
        public static async Task<TileInfo> SetTileInfo(int workOfArtID)
        {
            if (!MyData.IsInternet) return null;

            try
            {
                string TheJsonString =
                    await new CloudBlockBlob(new Uri(string.Format(@"https://ralretra.blob.core.windows.net/tileinfo/{0}.json", workOfArtID))).DownloadTextAsync();
                return new TileInfo(TheJsonString, workOfArtID);
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Expects lock_{id}.jpg to have been written by SaveImages. If the file is missing or the
        /// set fails, the result is false and LockScreenImageID keeps its old value.
        /// </summary>
        public static async Task<bool> UpdateLockScreen(int nextImageID)
        {
            try
            {
                StorageFile file = await ApplicationData.Current.LocalFolder.GetFileAsync(string.Format("lock_{0}.jpg", nextImageID));
                await LockScreen.SetImageFileAsync(file);
                Iso.LockScreenImageID = nextImageID;
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Builds one notification in one of three layouts: the packaged text template, the
        /// packaged Ken Burns template with up to twelve image slots, or three system image
        /// templates merged into one document. It then updates the rotation list in TileImageIDs.
        /// </summary>
        public static async Task<bool> UpdateLiveTile(int imageID)
        {
            try
            {

                // The info is fetched in every layout, but only the text branch reads it; there a
                // null result throws and the method returns false.
                TileInfo myTileInfo = await SetTileInfo(imageID);

                string myFileSquare = "square_" + imageID + ".jpg";
                string myFileWide = "wide_" + imageID + ".jpg";

                XmlDocument doc = new XmlDocument();

                // Placeholders in LiveTile33.xml are swapped in as plain text before parsing. Only
                // element content exactly equal to title, signature or gallery is replaced,
                // because the patterns include the surrounding > and <.
                if (Iso.TileShowText)
                {
                    string xmlString = await Windows.Storage.FileIO.ReadTextAsync(await Package.Current.InstalledLocation.GetFileAsync("LiveTile33.xml"));
                    xmlString = xmlString.Replace("wideImageSource", "ms-appdata:///local/" + myFileWide);
                    xmlString = xmlString.Replace("squareImageSource", "ms-appdata:///local/" + myFileSquare);
                    xmlString = xmlString.Replace(">title<", ">" + myTileInfo.Title + "<");
                    xmlString = xmlString.Replace(">signature<", ">" + myTileInfo.Signature + "<");
                    xmlString = xmlString.Replace(">gallery<", ">" + myTileInfo.Line3 + "<");

                    // Only "& " followed by a space is escaped, for example "Smith & Sons" becomes
                    // "Smith &amp; Sons". Any other markup characters in the text go in unchanged,
                    // and a LoadXml failure goes to the catch and returns false.
                    xmlString = xmlString.Replace("& ", "&amp; ");

                    doc.LoadXml(xmlString);
                }
                else if (Iso.KenBurnsMode && Iso.TileImageIDs.Any())
                {
                    // Used only when the rotation already holds at least one ID. Slot 1 shows the
                    // new image and slots 2 to 12 show earlier tile images, newest first.
                    string xmlString =
                        await Windows.Storage.FileIO.ReadTextAsync(
                            await Package.Current.InstalledLocation.GetFileAsync("Tile2.xml"));
                    // Each placeholder ends with a dot, so replacing slot 1 cannot also hit
                    // "ImageSource10." through "ImageSource12.".
                    xmlString = xmlString.Replace("wideImageSource1.", "ms-appdata:///local/" + myFileWide);
                    xmlString = xmlString.Replace("squareImageSource1.", "ms-appdata:///local/" + myFileSquare);

                    // replace remaining 11 tile images

                    int j = 2; // number we are replacing

                    // Walks the rotation from its newest end, and only when TileFive is set.
                    // Example: TileImageIDs [7, 8, 9] fills slot 2 with 9, slot 3 with 8 and slot
                    // 4 with 7. The new ID is not in the list yet at this point; it is appended
                    // further down.
                    for (int i = Iso.TileImageIDs.Count - 1; i >= 0 && Iso.TileFive; i--)
                    {
                        int curImageID = Iso.TileImageIDs[i];
                        xmlString = xmlString.Replace(string.Format("wideImageSource{0}.", j), string.Format("ms-appdata:///local/wide_{0}.jpg", curImageID));
                        xmlString = xmlString.Replace(string.Format("squareImageSource{0}.", j), string.Format("ms-appdata:///local/square_{0}.jpg", curImageID));
                        j++;
                        if (j == 13)
                            break;
                    }
                    // Filled slots no longer contain their placeholder, so this pass only blanks
                    // the slots left over. The next replace removes every image element whose src
                    // became empty, which works only if the template writes exactly <image
                    // src=""/>.
                    for (int i = 1; i < 13; i++)
                    {
                        xmlString = xmlString.Replace(string.Format("squareImageSource{0}.", i), string.Empty);
                        xmlString = xmlString.Replace(string.Format("wideImageSource{0}.", i), string.Empty);
                    }

                    xmlString = xmlString.Replace("<image src=\"\"/>", string.Empty);
                    doc.LoadXml(xmlString);
                }
                else
                {
                    // Fills the 310x310, 310x150 and 150x150 system templates with the square,
                    // wide and square files respectively.
                    XmlDocument myMedTemplate = TileUpdateManager.GetTemplateContent(TileTemplateType.TileSquare310x310Image);
                    XmlNodeList myMedImageElements = myMedTemplate.GetElementsByTagName("image");
                    XmlDocument myWideTemplate = TileUpdateManager.GetTemplateContent(TileTemplateType.TileWide310x150Image);
                    XmlNodeList myWideImageElements = myWideTemplate.GetElementsByTagName("image");
                    XmlDocument mySmallTemplate = TileUpdateManager.GetTemplateContent(TileTemplateType.TileSquare150x150Image);
                    XmlNodeList mySmallImageElements = mySmallTemplate.GetElementsByTagName("image");


                    ((XmlElement)myMedImageElements[0]).SetAttribute("src", "ms-appdata:///local/" + myFileSquare);
                    ((XmlElement)myWideImageElements[0]).SetAttribute("src", "ms-appdata:///local/" + myFileWide);
                    ((XmlElement)mySmallImageElements[0]).SetAttribute("src", "ms-appdata:///local/" + myFileSquare);

                    // The binding element is cut out of the wide and small documents by string
                    // position and spliced in after the large template's binding by replacing its
                    // closing visual tag, which gives one visual with three bindings. If a tag is
                    // missing, IndexOf returns -1, Substring throws, and the method returns false.
                    string part1 = myMedTemplate.GetXml();
                    string part2 = myWideTemplate.GetXml();
                    int start1 = part2.IndexOf("<binding");
                    int end1 = part2.IndexOf("</binding");
                    string binding1 = part2.Substring(start1, end1 - start1) + @"</binding>";
                    string part3 = mySmallTemplate.GetXml();
                    start1 = part3.IndexOf("<binding");
                    end1 = part3.IndexOf("</binding");
                    part3 = part3.Substring(start1, end1 - start1);
                    part3 += @"</binding>";
                    string binding2 = binding1 + part3;
                    binding2 += @"</visual>";
                    part1 = part1.Replace("</visual>", binding2);
                    doc.LoadXml(part1);
                }

                // Read before the notification is sent; this list is edited and written back only
                // after the update succeeds.
                List<int> myImageIDs = Iso.TileImageIDs;

                // The queue lets the tile cycle through several notifications; the single and Ken
                // Burns modes clear it first, so only the new notification shows.
                TileUpdateManager.CreateTileUpdaterForApplication().EnableNotificationQueue(true);

                if (Iso.TileSingle || Iso.KenBurnsMode)
                {
                    TileUpdateManager.CreateTileUpdaterForApplication().Clear();
                }
                TileUpdateManager.CreateTileUpdaterForApplication().Update(new TileNotification(doc));

                if (Iso.TileSingle)
                {
                    // In single mode the rotation is reset to just this ID.
                    Iso.TileImageIDs = new List<int> { imageID };
                    await Iso.DeleteCrap();
                }
                else
                {
                    // Removing and re-adding moves an existing ID to the newest end, for example
                    // [3, 5, 7] with 5 becomes [3, 7, 5]. The loop below then drops the oldest
                    // entries from the front until at most 12 IDs remain in Ken Burns mode, or 5
                    // otherwise.
                    myImageIDs.Remove(imageID);
                    myImageIDs.Add(imageID);

                    while (myImageIDs.Count > (Iso.KenBurnsMode ? 12 : 5))
                    {
                        myImageIDs.RemoveAt(0);
                    }
                    Iso.TileImageIDs = myImageIDs;
                }

                return true;
            }
            catch
            {
                return false;
            }

        }

        /// <summary>
        /// Rebuilds the tile from the IDs already in TileImageIDs and their local square_ and wide_
        /// files, without choosing or downloading anything.
        /// </summary>
        public static async Task changeTemplates()
        {

            // The tile is cleared before the empty check, so with no stored IDs it stays blank and
            // only the toggle is turned back on.
            TileUpdateManager.CreateTileUpdaterForApplication().Clear();
            TileUpdateManager.CreateTileUpdaterForApplication().EnableNotificationQueue(true);

            List<int> myImageIDs = Iso.TileImageIDs;

            if (myImageIDs.Count == 0)
            {
                MyData.myToggle_IsEnabled = true;
                return;
            }

            MyData.lpLockScreen_IsEnabled = false;
            MyData.lpLiveTile_IsEnabled = false;
            MyData.myToggle_IsEnabled = false;
            MyData.myProgressBar_IsVisible = true;
            XmlDocument myMedTemplate = new XmlDocument();
            XmlDocument myWideTemplate = new XmlDocument();

            try
            {
                if (Iso.TileShowText)
                {
                    // Sends one text notification per stored ID, oldest first, so the queue
                    // rotates through all of them. GetRange iterates over a copy of the list. A
                    // null TileInfo throws at Title and stops the loop in the catch, keeping the
                    // notifications already sent.
                    foreach (int imageID in myImageIDs.GetRange(0, myImageIDs.Count))
                    {
                        string myFileSquare = "square_" + imageID + ".jpg";
                        string myFileWide = "wide_" + imageID + ".jpg";

                        TileInfo myTileInfo = await SetTileInfo(imageID);

                        string xmlString = await Windows.Storage.FileIO.ReadTextAsync(await Package.Current.InstalledLocation.GetFileAsync("LiveTile33.xml"));
                        xmlString = xmlString.Replace("wideImageSource", "ms-appdata:///local/" + myFileWide);
                        xmlString = xmlString.Replace("squareImageSource", "ms-appdata:///local/" + myFileSquare);
                        xmlString = xmlString.Replace(">title<", ">" + myTileInfo.Title + "<");
                        xmlString = xmlString.Replace(">signature<", ">" + myTileInfo.Signature + "<");
                        xmlString = xmlString.Replace(">gallery<", ">" + myTileInfo.Line3 + "<");
                        xmlString = xmlString.Replace("& ", "&amp; ");

                        XmlDocument doc = new XmlDocument();
                        doc.LoadXml(xmlString);


                        TileUpdateManager.CreateTileUpdaterForApplication().Update(new TileNotification(doc));


                    }
                }
                else if (Iso.KenBurnsMode && Iso.TileImageIDs.Count > 1)
                {
                    string xmlString =
                        await Windows.Storage.FileIO.ReadTextAsync(
                            await Package.Current.InstalledLocation.GetFileAsync("Tile2.xml"));

                    // The newest ID takes slot 1, so the fill loop starts at Count - 2 to skip it.
                    string myFileSquare = "square_" + Iso.TileImageIDs.Last() + ".jpg";
                    string myFileWide = "wide_" + Iso.TileImageIDs.Last() + ".jpg";

                    xmlString = xmlString.Replace("wideImageSource1.", "ms-appdata:///local/" + myFileWide);
                    xmlString = xmlString.Replace("squareImageSource1.", "ms-appdata:///local/" + myFileSquare);

                    // replace remaining 11 tile images

                    int j = 2; // number we are replacing

                    for (int i = Iso.TileImageIDs.Count - 2; i >= 0 && Iso.TileFive; i--)
                    {
                        int curImageID = Iso.TileImageIDs[i];
                        xmlString = xmlString.Replace(string.Format("wideImageSource{0}.", j), string.Format("ms-appdata:///local/wide_{0}.jpg", curImageID));
                        xmlString = xmlString.Replace(string.Format("squareImageSource{0}.", j), string.Format("ms-appdata:///local/square_{0}.jpg", curImageID));
                        j++;
                        if (j == 13)
                            break;
                    }
                    // Only slots from j onward are blanked, because the earlier ones are already
                    // filled. Example: four IDs with TileFive set fill slots 2 to 4, leave j at 5
                    // and blank 5 to 12; with TileFive off, j stays 2 and slots 2 to 12 are
                    // blanked.
                    for (int i = j; i <= 12; i++)
                    {
                        xmlString = xmlString.Replace(string.Format("squareImageSource{0}.", i), string.Empty);
                        xmlString = xmlString.Replace(string.Format("wideImageSource{0}.", i), string.Empty);
                    }
                    xmlString = xmlString.Replace("<image src=\"\"/>", string.Empty);
                    XmlDocument doc = new XmlDocument();
                    doc.LoadXml(xmlString);
                    TileUpdateManager.CreateTileUpdaterForApplication().Update(new TileNotification(doc));
                }
                else
                {
                    // Only the newest stored ID is shown in the merged square, wide and small
                    // layout.
                    string mySquareText = "square_" + Iso.TileImageIDs.Last() + ".jpg";
                    string myWideText = "wide_" + Iso.TileImageIDs.Last() + ".jpg";
                    XmlDocument myMedTemplateIO = TileUpdateManager.GetTemplateContent(TileTemplateType.TileSquare310x310Image);
                    XmlNodeList myMedImageElements = myMedTemplateIO.GetElementsByTagName("image");
                    XmlDocument myWideTemplateIO = TileUpdateManager.GetTemplateContent(TileTemplateType.TileWide310x150Image);
                    XmlNodeList myWideImageElements = myWideTemplateIO.GetElementsByTagName("image");
                    XmlDocument mySmallTemplateIO = TileUpdateManager.GetTemplateContent(TileTemplateType.TileSquare150x150Image);
                    XmlNodeList mySmallImageElements = mySmallTemplateIO.GetElementsByTagName("image");

                    ((XmlElement)myMedImageElements[0]).SetAttribute("src", "ms-appdata:///local/" + mySquareText);
                    ((XmlElement)myWideImageElements[0]).SetAttribute("src", "ms-appdata:///local/" + myWideText);
                    ((XmlElement)mySmallImageElements[0]).SetAttribute("src", "ms-appdata:///local/" + mySquareText);


                    string part1 = myMedTemplateIO.GetXml();
                    string part2 = myWideTemplateIO.GetXml();
                    int start1 = part2.IndexOf("<binding");
                    int end1 = part2.IndexOf("</binding");
                    string binding1 = part2.Substring(start1, end1 - start1) + @"</binding>";
                    string part3 = mySmallTemplateIO.GetXml();
                    start1 = part3.IndexOf("<binding");
                    end1 = part3.IndexOf("</binding");
                    part3 = part3.Substring(start1, end1 - start1);
                    part3 += @"</binding>";
                    string binding2 = binding1 + part3;
                    binding2 += @"</visual>";
                    part1 = part1.Replace("</visual>", binding2);

                    XmlDocument doc = new XmlDocument();
                    doc.LoadXml(part1);

                    TileUpdateManager.CreateTileUpdaterForApplication().Update(new TileNotification(doc));

                }
            }
            catch
            {
            }
            // The controls come back even when the tile info or an update above failed.
            MyData.lpLockScreen_IsEnabled = true;
            MyData.lpLiveTile_IsEnabled = true;
            MyData.myToggle_IsEnabled = true;
            MyData.myProgressBar_IsVisible = false;

        }

        /// <summary>
        /// Expects myPool in ascending score order from GetNearbyArtworks and every ID as a key in
        /// artTimes. It picks at random among the entries before the first score that is higher
        /// than the first entry's score. Example: scores [1, 1, 3, 4] stop at index 2, and Next(2)
        /// returns one of the first two. If every score is equal, the whole pool is used.
        /// </summary>
        private static int GetBestNearbyArtwork(List<int> myPool, Dictionary<int, int> artTimes)
        {
            int outInt = artTimes[myPool[0]];
            for (int i = 1; i < myPool.Count; i++)
            {
                if (artTimes[myPool[i]] > outInt)
                {
                    return myPool[new System.Random().Next(i)];
                }
            }
            return myPool[new System.Random().Next(myPool.Count)];
        }

        /// <summary>
        /// Returns the work IDs of nearby galleries ordered by score, lowest first, and fills
        /// artTimes with each ID's score for GetBestNearbyArtwork. Without a user location the list
        /// is empty.
        /// </summary>
        private static List<int> GetNearbyArtworks(ref Dictionary<int, int> artTimes)
        {
            double[] userLoc = Iso.UserLocation;
            if (userLoc == null)
            {
                return new List<int>();
            }

            HomeRange homeLoc = Iso.HomeRange;
            // A rough box of plus or minus gridBand around each user coordinate cuts the gallery
            // list down before exact distances are computed.
            double gridBand = 1420.2784000000002 / 1000;
            // Each gallery row holds two coordinates in entries 0 and 1 and artwork IDs from entry
            // 2 onward, as the Skip(2) below reads them.
            double[][] gals = new Galleries().MyArray.Where(iGal => iGal[0] >= userLoc[0] - gridBand && iGal[0] <= userLoc[0] + gridBand && iGal[1] >= userLoc[1] - gridBand && iGal[1] <= userLoc[1] + gridBand).ToArray();
            if (homeLoc != null)
            {
                // When a home range is set, only galleries outside it are kept.
                gals = gals.Where(iGal => homeLoc.OutsideLocation(new GeoC(iGal[0], iGal[1]))).ToArray();
            }
            for (int i = 0; i < gals.GetLength(0); i++)
            {
                // Entry 0 of each row is overwritten with the distance to the user, so from here
                // on it holds a distance and no longer a coordinate; the filter that follows
                // depends on this.
                gals[i][0] = new GeoC(userLoc[0], userLoc[1]).GetDistanceTo(new GeoC(gals[i][0], gals[i][1]));
            }
            // The same 160000 cap that GetDistanceFromUser applies.
            gals = gals.Where(iGal => iGal[0] <= 160000).ToArray();
            List<Tuple<int, int[]>> byDistList = new List<Tuple<int, int[]>>();
            for (int i = 0; i < gals.GetLength(0); i++)
            {
                byDistList.Add(Tuple.Create((int)Math.Round(gals[i][0]), gals[i].Skip(2).Select(Convert.ToInt32).ToArray()));
            }
            // Maps an artwork's Tier to a divisor; a larger divisor gives a lower score, so that
            // tier is preferred. A Tier outside 0 to 4 throws KeyNotFoundException.
            Dictionary<int, int> tierTimes = new Dictionary<int, int>
            { { 0, 12 },
                { 1, 5 },
                { 2, 2 },
                { 3, 1 },
                { 4, 1 }
            };
            List<Tuple<int, int>> finalList = new List<Tuple<int, int>>();
            foreach (Tuple<int, int[]> tpl in byDistList)
            {
                // Example: at a distance of 5000, a tier 0 work scores round(0.02 × 5001 / 12) = 8
                // and a tier 3 work scores round(0.02 × 5001 / 1) = 100, so the tier 0 work sorts
                // first.
                int dist = tpl.Item1 + 1;
                foreach (int workID in tpl.Item2)
                {
                    int tier = tierTimes[MyData.GetWorkOfArt[workID].Tier];
                    int nearBy = (int)Math.Round(0.02 * dist / tier);
                    finalList.Add(new Tuple<int, int>(nearBy, workID));
                    // Each work ID may appear only once across all nearby galleries; a repeat
                    // makes Dictionary.Add throw.
                    artTimes.Add(workID, nearBy);
                }
            }
            // OrderBy is stable, so works with equal scores keep their gallery order.
            return finalList.OrderBy(i => i.Item1).Select(i => i.Item2).ToList();
        }

        /// <summary>
        /// Requests the user's current country. The path carries a millisecond timestamp, the user
        /// ID and the location. Braces, quotes and "response:" are stripped from the reply, so
        /// {"response":"abc"} yields abc. Any failure returns an empty string.
        /// </summary>
        private static async Task<string> GetUserCurrentCountry()
        {
            try
            {
                // Milliseconds since the Unix epoch as a double; the replace drops the decimal
                // point, so 1234.5 becomes "12345".
                TimeSpan tmStmp = DateTime.Now.ToUniversalTime().Subtract(new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc));
                StringBuilder sb = new StringBuilder("http://api.country-lookup.example/user_country/");
                sb.Append(string.Format("{0}", tmStmp.TotalMilliseconds.ToString().Replace(".", string.Empty)));
                sb.Append(string.Format("/{0}", Iso.UserIDInt));
                sb.Append(string.Format("/YOUR_API_KEY/{0}.{1}", Iso.UserLocation[0], Iso.UserLocation[1]));

                WebRequest request = WebRequest.Create(sb.ToString());

                using WebResponse response = await request.GetResponseAsync();
                using var reader = new System.IO.StreamReader(response.GetResponseStream());
                var result = reader.ReadToEnd();
                result = result.Replace("{", string.Empty).Replace("}", string.Empty).Replace("\"", string.Empty).Replace("response:", string.Empty);
                return result;
            }
            catch
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Returns the country's trip list, or an empty list when there is no location, the country
        /// lookup came back empty, the country is one of the home places, or the country has no
        /// entry in TripArtwork.
        /// </summary>
        private static async Task<List<int>> GetTripArtworks()
        {
            if (Iso.UserLocation == null)
            {
                return new List<int>();
            }
            string myCountry = await GetUserCurrentCountry();
            if (myCountry == string.Empty)
            {
                return new List<int>();
            }
            // Home places are stored as one '*'-separated string and compared lower-cased against
            // the reply, for example "aa*bb" excludes aa and bb. The reply itself is not
            // lower-cased.
            if (Iso.TelHomePlaces != string.Empty && Iso.TelHomePlaces.Split(new[] { '*' }, StringSplitOptions.RemoveEmptyEntries).Select(o => o.ToLower()).Contains(myCountry))
            {
                return new List<int>();
            }
            try
            {
                return new TripArtwork().Lookup[myCountry].ToList();
            }
            catch
            {
                return new List<int>();
            }
        }

        /// <summary>
        /// Returns 0 when nothing can be shown. Sources are tried in order: the nearby and trip
        /// lists when on a trip, then favorites, random whitelist pools or the custom list. Each
        /// source applies the content filters its settings turn on.
        /// </summary>
        public static async Task<int> GetNextImageID()
        {
            if (Iso.OnTrip && Iso.LockScreenTrip)
            {
                // Both flags are reset only on this path, so outside trip mode they keep the
                // values from the last trip pick.
                GotNearbyImage = false;
                GotTripImage = false;
                List<int> im = Iso.ImageHistory;

                Dictionary<int, int> artTimes = new Dictionary<int, int>();
                List<int> myOut = GetNearbyArtworks(ref artTimes);
                // Except removes history, recent and filtered IDs while keeping the source order,
                // which GetBestNearbyArtwork depends on.
                myOut = myOut.Except(im).ToList();
                myOut = myOut.Except(Iso.Last10).ToList();
                if (Iso.NudityFilterOn)
                    myOut = myOut.Except(new WhiteList().NudeImages).ToList();
                if (Iso.ViolenceFilterOn)
                    myOut = myOut.Except(new WhiteList().ViolentImages).ToList();
                if (Iso.PhotoFilterOn)
                    myOut = myOut.Except(new WhiteList().PhotoImages).ToList();
                if (Iso.ReligiousFilterOn)
                    myOut = myOut.Except(new WhiteList().ReligiousImages).ToList();
                if (myOut.Any())
                {
                    GotNearbyImage = true;
                    return GetBestNearbyArtwork(myOut, artTimes);
                }
                myOut = await GetTripArtworks();
                myOut = myOut.Except(im).ToList();
                myOut = myOut.Except(Iso.Last10).ToList();
                if (Iso.NudityFilterOn)
                    myOut = myOut.Except(new WhiteList().NudeImages).ToList();

                if (Iso.ViolenceFilterOn)
                    myOut = myOut.Except(new WhiteList().ViolentImages).ToList();

                if (Iso.PhotoFilterOn)
                    myOut = myOut.Except(new WhiteList().PhotoImages).ToList();

                if (Iso.ReligiousFilterOn)
                    myOut = myOut.Except(new WhiteList().ReligiousImages).ToList();

                if (myOut.Any())
                {
                    GotTripImage = true;
                    // The trip list is taken in order, not at random.
                    return myOut.First();
                }
                else
                {
                    Iso.OnTrip = false; // came up empty for trip, switch to normal
                }
            }

            if (Iso.TileIsFav)
            {
                // Fresh favorites are tried first; each one used is dropped from that list, so it
                // is picked only once.
                List<int> im = Iso.ImageHistory;
                List<int> lst = Iso.FreshFavs;

                if (Iso.NudityFilterOn)
                    lst = lst.Except(new WhiteList().NudeImages).ToList();
                if (Iso.ViolenceFilterOn)
                    lst = lst.Except(new WhiteList().ViolentImages).ToList();
                if (Iso.ReligiousFilterOn)
                    lst = lst.Except(new WhiteList().ReligiousImages).ToList();

                if (Iso.PhotoFilterOn)
                    lst = lst.Except(new WhiteList().PhotoImages).ToList();

                // don't replace favorites on both lock screen and live tile
                if (Iso.TileImageIDs.Any())
                {
                    // With the lock screen on, only the tile's newest image is excluded; otherwise
                    // every image in the tile rotation is. List.Remove takes out only the first
                    // match.
                    if (Iso.LockScreenOn)
                    {
                        lst.Remove(Iso.TileImageIDs.Last());
                    }
                    else
                    {
                        lst = lst.Except(Iso.TileImageIDs).ToList();
                    }
                }

                // Favorites already in ImageHistory are skipped at this stage.
                lst = lst.Except(im).ToList();
                if (lst.Count > 0)
                {
                    int freshFav = lst.First();

                    Iso.FreshFavsRemove(freshFav);

                    return freshFav;
                }
                // Falls back to all favorites with the same filters and tile exclusions, and
                // returns 0 if none are left. If all of them are in history, the history is wiped
                // and any of them may be drawn, for example favorites [1, 2] with history [1, 2].
                List<int> flst = Iso.GetFavs();

                if (Iso.NudityFilterOn)
                    flst = flst.Except(new WhiteList().NudeImages).ToList();
                if (Iso.ViolenceFilterOn)
                    flst = flst.Except(new WhiteList().ViolentImages).ToList();
                if (Iso.ReligiousFilterOn)
                    flst = flst.Except(new WhiteList().ReligiousImages).ToList();
                if (Iso.PhotoFilterOn)
                    flst = flst.Except(new WhiteList().PhotoImages).ToList();

                if (Iso.TileImageIDs.Any())
                {
                    if (Iso.LockScreenOn)
                    {
                        flst.Remove(Iso.TileImageIDs.Last());
                    }
                    else
                    {
                        foreach (int curImageID in Iso.TileImageIDs)
                        {
                            flst.Remove(curImageID);
                        }
                    }
                }

                if (flst.Count == 0)
                {
                    return 0;
                }
                List<int> flstTemp = flst.Except(im).ToList();
                if (flstTemp.Count() == 0)
                {
                    Iso.ImageHistory = new List<int>();
                    flstTemp = flst;
                }
                return flstTemp[new Random().Next(flstTemp.Count())];

            }
            else if (Iso.TileIsRandom)
            {
                // Random mode avoids repeats through the best-images-shown set, and collects
                // everything else to exclude in badList.
                WhiteList myWhiteList = new WhiteList();

                HashSet<int> im = await Iso.GetBestImagesShown();
                HashSet<int> badList = new HashSet<int>(Iso.Last10);

                if (Iso.NudityFilterOn)
                    badList.UnionWith(myWhiteList.NudeImages);
                if (Iso.ViolenceFilterOn)
                    badList.UnionWith(myWhiteList.ViolentImages);
                if (Iso.ReligiousFilterOn)
                    badList.UnionWith(myWhiteList.ReligiousImages);
                if (Iso.PortraitFilterOn)
                    badList.UnionWith(myWhiteList.PortraitImages);
                if (Iso.PhotoFilterOn)
                    badList.UnionWith(myWhiteList.PhotoImages);
                if (Iso.LowResFilterOn)
                    badList.UnionWith(myWhiteList.LowQualityImages);
                // Every favorite is in badList, so random mode never returns an ID from GetFavs.
                badList.UnionWith(Iso.GetFavs());

                // The coverage thresholds add up: CoverageFilter 70 with AspectRatio 1 adds the
                // 50, 60 and 70 lists for 3x2. An AspectRatio outside 0 to 3 adds no coverage list
                // at all.
                if (Iso.CoverageFilter >= 50)
                {
                    if (Iso.AspectRatio == 0)
                        badList.UnionWith(new CoverageBlackList().Images_50_16x9);
                    else if (Iso.AspectRatio == 1)
                        badList.UnionWith(new CoverageBlackList().Images_50_3x2);
                    else if (Iso.AspectRatio == 2)
                        badList.UnionWith(new CoverageBlackList().Images_50_4k);
                    else if (Iso.AspectRatio == 3)
                        badList.UnionWith(new CoverageBlackList().Images_50_21x9);
                }
                if (Iso.CoverageFilter >= 60)
                {
                    if (Iso.AspectRatio == 0)
                        badList.UnionWith(new CoverageBlackList().Images_60_16x9);
                    else if (Iso.AspectRatio == 1)
                        badList.UnionWith(new CoverageBlackList().Images_60_3x2);
                    else if (Iso.AspectRatio == 2)
                        badList.UnionWith(new CoverageBlackList().Images_60_4k);
                    else if (Iso.AspectRatio == 3)
                        badList.UnionWith(new CoverageBlackList().Images_60_21x9);
                }
                if (Iso.CoverageFilter >= 70)
                {
                    if (Iso.AspectRatio == 0)
                        badList.UnionWith(new CoverageBlackList().Images_70_16x9);
                    else if (Iso.AspectRatio == 1)
                        badList.UnionWith(new CoverageBlackList().Images_70_3x2);
                    else if (Iso.AspectRatio == 2)
                        badList.UnionWith(new CoverageBlackList().Images_70_4k);
                    else if (Iso.AspectRatio == 3)
                        badList.UnionWith(new CoverageBlackList().Images_70_21x9);
                }
                if (Iso.CoverageFilter >= 80)
                {
                    if (Iso.AspectRatio == 0)
                        badList.UnionWith(new CoverageBlackList().Images_80_16x9);
                    else if (Iso.AspectRatio == 1)
                        badList.UnionWith(new CoverageBlackList().Images_80_3x2);
                    else if (Iso.AspectRatio == 2)
                        badList.UnionWith(new CoverageBlackList().Images_80_4k);
                    else if (Iso.AspectRatio == 3)
                        badList.UnionWith(new CoverageBlackList().Images_80_21x9);
                }



                // not allows images repeated after 10


                HashSet<int> pool = new HashSet<int>(myWhiteList.Images0);
                // The pools are tried in tier order 0, 1, 2, and the blur variants join only when
                // LockScreenCrop is nonzero. The first pool that is non-empty after removing shown
                // and excluded IDs supplies a uniformly random pick.
                if (Iso.LockScreenCrop != 0)
                    pool.UnionWith(myWhiteList.Images0_blur);
                pool.ExceptWith(im);
                pool.ExceptWith(badList);
                if (pool.Any())
                    return pool.ToArray()[new Random().Next(pool.Count)];

                pool = new HashSet<int>(myWhiteList.Images1);
                if (Iso.LockScreenCrop != 0)
                    pool.UnionWith(myWhiteList.Images1_blur);
                pool.ExceptWith(im);
                pool.ExceptWith(badList);
                if (pool.Any())
                    return pool.ToArray()[new Random().Next(pool.Count)];

                pool = new HashSet<int>(myWhiteList.Images2);
                if (Iso.LockScreenCrop != 0)
                    pool.UnionWith(myWhiteList.Images2_blur);
                pool.ExceptWith(im);
                pool.ExceptWith(badList);
                if (pool.Any())
                    return pool.ToArray()[new Random().Next(pool.Count)];

                // The last resort merges every tier including 34 and skips the shown-images set,
                // so repeats are allowed here; only badList still applies, and an empty result
                // returns 0.
                pool = new HashSet<int>(myWhiteList.Images0);
                pool.UnionWith(myWhiteList.Images1);
                pool.UnionWith(myWhiteList.Images2);
                pool.UnionWith(myWhiteList.Images34);

                if (Iso.LockScreenCrop != 0)
                {
                    pool.UnionWith(myWhiteList.Images0_blur);
                    pool.UnionWith(myWhiteList.Images1_blur);
                    pool.UnionWith(myWhiteList.Images2_blur);
                    pool.UnionWith(myWhiteList.Images34_blur);
                }
                pool.ExceptWith(badList);

                if (pool.Count == 0)
                {
                    return 0;
                }
                return pool.ToArray()[new Random().Next(pool.Count)];

            }
            else // custom folder
            {
                // Custom mode draws from TileCustomSourceIDs with the content and low-resolution
                // filters and the same tile exclusions as favorites.
                List<int> im = Iso.ImageHistory;
                List<int> lst = Iso.TileCustomSourceIDs;

                if (Iso.NudityFilterOn)
                    lst = lst.Except(new WhiteList().NudeImages).ToList();
                if (Iso.ViolenceFilterOn)
                    lst = lst.Except(new WhiteList().ViolentImages).ToList();

                if (Iso.PhotoFilterOn)
                    lst = lst.Except(new WhiteList().PhotoImages).ToList();

                if (Iso.ReligiousFilterOn)
                    lst = lst.Except(new WhiteList().ReligiousImages).ToList();

                if (Iso.LowResFilterOn)
                    lst = lst.Except(new WhiteList().LowQualityImages).ToList();
                if (Iso.TileImageIDs.Any())
                {
                    if (Iso.LockScreenOn)
                    {
                        lst.Remove(Iso.TileImageIDs.Last());
                    }
                    else
                    {
                        foreach (int curImageID in Iso.TileImageIDs)
                        {
                            lst.Remove(curImageID);
                        }
                    }
                }

                if (lst.Count == 0)
                {
                    return 0;
                }
                // When every remaining ID is already in history, the history is wiped and the
                // whole filtered list becomes eligible again.
                List<int> lstTemp = lst.Except(im).ToList();
                if (lstTemp.Count() == 0)
                {
                    Iso.ImageHistory = new List<int>();
                    lstTemp = lst;
                }
                return lstTemp[new Random().Next(lstTemp.Count())];
            }
        }

        /// <summary>
        /// Downloads the lock image into lock_{id}.jpg and the tile images into square_{id}.jpg and
        /// wide_{id}.jpg. The bool from SaveOriginal is not read, so this returns false only when
        /// an exception reaches the catch.
        /// </summary>
        public static async Task<bool> SaveImages(int nextImageID, bool doLiveTile, bool doLockScreen)
        {
            double x;
            bool isSquare;

            try
            {
                if (doLockScreen)
                {
                    // Only crop mode 2 computes isSquare; crop 0 always saves the plain image and
                    // crop 1 always saves the blurred one.
                    isSquare = true;
                    // check for near square
                    if (Iso.LockScreenCrop == 2)
                    {
                        // Example: AspectRatio 0 gives x = 0.5625. An artwork ratio y of 0.75
                        // gives z = 0.5625 / 0.75 = 0.75, which is above 0.7, so the plain image
                        // is saved; y = 1.0 gives z = 0.5625, so the blurred one is saved.
                        switch (Iso.AspectRatio)
                        {
                            case 1:
                                x = (double)2 / 3;
                                break;
                            case 2:
                                x = (double)135 / 256;
                                break;
                            case 3:
                                x = 9 / 21.5;
                                break;
                            default:
                                x = (double)9 / 16;
                                break;
                        }
                        double y = MyData.GetWorkOfArt[nextImageID].AspectRatio;
                        // Dividing the smaller value by the larger keeps z between 0 and 1
                        // whichever of the two is bigger.
                        double z = x > y ? y / x : x / y;
                        isSquare = (z > 0.7);
                    }
                    // LockScreenCrop values other than 0, 1 and 2 match neither branch, so no lock
                    // file is written.
                    if (Iso.LockScreenCrop == 0 || (Iso.LockScreenCrop == 2 && isSquare))
                    {
                        if (Iso.ShowInfoOnLockScreen)
                        {
                            if (Iso.AspectRatio == 1)
                            {
                                await SaveOriginal("images3x2info", string.Format("lock_{0}.jpg", nextImageID), nextImageID);
                            }
                            else if (Iso.AspectRatio == 2)
                            {
                                await SaveOriginal("images4kinfo", string.Format("lock_{0}.jpg", nextImageID), nextImageID);
                            }
                            else if (Iso.AspectRatio == 3)
                            {
                                await SaveOriginal("images21x9info", string.Format("lock_{0}.jpg", nextImageID), nextImageID);
                            }
                            else
                            {
                                await SaveOriginal("images16x9info", string.Format("lock_{0}.jpg", nextImageID), nextImageID);
                            }
                        }
                        else
                        {
                            if (Iso.AspectRatio == 1)
                            {
                                await SaveOriginal("images3x2", string.Format("lock_{0}.jpg", nextImageID), nextImageID);
                            }

                            else if (Iso.AspectRatio == 2)
                            {
                                await SaveOriginal("images4k", string.Format("lock_{0}.jpg", nextImageID), nextImageID);
                            }
                            else if (Iso.AspectRatio == 3)
                            {
                                await SaveOriginal("images21x9", string.Format("lock_{0}.jpg", nextImageID), nextImageID);
                            }
                            else
                            {

                                await SaveOriginal("images16x9", string.Format("lock_{0}.jpg", nextImageID), nextImageID);
                            }

                        }
                    }
                    else if (Iso.LockScreenCrop == 1 || (Iso.LockScreenCrop == 2 && !isSquare))
                    {
                        if (Iso.ShowInfoOnLockScreen)
                        {
                            if (Iso.AspectRatio == 1)
                            {
                                await SaveOriginal("images3x2infoblur", string.Format("lock_{0}.jpg", nextImageID), nextImageID);
                            }
                            else if (Iso.AspectRatio == 2)
                            {
                                await SaveOriginal("images4kinfoblur", string.Format("lock_{0}.jpg", nextImageID), nextImageID);
                            }
                            else if (Iso.AspectRatio == 3)
                            {
                                await SaveOriginal("images21x9infoblur", string.Format("lock_{0}.jpg", nextImageID), nextImageID);
                            }
                            else
                            {
                                await SaveOriginal("images16x9infoblur", string.Format("lock_{0}.jpg", nextImageID), nextImageID);
                            }
                        }
                        else
                        {
                            if (Iso.AspectRatio == 1)
                            {
                                await SaveOriginal("images3x2blur", string.Format("lock_{0}.jpg", nextImageID), nextImageID);
                            }
                            else if (Iso.AspectRatio == 2)
                            {
                                await SaveOriginal("images4kblur", string.Format("lock_{0}.jpg", nextImageID), nextImageID);
                            }
                            else if (Iso.AspectRatio == 3)
                            {
                                await SaveOriginal("images21x9blur", string.Format("lock_{0}.jpg", nextImageID), nextImageID);
                            }
                            else
                            {
                                await SaveOriginal("images16x9blur", string.Format("lock_{0}.jpg", nextImageID), nextImageID);
                            }
                        }
                    }
                }

                // The tile always uses the 496x496 container for the square file and 701x347 for
                // the wide file, whatever the aspect ratio.
                if (doLiveTile)
                {
                    string curSquare = string.Format("square_{0}.jpg", nextImageID);
                    string curWide = string.Format("wide_{0}.jpg", nextImageID);

                    await SaveOriginal("images496x496", curSquare, nextImageID);


                    await SaveOriginal("images701x347", curWide, nextImageID);
                }



                return true;
            }
            catch
            {
                // QuitEarly allows a single retry: the flag is cleared before the recursive call,
                // so a second failure returns false.
                if (MyData.QuitEarly)
                {
                    MyData.QuitEarly = false;
                    return await SaveImages(nextImageID, doLiveTile, doLockScreen);
                }
                return false;
            }

        }

        /// <summary>
        /// Downloads {imageID}.jpg from the named container into the local file source, falling
        /// back along fixed chains on failure. A blur container falls back to images16x9. 3x2info
        /// and 4kinfo fall back to 16x9info and then to 16x9. 21x9info falls back to 21x9 and then
        /// to 4k. Other containers fall back once to 16x9, or 21x9 to 4k. The final attempt's
        /// failure returns false.
        /// </summary>
        public static async Task<bool> SaveOriginal(string myContainer, string source, int imageID)
        {
            try
            {
                switch (myContainer)
                {
                    case "images16x9blur":
                    case "images16x9infoblur":
                    case "images3x2blur":
                    case "images3x2infoblur":
                    case "images4kblur":
                    case "images4kinfoblur":
                    case "images21x9blur":
                    case "images21x9infoblur":
                        try
                        {
                            CloudBlobContainer blurContainer = MyData.BlobClient.GetContainerReference(myContainer);
                            // Every container names its blob by the artwork ID; only the local
                            // file name comes from the caller.
                            CloudBlockBlob blurImage = blurContainer.GetBlockBlobReference(imageID + ".jpg");

                            // The local file is created, replacing any old copy, before the
                            // download writes to its path.
                            StorageFile myBlurFile = await ApplicationData.Current.LocalFolder.CreateFileAsync(source, CreationCollisionOption.ReplaceExisting);

                            await blurImage.DownloadToFileAsync(myBlurFile.Path, System.IO.FileMode.Create);

                            return true;
                        }
                        catch
                        {
                            myContainer = "images16x9";
                        }
                        break;
                }

                if (myContainer == "images3x2info")
                {
                    // The loop runs at most twice: once with the requested container, then with
                    // its fallback. After the second failure the container no longer equals the
                    // original, so the catch breaks out.
                    while (true)
                    {
                        try
                        {
                            CloudBlobContainer Container = MyData.BlobClient.GetContainerReference(myContainer);
                            CloudBlockBlob Image = Container.GetBlockBlobReference(imageID + ".jpg");

                            StorageFile myFile = await ApplicationData.Current.LocalFolder.CreateFileAsync(source, CreationCollisionOption.ReplaceExisting);

                            await Image.DownloadToFileAsync(myFile.Path, System.IO.FileMode.Create);
                            return true;
                        }
                        catch
                        {
                            if (myContainer != "images3x2info")
                            {
                                break;
                            }
                            myContainer = "images16x9info";
                        }
                    }
                    // After both info attempts fail, the last try below uses the plain 16x9
                    // container.
                    myContainer = "images16x9";
                }
                else if (myContainer == "images4kinfo")
                {
                    while (true)
                    {
                        try
                        {
                            CloudBlobContainer Container = MyData.BlobClient.GetContainerReference(myContainer);
                            CloudBlockBlob Image = Container.GetBlockBlobReference(imageID + ".jpg");

                            StorageFile myFile = await ApplicationData.Current.LocalFolder.CreateFileAsync(source, CreationCollisionOption.ReplaceExisting);

                            await Image.DownloadToFileAsync(myFile.Path, System.IO.FileMode.Create);
                            return true;
                        }
                        catch
                        {
                            if (myContainer != "images4kinfo")
                            {
                                break;
                            }
                            myContainer = "images16x9info";
                        }
                    }
                    myContainer = "images16x9";
                }
                else if (myContainer == "images21x9info")
                {
                    while (true)
                    {
                        try
                        {
                            CloudBlobContainer Container = MyData.BlobClient.GetContainerReference(myContainer);
                            CloudBlockBlob Image = Container.GetBlockBlobReference(imageID + ".jpg");

                            StorageFile myFile = await ApplicationData.Current.LocalFolder.CreateFileAsync(source, CreationCollisionOption.ReplaceExisting);

                            await Image.DownloadToFileAsync(myFile.Path, System.IO.FileMode.Create);
                            return true;
                        }
                        catch
                        {
                            if (myContainer != "images21x9info")
                            {
                                break;
                            }
                            myContainer = "images21x9";
                        }
                    }
                    // For the 21x9 info chain, the last try below uses images4k.
                    myContainer = "images4k";
                }
                else if (myContainer != "images16x9")
                {
                    // A single attempt for any other container except images16x9, which goes
                    // straight to the final download.
                    try
                    {
                        CloudBlobContainer Container = MyData.BlobClient.GetContainerReference(myContainer);
                        CloudBlockBlob Image = Container.GetBlockBlobReference(imageID + ".jpg");

                        StorageFile myFile = await ApplicationData.Current.LocalFolder.CreateFileAsync(source, CreationCollisionOption.ReplaceExisting);

                        await Image.DownloadToFileAsync(myFile.Path, System.IO.FileMode.Create);
                        return true;


                    }
                    catch
                    {

                        // On failure the 21x9 container falls back to 4k, and every other
                        // container falls back to 16x9.
                        if (myContainer == "images21x9")
                        {
                            myContainer = "images4k";
                        }
                        else
                        {
                            myContainer = "images16x9";
                        }



                    }
                }

                // The final attempt has no fallback of its own; if it throws, the outer catch
                // returns false.
                CloudBlobContainer theContainer = MyData.BlobClient.GetContainerReference(myContainer);
                CloudBlockBlob theImage = theContainer.GetBlockBlobReference(imageID + ".jpg");

                StorageFile mytheFile = await ApplicationData.Current.LocalFolder.CreateFileAsync(source, CreationCollisionOption.ReplaceExisting);

                await theImage.DownloadToFileAsync(mytheFile.Path, System.IO.FileMode.Create);
                return true;
            }
            catch
            {
                return false;
            }
        }
    }

}
