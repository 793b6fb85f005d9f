/*
 * Keeps one Windows background task, run every 15 minutes, registered for the app. The property
 * scans all registrations, reporting whether the named task exists and unregistering any other.
 * RegisterBackgroundTask asks for background access, clears every registration, registers the task
 * anew and stores the UTC time in Iso.LastRefresh.
 */
using System;
using System.Threading.Tasks;
using Windows.ApplicationModel.Background;

namespace Eldelia
{    
    #region Periodic Task Scheduler

    class PeriodicTaskAgent
    {
        const string MyBackgroundTaskName = "RefreshLiveTile";

        /// <summary>
        /// Reading this property unregisters tasks as a side effect.
        /// </summary>
        public static bool IsBackgroundTaskRunning
        {
            get
            {
                var taskRegistered = false;
                foreach (var task in BackgroundTaskRegistration.AllTasks.Values)
                {
                    if (task.Name == MyBackgroundTaskName)
                    {
                        taskRegistered = true;
                    }
                    else
                    {
                        // Passing true also cancels instances of that task that are currently
                        // running.
                        task.Unregister(true);
                    }
                }
                return taskRegistered;
            }
        }

        /// <summary>
        /// As async void, callers cannot await it, and registration errors are swallowed by the
        /// empty catch.
        /// </summary>
        public static async void RegisterBackgroundTask()
        {
            BackgroundAccessStatus accessStatus = await BackgroundExecutionManager.RequestAccessAsync();

            switch (accessStatus)
            {
                // With access Denied or Unspecified, nothing is registered.
                case BackgroundAccessStatus.Denied:
                case BackgroundAccessStatus.Unspecified:
                    break;
                default:
                    try
                    {
                        {
                            // Clearing every registration first stops a repeat call from leaving
                            // duplicate tasks with the same name.
                            KillBackgroundTask();
                            var builder = new BackgroundTaskBuilder();
                            builder.Name = MyBackgroundTaskName;
                            builder.TaskEntryPoint = "WindowsRuntimeComponent4.RefreshLiveTile";

                            // False makes the trigger repeat every 15 minutes instead of firing
                            // once.
                            builder.SetTrigger(new TimeTrigger(15, false));

                            builder.Register();

                            Iso.LastRefresh = DateTime.UtcNow;
                        }
                    }
                    catch { }
                    break;
            }
        }

        public static void KillBackgroundTask()
        {
            foreach (var taskRegistered in BackgroundTaskRegistration.AllTasks.Values)
            {
                taskRegistered.Unregister(true);
            }
        }
    }
    #endregion
}
