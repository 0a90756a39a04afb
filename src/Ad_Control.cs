/*
 * Keeps one persistent bottom banner ad across scenes. The first instance to wake becomes the
 * static instance, survives scene loads, loads the banner and hides it at once; any later copy
 * destroys its own GameObject. Other scripts find it by type and call ShowBanner or HideBanner,
 * which switch visibility and store the choice in show. The ad event handlers only print what
 * arrived.
 */
using UnityEngine;
using GoogleMobileAds.Api;
public class Ad_Control : MonoBehaviour {
	

	public bool show;
	private static Ad_Control instance;
	BannerView bannerView;

	void Awake() {
		
		
		if (instance == null) {
			instance = this;
			DontDestroyOnLoad (this.gameObject);

			RequestBanner ();
			// Hide must follow RequestBanner, which is what creates bannerView. The banner then
			// stays off until a scene asks for it: the intro hides it, and levels show it unless
			// no_ads is set.
			bannerView.Hide ();
		} else {
			Destroy (this.gameObject);
		}

	
	}



	// Use this for initialization
	void Start () {
		DontDestroyOnLoad (this.gameObject);
	}


	private void RequestBanner()
	{
		string adUnitId = "ca-app-pub-0000000000000000/0000000000";


		bannerView = new BannerView (adUnitId,AdSize.SmartBanner, AdPosition.Bottom);
		// Register for ad events.
		bannerView.AdLoaded += HandleAdLoaded;
		// The handlers are attached before LoadAd, so they are in place when the load reports
		// back.
		bannerView.AdFailedToLoad += HandleAdFailedToLoad;
		bannerView.AdOpened += HandleAdOpened;
		bannerView.AdClosing += HandleAdClosing;
		bannerView.AdClosed += HandleAdClosed;
		bannerView.AdLeftApplication += HandleAdLeftApplication;

		// Load a banner ad.
		bannerView.LoadAd(createAdRequest());
	}


	/// <summary>
	/// Builds the request that RequestBanner passes to LoadAd. It adds test devices, a keyword,
	/// targeting values and one extra.
	/// </summary>
	private AdRequest createAdRequest()
	{
		return new AdRequest.Builder()

			.AddTestDevice(AdRequest.TestDeviceSimulator)

				.AddTestDevice("0123456789ABCDEF0123456789ABCDEF")


			.AddKeyword("game")

				.SetGender(Gender.Male)

				.SetBirthday(new System.DateTime(1985, 1, 1))

				.TagForChildDirectedTreatment(false)

				.AddExtra("color_bg", "9B30FF")

				.Build();
	}

	/// <summary>
	/// show records the last Show or Hide call. bannerView exists from Awake, so a caller can use an
	/// instance it has just made.
	/// </summary>
	public void ShowBanner (){
		show = true;
		bannerView.Show ();
	}

	public void HideBanner (){
		show = false;
		bannerView.Hide ();
	}

	public void HandleAdLoaded(object sender, System.EventArgs args)
	{
		print("HandleAdLoaded event received.");

	}

	public void HandleAdFailedToLoad(object sender, AdFailedToLoadEventArgs args)
	{
		print("HandleFailedToReceiveAd event received with message: " + args.Message);
	}

	public void HandleAdOpened(object sender, System.EventArgs args)
	{
		print("HandleAdOpened event received");
	}

	void HandleAdClosing(object sender, System.EventArgs args)
	{
		print("HandleAdClosing event received");
	}

	public void HandleAdClosed(object sender, System.EventArgs args)
	{
		print("HandleAdClosed event received");

	}

	public void HandleAdLeftApplication(object sender, System.EventArgs args)
	{
		print("HandleAdLeftApplication event received");

	}
}
