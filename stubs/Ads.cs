// Stand-in for the ad network (not its code): the network's instance is ready, a banner is only
// remembered as shown or not, and a rewarded video counts as watched at once.
using System;

public class Ads {
    public static Ads ads = new Ads();
}

public static class AdsManager {
    public static bool bannerShown;

    public static void ShowBanner() {
        bannerShown = true;
    }

    public static void HideBanner() {
        bannerShown = false;
    }

    public static void ShowRewardedVideo(Action onWatched) {
        onWatched();
    }
}
