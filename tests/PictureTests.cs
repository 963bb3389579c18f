/*
 * Checks the picture screen's bottom menu: moving forward and back, saving, sharing, permission
 * gating and when the interstitial appears. Each test opens a picture through a card and a grid
 * cell. It then compares the label and the shown image's resource name (Shown), or the device log.
 */
using System.IO;
using System.Linq;
using Android;
using Android.Widget;
using Xunit;

namespace App2.Tests {
	public class PictureTests : DeviceTest {
		static string Shown => Picture (View<ImageView> (Resource.Id.imageView1));

		[Fact]
		public void ForwardAndBackShowTheNextAndPreviousPicture ()
		{
			// card_view_R2 opens Romantic, and cell 1 starts at romantic_2. After a move, the
			// label becomes the bare index: "2" with romantic_3, then "0" with romantic_1 after
			// two backs.
			OpenPicture (Resource.Id.card_view_R2, 1);
			Bottom ("Forward");
			Assert.Equal (("2", "romantic_3"), (Label, Shown));
			Bottom ("Back");
			Bottom ("Back");
			Assert.Equal (("0", "romantic_1"), (Label, Shown));
		}

		[Fact]
		public void ForwardStopsAtTheLastAndBackAtZero ()
		{
			// At the last cell, Forward changes nothing, and the label keeps its "Image#2" form;
			// Back at cell 0 behaves the same way.
			OpenPicture (Resource.Id.card_view_R2, 2);
			Bottom ("Forward");
			Assert.Equal (("Image#2", "romantic_3"), (Label, Shown));
			OpenPicture (Resource.Id.card_view_R2, 0);
			Bottom ("Back");
			Assert.Equal (("Image#0", "romantic_1"), (Label, Shown));
		}

		[Fact]
		public void SaveAddsThePictureToTheGallery ()
		{
			// card_view_Some opens the Ghazal grid, so cell 2 saves ghazal_3. It is inserted into
			// the gallery, a toast follows, and DCIM/Camera is created under device storage.
			OpenPicture (Resource.Id.card_view_Some, 2);
			Bottom ("Save");
			Assert.Equal (new [] { "gallery: content://media/external/images/media/1 ghazal_3", "toast: Image is saved successfully. Thank you." }, Device.Log.TakeLast (2));
			Assert.True (Directory.Exists (Path.Combine (Device.Storage, "DCIM", "Camera")));
		}

		[Fact]
		public void ShareOffersTheNewGalleryPictureThroughTheChooser ()
		{
			// Share first saves to the gallery, then offers that content URI as image/png through
			// the chooser.
			OpenPicture (Resource.Id.card_view_Romantic, 1);
			Bottom ("Share");
			Assert.Equal (new [] { "gallery: content://media/external/images/media/1 inspiration_2", "share sheet: android.intent.action.SEND image/png content://media/external/images/media/1" }, Device.Log.TakeLast (2));
		}

		[Theory]
		[InlineData ("Save", "toast: Image is saved successfully. Thank you.")]
		[InlineData ("Share", "share sheet: android.intent.action.SEND image/png content://media/external/images/media/1")]
		public void WithoutThePermissionSaveAndShareOnlyAskUntilAllowed (string action, string done)
		{
			OpenPicture (Resource.Id.card_view_F, 0);
			Device.Revoke (Manifest.Permission.WriteExternalStorage);
			// The first tap adds only the permission request to the log. That request grants the
			// permission, so the second tap completes the action.
			var before = Device.Log.Count;
			Bottom (action);
			Assert.Equal (new [] { "permission asked: " + Manifest.Permission.WriteExternalStorage }, Device.Log.Skip (before));
			Bottom (action);
			Assert.Equal (done, Device.Log.Last ());
		}

		[Fact]
		public void PictureScreenShowsTheInterstitialOnceLoaded ()
		{
			OpenPicture (Resource.Id.card_view_F, 0);
			// The interstitial loads and shows right after the screen starts, before the banner
			// loads.
			Assert.Equal (new [] { "start MainActivity", "ad: interstitial YOUR_PLACEMENT_ID loaded", "ad: interstitial YOUR_PLACEMENT_ID shown", "ad: banner YOUR_PLACEMENT_ID (50dp) loaded" }, Device.Log.TakeLast (4));
		}

		[Fact]
		public void NoFillBringsTheStartAppOverlay ()
		{
			// When the interstitial has no fill, the fallback overlay is loaded and shown next.
			com.facebook.ads.AudienceNetworkAds.NoFill = true;
			OpenPicture (Resource.Id.card_view_F, 0);
			Assert.Equal (new [] { "ad: interstitial YOUR_PLACEMENT_ID: no fill", "ad: StartApp Overlay loaded", "ad: StartApp Overlay shown" }, Device.Log.SkipWhile (l => l != "start MainActivity").Skip (1).Take (3));
		}

		[Fact]
		public void TheEighthBottomMenuTapReloadsTheInterstitial ()
		{
			OpenPicture (Resource.Id.card_view_F, 0);
			for (int tap = 1; tap <= 7; tap++)
				Bottom (tap % 2 == 1 ? "Forward" : "Back");
			// Seven taps show nothing new, and the only shown line is the one from opening. The
			// eighth tap loads and shows the interstitial again.
			Assert.Single (Device.Log, "ad: interstitial YOUR_PLACEMENT_ID shown");
			Bottom ("Forward");
			Assert.Equal (new [] { "ad: interstitial YOUR_PLACEMENT_ID loaded", "ad: interstitial YOUR_PLACEMENT_ID shown" }, Device.Log.TakeLast (2));
		}
	}
}
