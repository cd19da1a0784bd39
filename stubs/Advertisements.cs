// Stand-in for Unity Ads (UnityEngine.Advertisements): an ad is always ready, and Show prints
// which placement plays and reports Finished. No ad service is reached. Not Unity's code.
using System;

namespace UnityEngine.Advertisements
{
    public enum ShowResult { Failed, Skipped, Finished }

    public class ShowOptions
    {
        public Action<ShowResult> resultCallback;
    }

    public static class Advertisement
    {
        public static bool IsReady() => true;

        public static void Show(string placementId, ShowOptions options)
        {
            Console.WriteLine("Playing ad: " + placementId);
            // The result is reported at once, inside Show. Unity Ads calls back only after the ad
            // closes.
            options.resultCallback?.Invoke(ShowResult.Finished);
        }
    }
}
