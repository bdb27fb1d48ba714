// Stand-in for the Appodeal ads SDK: it shows no ad, reaches no network and prints what it was asked.
using System;

namespace AppodealAds.Unity.Api
{
    public static class Appodeal
    {
        public static void initialize(string appKey) => Console.WriteLine("Appodeal.initialize " + appKey);
        public static void show(int adTypes) => Console.WriteLine("Appodeal.show " + adTypes);
    }
}
