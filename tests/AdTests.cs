// The AdMob banner and interstitial handlers, and the Unity Ads script.
using admob;
using UnityEngine;
using Xunit;

public class AdTests
{
	[Fact]
	public void BannersShowWhereAskedAndInterstitialsShowOnceLoaded ()
	{
		Host.NewScene();
		var demo = new GameObject("Ads").AddComponent<admobdemo>();
		demo.XShowBannerOnStart = true;
		// The first frame runs Start, which with XShowBannerOnStart set is expected to show a
		// banner at the bottom.
		Assert.Contains("Banner shown at BOTTOM_CENTER", Host.Output(() => Host.Frames(1)));
		Assert.Contains("TOP_CENTER", Host.Output(() => demo.XShowBanner("Top")));
		Assert.Contains("BOTTOM_CENTER", Host.Output(() => demo.XShowBanner("")));
		Assert.Equal("", Host.Output(() => demo.XShowBanner("Left")));
		Assert.Contains("Banner removed", Host.Output(demo.XHideBanner));

		var shown = Host.Output(demo.XShowInterstitial);
		Assert.Contains("onAdLoaded", shown);
		// Two pieces means exactly one "Interstitial shown"; loading finishes inside the same
		// call, so onAdLoaded is printed too.
		Assert.Equal(2, shown.Split("Interstitial shown").Length);
		Assert.False(Admob.Instance().isInterstitialReady());
	}

	[Fact]
	public void OneAdIsShownOnceReady ()
	{
		Host.NewScene();
		new GameObject("Ads").AddComponent<ads>();
		var output = Host.Output(() => Host.Frames(3));
		// Two pieces means one ad in three frames, not one per frame.
		Assert.Equal(2, output.Split("Ad shown").Length);
	}
}
