/*
 * Chooses the Play Games client: DummyClient when running inside the Unity editor and
 * AndroidClient otherwise, both returned as IPlayGamesClient.
 */
using GooglePlayGames.BasicApi;
using GooglePlayGames.Android;
using UnityEngine;

#pragma warning disable 1591

namespace GooglePlayGames
{
    internal class PlayGamesClientFactory
    {
        internal static IPlayGamesClient GetPlatformPlayGamesClient()
        {
            if (Application.isEditor) {
                return new DummyClient();
            } else {
                return new AndroidClient();
            }
        }
    }
}
