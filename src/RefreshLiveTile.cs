using System;
using Eldelia;
using Windows.ApplicationModel.Background;
using Windows.Data.Xml.Dom;
using Windows.UI.Notifications;

namespace WindowsRuntimeComponent4
{
    /// <summary>
    /// The background task that PeriodicTaskAgent registers under the name "RefreshLiveTile" with
    /// a recurring TimeTrigger. Each run is one periodic refresh: a new work of art for the live
    /// tile, and for the lock screen too when it is switched on.
    /// </summary>
    public sealed class RefreshLiveTile : IBackgroundTask
    {
        public async void Run(IBackgroundTaskInstance taskInstance)
        {
            BackgroundTaskDeferral deferral = taskInstance.GetDeferral();
            try
            {
                // The trigger fires every 15 minutes; the refresh waits for the user's interval in
                // minutes (0 never, -1 background access denied).
                if (Iso.RefreshInterval <= 0 || DateTime.UtcNow - Iso.LastRefresh < TimeSpan.FromMinutes(Iso.RefreshInterval))
                    return;

                // The pick and the lock-screen crop read the catalogue (MyData.GetWorkOfArt), so
                // it is loaded as App.OnLaunched loads it. The flag is set here so that a second
                // run in the same process does not load it twice.
                if (MyData.IsLoaded == false)
                {
                    await MyData.LoadData();
                    MyData.IsLoaded = true;
                }

                // Begin is the plain refresh: the tile, plus the lock screen when Iso.LockScreenOn.
                int lastImageID = Iso.LockScreenImageID;
                // Refresh returns false when it set no new image (offline, or nothing left to pick).
                if (await LiveTile.Refresh(RefreshType.Begin) && Iso.ShowToastLock && Iso.LockScreenImageID != lastImageID)
                {
                    XmlDocument x = ToastNotificationManager.GetTemplateContent(ToastTemplateType.ToastText01);
                    x.GetElementsByTagName("text")[0].AppendChild(x.CreateTextNode(MyData.GetWorkOfArt[Iso.LockScreenImageID].Title));
                    ToastNotificationManager.CreateToastNotifier().Show(new ToastNotification(x));
                }
            }
            finally
            {
                deferral.Complete();
            }
        }
    }
}
