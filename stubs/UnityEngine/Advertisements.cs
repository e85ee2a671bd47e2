// Stand-in for the Unity engine's ad service, written from what the game's scripts call: it contacts nothing.
// An ad is ready from the frame after Initialize, as the service takes a while to start.
using System;

namespace UnityEngine.Advertisements
{
    public static class Advertisement
    {
        static double iniciadoEm = double.MaxValue;

        public static void Initialize(string gameId, bool testMode) => iniciadoEm = Time.agora;

        public static bool IsReady(string placementId) => Time.agora > iniciadoEm;

        public static void Show(string placementId)
        {
            // This stub only prints the placement, unlike Unity Ads, which plays the ad through
            // its service.
            if (IsReady(placementId)) Console.WriteLine("Ad shown: " + placementId);
        }
    }
}
