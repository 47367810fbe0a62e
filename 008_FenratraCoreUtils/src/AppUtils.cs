/*
 * Reports whether the app runs from a store-style package location. Both conditions must hold: the
 * base directory path contains "WindowsApps", and an AppxManifest.xml file exists one level above
 * it.
 */
using System;
using System.IO;

namespace Fenratra.Core.Utils;

public static class AppUtils
{
    /// <summary>
    /// 是否是微软商店发布的应用程序
    /// </summary>
    public static bool IsMsAppStoreApp
    {
        get 
        {
            var folderPath = AppContext.BaseDirectory;
            
            var manifestPath = Path.Combine(folderPath, @"..\AppxManifest.xml");
            var isMsStore = folderPath.Contains("WindowsApps") && File.Exists(manifestPath);

            return isMsStore;
        }
    }
}
