using UnityEngine;
using GooglePlayGames.BasicApi;

namespace GooglePlayGames
{
    internal class PlayGamesClientFactory
    {
	    
	    /// <summary>
	    /// The editor gets a DummyClient. Every other platform, including iOS, gets the Android
	    /// client.
	    /// </summary>
	    internal static IPlayGamesClient GetPlatformPlayGamesClient()
        {
            if (Application.isEditor)
            {
                return new DummyClient();
            }
            return new GooglePlayGames.Android.AndroidClient();
        }
    }

    /// <summary>
    /// Play Games plugin version.
    /// </summary>
    public class PluginVersion
    {
        /// <summary>
        /// Numeric plugin version.
        /// </summary>
        public const int VersionInt = 2306;

        /// <summary>
        /// Plugin version string.
        /// </summary>
        public const string VersionString = "0.9.02";

        /// <summary>
        /// Minimum Gms Core version code that the auth client works with.
        /// </summary>
        public const long MinGmsCoreVersionCode = 4452000L;
    }
}
