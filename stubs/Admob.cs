// Stand-in for the AdMob plugin: it keeps the banner's state and prints it; no ad is requested or
// shown.
using System;

public class AdmobAd
{
    public enum BannerAdType { SmartBanner }
    public enum AdLayout { Bottom }

    string banner = "none";

    public static AdmobAd Instance()
    {
        return AdmobAdAndroid.Instance();
    }

    public void LoadBannerAd(BannerAdType type, AdLayout layout)
    {
        Show(type + " at " + layout);
    }

    protected void Show(string state)
    {
        banner = state;
        Console.WriteLine("[ad] banner: " + banner);
    }
}

public class AdmobAdAndroid : AdmobAd
{
    static readonly AdmobAdAndroid instance = new AdmobAdAndroid();

    public static new AdmobAdAndroid Instance()
    {
        return instance;
    }

    public void HideBannerAd()
    {
        Show("hidden");
    }

    public void DestroyBannerAd()
    {
        Show("destroyed");
    }
}
