using System;
using System.Threading.Tasks;
using Windows.Security.ExchangeActiveSyncProvisioning;

namespace Eldelia
{
    static class WindowsStoreSystemInfo
    {
        /// <summary>
        /// True when the device's firmware names Microsoft as maker and a Surface model as product,
        /// for example "Microsoft Corporation" and "Surface Pro 4".
        /// </summary>
        public static Task<bool> IsSurface()
        {
            EasClientDeviceInformation myDevice = new EasClientDeviceInformation();
            string manufacturer = myDevice.SystemManufacturer ?? string.Empty;
            string product = myDevice.SystemProductName ?? string.Empty;
            return Task.FromResult(manufacturer.StartsWith("Microsoft", StringComparison.OrdinalIgnoreCase) && product.StartsWith("Surface", StringComparison.OrdinalIgnoreCase));
        }
    }
}
