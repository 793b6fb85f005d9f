using Eldelia;
using Windows.ApplicationModel.Background;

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
                // The pick and the lock-screen crop read the catalogue (MyData.GetWorkOfArt), so
                // it is loaded as App.OnLaunched loads it. The flag is set here so that a second
                // run in the same process does not load it twice.
                if (MyData.IsLoaded == false)
                {
                    await MyData.LoadData();
                    MyData.IsLoaded = true;
                }

                // Begin is the plain refresh: the tile, plus the lock screen when Iso.LockScreenOn.
                await LiveTile.Refresh(RefreshType.Begin);
            }
            finally
            {
                deferral.Complete();
            }
        }
    }
}
