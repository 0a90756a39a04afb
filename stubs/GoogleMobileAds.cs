// Stand-in for Google Mobile Ads: the banner loads a blank placeholder at once, and prints when it is
// shown or hidden.
using System;
using UnityEngine;

namespace GoogleMobileAds.Api {
	public enum AdSize { SmartBanner }
	public enum AdPosition { Bottom }
	public enum Gender { Male }

	public class AdFailedToLoadEventArgs : EventArgs {
		public string Message;
	}

	public class AdRequest {
		public const string TestDeviceSimulator = "SIMULATOR";

		public class Builder {
			public Builder AddTestDevice(string id) => this;
			public Builder AddKeyword(string palabra) => this;
			public Builder SetGender(Gender genero) => this;
			public Builder SetBirthday(DateTime fecha) => this;
			public Builder TagForChildDirectedTreatment(bool valor) => this;
			public Builder AddExtra(string clave, string valor) => this;
			public AdRequest Build() => new AdRequest();
		}
	}

	public class BannerView {
		public event EventHandler AdLoaded, AdOpened, AdClosing, AdClosed, AdLeftApplication;
		public event EventHandler<AdFailedToLoadEventArgs> AdFailedToLoad;

		public BannerView(string unidad, AdSize tamaño, AdPosition posicion) { }
		/// <summary>
		/// AdLoaded fires at once inside LoadAd here; the real SDK loads over the network and
		/// raises it later.
		/// </summary>
		public void LoadAd(AdRequest pedido) => AdLoaded?.Invoke(this, EventArgs.Empty);
		public void Show() => Debug.Log("Banner: shown");
		public void Hide() => Debug.Log("Banner: hidden");
	}
}
