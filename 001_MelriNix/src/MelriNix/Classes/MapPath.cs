using System;

namespace MelriNix.Classes
{
    /// <summary>
    /// Gives the network form of a path: a UNC path stays as it is. Windows drive mappings are not
    /// read here, so a local path is returned unchanged and is no network path.
    /// </summary>
    public static class MapPath
    {
        public static string GetNetworkPath(string strPath)
        {
            return strPath;
        }
    }
}
