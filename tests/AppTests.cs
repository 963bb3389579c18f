/*
 * Drives the app end to end on a test device and checks the top activity, its views and the device
 * log after each tap. Every test calls Home to launch the home screen, then works through cards,
 * grid cells, the drawer or the options menu. DeviceTest's constructor resets the device before
 * each test, so log counts and stack sizes start from nothing. The cards array fixes which card
 * each theory index picks.
 */
using System.Linq;
using Android;
using Android.Content;
using Android.Content.PM;
using Android.Support.V4.View;
using Android.Support.V4.Widget;
using Android.Support.V7.Widget;
using Android.Widget;
using Com.Facebook.Ads;
using Xunit;

namespace App2.Tests {
	public class AppTests : DeviceTest {
		/// <summary>
		/// Order matters because CardOpensItsCategoryGrid indexes into this array, and a card's
		/// name does not match the category it opens: index 2, card_view_Attitude, opens Sad, and
		/// index 4, card_view_Romantic, opens Inspiration.
		/// </summary>
		static readonly int [] cards = { Resource.Id.card_view_F, Resource.Id.card_view_R2, Resource.Id.card_view_Attitude, Resource.Id.card_view_Some, Resource.Id.card_view_Romantic };

		[Fact]
		public void HomeOpensWithToolbarDrawerCardsAndAsksForStorage ()
		{
			Home ();
			var home = Assert.IsType<ThirdActivity> (Device.Top);
			Assert.Equal ("App2", home.Title);
			Assert.NotNull (home.SupportActionBar);
			Assert.All (cards, card => Assert.NotNull (View<CardView> (card)));
			Assert.Equal (7, View<Android.Support.Design.Widget.NavigationView> (Resource.Id.nav_view).Menu.Items.Count);
			// The home screen asks for write storage as soon as it opens, and the device grants
			// it, so later save and share taps find the permission already held.
			Assert.Contains ("permission asked: " + Manifest.Permission.WriteExternalStorage, Device.Log);
			Assert.Equal (Permission.Granted, home.CheckSelfPermission (Manifest.Permission.WriteExternalStorage));
		}

		[Fact]
		public void EveryScreenShowsTheBanner ()
		{
			Home ();
			AssertBanner ();
			Tap (Resource.Id.card_view_F);
			AssertBanner ();
			Grid.GetChildAt (0).PerformClick ();
			AssertBanner ();
			// Home, grid and picture screens each build their own banner, so the loaded line
			// appears exactly three times; a screen that skipped its banner would drop the count.
			Assert.Equal (3, Device.Log.Count (l => l == "ad: banner YOUR_PLACEMENT_ID (50dp) loaded"));
		}

		static void AssertBanner ()
		{
			// The banner must be the first child of banner_container. Its Java peer, reached
			// through the handle, shows what the wrapper passed: the placement id, a height of 50
			// and the current activity, not the application, as context.
			var banner = Assert.IsType<AdView> (View<LinearLayout> (Resource.Id.banner_container).GetChildAt (0));
			var javaSide = (com.facebook.ads.AdView) Android.Runtime.JNIEnv.JavaObject (banner.Handle);
			Assert.Equal (("YOUR_PLACEMENT_ID", 50), (javaSide.PlacementId, javaSide.Size.Height));
			Assert.Same (Device.Top, javaSide.Context);
		}

		/// <summary>
		/// Each row pairs a card index with the label and picture prefix its grid shows; for
		/// example, card 2 shows "Sad" with sad_1 to sad_3.
		/// </summary>
		[Theory]
		[InlineData (0, "Attitude", "attitude")]
		[InlineData (1, "Romantic", "romantic")]
		[InlineData (2, "Sad", "sad")]
		[InlineData (3, "Ghazal", "ghazal")]
		[InlineData (4, "Inspiration", "inspiration")]
		public void CardOpensItsCategoryGridAndLeavingDetachesIt (int card, string type, string pictures)
		{
			Home ();
			Tap (cards [card]);
			var grid = Grid;
			Assert.IsType<App.SecondActivity> (Device.Top);
			Assert.Equal (3, ((GridLayoutManager) grid.GetLayoutManager ()).SpanCount);
			Assert.Equal (3, grid.ChildCount);
			for (int i = 0; i < 3; i++) {
				var cell = grid.GetChildAt (i);
				Assert.Equal ("Image#" + i, cell.FindViewById<TextView> (Resource.Id.txtMovieName).Text);
				Assert.Equal (type, cell.FindViewById<TextView> (Resource.Id.txtType).Text);
				// Labels count from zero and picture names from one, so cell 0 shows "Image#0"
				// with the _1 picture.
				Assert.Equal ($"{pictures}_{i + 1}", Picture (cell.FindViewById<ImageView> (Resource.Id.imageView2)));
			}
			// Leaving the grid clears its adapter, and the home screen is back on top.
			Device.Top.OnBackPressed ();
			Assert.Null (grid.GetAdapter ());
			Assert.IsType<ThirdActivity> (Device.Top);
		}

