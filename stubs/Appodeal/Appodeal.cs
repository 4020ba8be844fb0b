// Stand-in for the ad SDK: no ad service is reached. initialize marks the ad types it is given as
// loaded, and show prints one line and clears the loaded state, so one load gives one ad.
using System;

namespace AppodealAds.Unity.Api
{
    public static class Appodeal
    {
        public const int INTERSTITIAL = 1;
        static int loaded;

        public static void disableLocationPermissionCheck() { }

        public static void initialize(string appKey, int adTypes) => loaded |= adTypes;

        public static bool isLoaded(int adTypes) => (loaded & adTypes) != 0;

        public static void show(int adTypes)
        {
            Console.WriteLine("Ad: interstitial shown");
            loaded &= ~adTypes;
        }
    }
}
