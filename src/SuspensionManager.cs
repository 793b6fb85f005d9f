using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization;
using System.Threading.Tasks;
using Windows.Storage;
using Windows.UI.Xaml.Controls;

namespace Eldelia
{
    /// <summary>
    /// Brings registered frames back to where they were when the app was terminated. The
    /// navigation state of each frame is kept under its key in one file of the local folder.
    /// </summary>
    static class SuspensionManager
    {
        const string SessionStateFileName = "_sessionState.xml";
        static Dictionary<string, Frame> _RegisteredFrames = new Dictionary<string, Frame>();

        /// <summary>
        /// A frame registered under a key already in use replaces the earlier one.
        /// </summary>
        public static void RegisterFrame(Frame frame, string sessionStateKey)
        {
            _RegisteredFrames[sessionStateKey] = frame;
        }

        /// <summary>
        /// Gives each registered frame the navigation state saved under its key; a frame with no
        /// saved state is left as it is. A missing or unreadable file throws
        /// SuspensionManagerException.
        /// </summary>
        public static async Task RestoreAsync()
        {
            try
            {
                StorageFile myFile = await ApplicationData.Current.LocalFolder.GetFileAsync(SessionStateFileName);
                Dictionary<string, string> sessionState;
                using (Stream myStream = await myFile.OpenStreamForReadAsync())
                {
                    sessionState = (Dictionary<string, string>)new DataContractSerializer(typeof(Dictionary<string, string>)).ReadObject(myStream);
                }
                foreach (var item in _RegisteredFrames)
                {
                    if (sessionState.ContainsKey(item.Key))
                        item.Value.SetNavigationState(sessionState[item.Key]);
                }
            }
            catch (Exception e)
            {
                throw new SuspensionManagerException(e);
            }
        }
    }

    public class SuspensionManagerException : Exception
    {
        public SuspensionManagerException(Exception e) : base("SuspensionManager failed to restore the session state", e)
        {
        }
    }
}
