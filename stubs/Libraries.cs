// Stand-ins for the libraries the app uses beside Android: Glide and PhotoView (host libraries),
// the StartApp SDK (an ad service: a load fills with a blank overlay, logged), and one empty type
// for each namespace that the app names in a using and takes nothing from.
using Android;
using Android.Content;
using Android.Runtime;
using Android.Widget;

namespace Com.Bumptech.Glide {
	/// <summary>Loads a drawable into an image view at once.</summary>
	public static class Glide {
		public static RequestManager With (Context context) => new RequestManager ();
	}

	public class RequestManager : Java.Lang.Object {
		public RequestBuilder Load (int resourceId) => new RequestBuilder (resourceId);
	}

	public class RequestBuilder (int resourceId) : Java.Lang.Object {
		public void Into (ImageView view) => view.SetImageResource (resourceId);
	}
}

namespace ImageViews.Photo {
	[Register ("uk/co/senab/photoview/PhotoView", DoNotGenerateAcw = true)]
	public class PhotoView : ImageView {
	}
}

namespace Com.Startapp.Android.Publish.AdsCommon {
	public static class StartAppSDK {
		public static string AppId { get; private set; }
		public static void Init (Context context, string appId, bool returnAdsEnabled) => AppId = appId;
	}

	public class StartAppAd (Context context) : Java.Lang.Object {
		public enum AdMode { Overlay }

		public static bool SplashEnabled { get; private set; } = true;
		public static bool AutoInterstitialEnabled { get; private set; } = true;
		public static void DisableSplash () => SplashEnabled = false;
		public static void DisableAutoInterstitial () => AutoInterstitialEnabled = false;

		AdMode? loaded;

		public void LoadAd (AdMode mode)
		{
			loaded = mode;
			Device.Log.Add ($"ad: StartApp {mode} loaded");
		}

		public bool ShowAd ()
		{
			if (loaded == null)
				return false;
			Device.Log.Add ($"ad: StartApp {loaded} shown");
			loaded = null;
			return true;
		}
	}
}

namespace Android.Graphics.Drawables {
	public class Drawable : Java.Lang.Object {
	}
}

namespace Android.Graphics.Pdf {
	public class PdfDocument : Java.Lang.Object {
	}
}

namespace Android.Print {
	public class PrintManager : Java.Lang.Object {
	}
}

namespace Java.Net {
	public class URL : Java.Lang.Object {
	}
}

namespace Android.Support.V4.App {
	public class ActivityCompat : Java.Lang.Object {
	}
}
