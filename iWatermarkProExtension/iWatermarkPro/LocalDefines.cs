/*
 * Builds the full path of the folder holding saved watermark files: the per-user roaming
 * application-data folder, then an application subfolder, then a fixed relative path. It also
 * exposes the watermark file extension both with and without its dot.
 */
using System;
using System.IO;

namespace iWatermarkPro
{
    internal class LocalDefines
    {
        private static string ApplicationFolderNameInDataDirectories
        {
            get
            {
                var appName = "iWatermark Pro";
                return appName;
            }
        }

        public static string IWKFileExtension
        {
            get
            {
                // Adds the dot so callers can build file names and search patterns directly, for
                // example "*" plus this gives "*.iwk4".
                return "." + IWKFileExtensionWithOutDot;
            }
        }
        public static string IWKFileExtensionWithOutDot
        {
            get
            {
                return "iwk4";
            }
        }
        private static string UserRoamingDataDirectory
        {
            get
            {
                var rootDir = Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData);
                var dir = Path.Combine(rootDir, ApplicationFolderNameInDataDirectories);
                return dir;
            }
        }

        private static string GetWatermarksFolderRelativePath()
        {
            // Resolves under the roaming data folder, giving for example %APPDATA%\iWatermark
            // Pro\Library\Application Support\Norbetor\iWatermark Pro\watermarks.
            return @"Library\Application Support\Norbetor\iWatermark Pro\watermarks";
        }
        private static string GetPathInUserRoamaingDataDirectory(string path)
        {
            // Trims spaces and backslashes from both ends first, because Path.Combine returns the
            // second argument alone when it starts with a backslash, which would drop the roaming
            // folder from the result.
            var dir = Path.Combine(UserRoamingDataDirectory, path.Trim(' ', '\\'));
            return dir;
        }

        public static string GetWatermarksFolderFullyQualifiedPath()
        {
            return GetPathInUserRoamaingDataDirectory(GetWatermarksFolderRelativePath());
        }
    }
}
