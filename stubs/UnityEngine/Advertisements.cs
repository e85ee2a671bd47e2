// Stand-in for the Unity engine's ad service, written from what the game's scripts call: it contacts nothing.
using System;

namespace UnityEngine.Advertisements
{
    public static class Advertisement
    {
        static bool iniciado;

        public static void Initialize(string gameId, bool testMode) => iniciado = true;

        public static void Show(string placementId)
        {
            if (iniciado) Console.WriteLine("Ad shown: " + placementId);
        }
    }
}
