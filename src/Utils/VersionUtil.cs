/*
 * Reads the running assembly's file product version string and cuts its last two characters.
 */
using System.Diagnostics;
using System.Linq;
using System.Reflection;

namespace USBConnectorIntegratorETS.Utils
{
    public static class VersionUtil
    {
        /// <summary>
        /// Get current production version
        /// </summary>
        public static string GetProductionVersion()
        {
            return new string(FileVersionInfo
                .GetVersionInfo(Assembly.GetExecutingAssembly().Location)
                .ProductVersion
                .Reverse()
                .Skip(2)
                .Reverse()
                .ToArray());
        }
    }
}
