using System;
using Android.Content;
using Android.Net;
using Android.Support.V4.App;
using Android.Support.V4.Widget;
using Android.Support.Design.Widget;
using Android.Widget;
using Android.OS;
using Android.Support.Design;
using Android.App;
using Com.Facebook.Ads;

namespace App2
{
	/// <summary>
	/// Shared menu and drawer handling, called by each activity so the same ids lead to the same
	/// action.
	/// </summary>
	class CommonFunctions
	{
		/// <summary>
		/// Puts the Audience Network banner into the layout's banner container and loads it; each
		/// activity keeps the returned view in its adView field.
		/// </summary>
		internal static AdView ShowBanner(Activity activity)
		{
			var adView = new AdView(activity, "YOUR_PLACEMENT_ID", AdSize.BannerHeight50);
			activity.FindViewById<LinearLayout>(Resource.Id.banner_container).AddView(adView);
			adView.LoadAd();
			return adView;
		}

		internal static bool OptionsItemSelected(int id,Context context)
		{
			if (id == Resource.Id.action_exit)
			{
				try
				{
					// The market scheme opens the store app; when no app handles it the start
					// throws and the web store page is opened instead.
					context.StartActivity(new Intent(Intent.ActionView, Android.Net.Uri.Parse("market://search?q=pub:Sample+Studio")));
				}
				catch
				{
					context.StartActivity(new Intent(Intent.ActionView, Android.Net.Uri.Parse("http://play.google.com/store/search?q=pub:Sample+Studio")));
				}

			}

			// Always reports the item as handled, even for ids other than action_exit.
			return true;
		}

		internal static Intent NavigationItemSelected(Context context,Intent intent,String title,Activity activity)
		{
			
			// Drawer titles map to the "type" extra read in OnCreate; Ghazals and Inspirational
			// send the differing values "Ghazal" and "Inspiration".
			if (title=="Attitude")
			{
				intent.PutExtra("type", "Attitude");
			}
			else if (title == "Romantic")
			{
				intent.PutExtra("type", "Romantic");
			}
			else if (title == "Sad")
			{
				intent.PutExtra("type", "Sad");
			}
			else if (title == "Ghazals")
			{
				intent.PutExtra("type", "Ghazal");
			}
			else if (title == "Inspirational")
			{
				intent.PutExtra("type", "Inspiration");
			}
			else if (title == "Privacy Policy")
			{
				context.StartActivity(new Intent(Intent.ActionView, Android.Net.Uri.Parse("https://sample-app.example/privacy-policy")));
			}

			// Every title but Exit and Privacy Policy starts the passed intent, including unknown
			// titles, which start it with no type.
			if (title == "Exit")
			{
				activity.FinishAffinity();
			}
			else if (title != "Privacy Policy")
			{
				context.StartActivity(intent);
			}

			return intent;
		}
	}
}
