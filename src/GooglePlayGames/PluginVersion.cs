using GooglePlayGames;

namespace GooglePlayGames
{
    /// <summary>
    /// Class holding the current plugin version.
    /// </summary>
    public class PluginVersion
    {
        /// <summary>
        /// The plugin version string, which is also compiled into the jar file.
        /// </summary>
        public const string VersionString = "0.9.02";

        /// <summary>
        /// The version code is MMmmpprrr where M = Major, m = minor, p = patch, r = release.
        /// </summary>
        public const int VersionInt = 2306;

        ///<summary>
        /// The minimum version (in integer representation) of Google Play Services
        /// that is compatible with the current plugin.
        /// </summary>
        public const long MinGmsCoreVersionCode = 4452000;
    }
}