		[Fact]
		public void GridCellOpensThatPicture ()
		{
			// card_view_Attitude opens the Sad grid, so cell 1 gives label Image#1 and picture
			// sad_2.
			OpenPicture (Resource.Id.card_view_Attitude, 1);
			Assert.IsType<MainActivity> (Device.Top);
			Assert.Equal ("Image#1", Label);
			Assert.Equal ("sad_2", Picture (View<ImageView> (Resource.Id.imageView1)));
		}

		[Fact]
		public void UnknownOrMissingTypeShowsAttitude ()
		{
			Home ();
			// "Comedy" is no known type, so the grid falls back to attitude pictures, and cell 1
			// shows attitude_2. With no type at all, the picture screen also uses attitude, and
			// "Image#2" selects attitude_3.
			Device.Top.StartActivity (new Intent (Device.Top, typeof (App.SecondActivity)).PutExtra ("type", "Comedy"));
			Assert.Equal ("attitude_2", Picture (Grid.GetChildAt (1).FindViewById<ImageView> (Resource.Id.imageView2)));
			Device.Top.StartActivity (new Intent (Device.Top, typeof (MainActivity)).PutExtra ("id2", "Image#2"));
			Assert.Equal ("attitude_3", Picture (View<ImageView> (Resource.Id.imageView1)));
		}

		/// <summary>
		/// Drawer titles are not the type labels: "Ghazals" opens Ghazal and "Inspirational" opens
		/// Inspiration.
		/// </summary>
		[Theory]
		[InlineData ("Attitude", "Attitude")]
		[InlineData ("Romantic", "Romantic")]
		[InlineData ("Sad", "Sad")]
		[InlineData ("Ghazals", "Ghazal")]
		[InlineData ("Inspirational", "Inspiration")]
		public void DrawerItemOpensItsGridAndCloses (string title, string type)
		{
			Home ();
			var drawer = View<DrawerLayout> (Resource.Id.drawer_layout);
			drawer.OpenDrawer (GravityCompat.Start);
			Nav (title);
			Assert.False (drawer.IsDrawerOpen (GravityCompat.Start));
			Assert.IsType<App.SecondActivity> (Device.Top);
			Assert.Equal (type, Grid.GetChildAt (0).FindViewById<TextView> (Resource.Id.txtType).Text);
		}

		[Fact]
		public void PrivacyPolicyOpensOnlyThePageAndExitClosesTheApp ()
		{
			OpenPicture (Resource.Id.card_view_R2, 0);
			Nav ("Privacy Policy");
			// The policy page opens in the browser, and the stack keeps home, grid and picture
			// (three entries). Exit then clears the whole stack.
			Assert.Equal ("browser: https://sample-app.example/privacy-policy", Device.Log.Last ());
			Assert.IsType<MainActivity> (Device.Top);
			Assert.Equal (3, Device.Stack.Count);
			Nav ("Exit");
			Assert.Empty (Device.Stack);
		}

		[Fact]
		public void MoreAppsFallsBackToTheWebStoreWithoutAStoreApp ()
		{
			// The store app URI finds no handler first, and then the web store search opens in the
			// browser.
			string [] expected = { "no app for market://search?q=pub:Sample+Studio", "browser: http://play.google.com/store/search?q=pub:Sample+Studio" };
			Home ();
			// Performing action_exit opens the publisher search instead of closing anything, on
			// the home screen and again on the picture screen.
			Assert.True (Device.Top.OptionsMenu.PerformIdentifierAction (Resource.Id.action_exit, Android.Views.MenuPerformFlags.None));
			Assert.Equal (expected, Device.Log.TakeLast (2));
			Tap (Resource.Id.card_view_F);
			Grid.GetChildAt (0).PerformClick ();
			Device.Top.OptionsMenu.PerformIdentifierAction (Resource.Id.action_exit, Android.Views.MenuPerformFlags.None);
			Assert.Equal (expected, Device.Log.TakeLast (2));
		}

		[Fact]
		public void BackClosesAnOpenDrawerFirstThenTheScreen ()
		{
			OpenPicture (Resource.Id.card_view_F, 0);
			// On each screen, the first back only closes the drawer and the same activity stays on
			// top. The second back pops the screen, so the stack count goes 2, 1, 0.
			for (int screens = 3; screens > 0; screens--) {
				var top = Device.Top;
				var drawer = View<DrawerLayout> (Resource.Id.drawer_layout);
				drawer.OpenDrawer (GravityCompat.Start);
				top.OnBackPressed ();
				Assert.False (drawer.IsDrawerOpen (GravityCompat.Start));
				Assert.Same (top, Device.Top);
				top.OnBackPressed ();
				Assert.Equal (screens - 1, Device.Stack.Count);
			}
		}
	}
}
