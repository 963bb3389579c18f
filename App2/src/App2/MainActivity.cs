/*
 * Shows one image at a time from an image category and lets the user step through, save or share
 * it, while managing the drawer, the toolbar menus and ads. OnCreate picks a resource array from
 * the "type" extra and a starting index from the "id2" extra, then wires the bottom menu so each
 * tap re-reads the current index from the label, acts on it and writes the new index back. The
 * label text is therefore the shared record of position between taps. Every bottom-menu tap also
 * counts toward reloading the Audience Network interstitial, and a StartApp overlay ad is shown
 * when that interstitial reports an error.
 */
using Android.App;
using Android.Widget;
using Android.OS;
using Android.Support.V7.App;
using Android.Support.V7.Widget;
using Android.Support.Design.Widget;
using Android.Views;
using System;
using Android.Support.V4.Widget;
using Android.Content;
using System.Runtime;
using Android.Support.V4.View;
using static Android.Provider.MediaStore;
using static Android.Provider.MediaStore.Images;
using Android.Provider;
using Android.Graphics;
using ImageViews.Photo;
using Android.Content.PM;
using Android.Support.V4.App;
using Android.Content.Res;
using Com.Bumptech.Glide;
using Com.Facebook.Ads;
using Java.Lang;
using Android.Net;
using Com.Startapp.Android.Publish.AdsCommon;


namespace App2
{
    [Activity(Label = "@string/app_name", Theme = "@style/AppTheme.NoActionBar")]
    public partial class MainActivity : AppCompatActivity, NavigationView.IOnNavigationItemSelectedListener ,IInterstitialAdListener
    {
        /// <summary>
        /// Loaded in OnCreate and again on every eighth bottom-menu tap; OnAdLoaded shows it as
        /// soon as each load finishes.
        /// </summary>
        private InterstitialAd interstitialAd;
        private AdView adView;
        /// <summary>
        /// Fallback ad, loaded and shown only from OnError.
        /// </summary>
        StartAppAd ad;
        /// <summary>
        /// Image resource array chosen in OnCreate and read by index on every tap; it is recycled
        /// in OnDestroy.
        /// </summary>
        Android.Content.Res.TypedArray imgs;

        void ShowBanner()
        {
            adView = CommonFunctions.ShowBanner(this);
        }

        protected override void OnCreate(Bundle savedInstanceState)
        {

            base.OnCreate(savedInstanceState);
            // The StartApp SDK is initialised before the StartAppAd instance is created from it.
            StartAppSDK.Init(this, "YOUR_STARTAPP_APP_ID", false);
            ad = new StartAppAd(this);
            // Turns off StartApp's automatic interstitials, so StartApp ads appear only through
            // the fallback in OnError.
            StartAppAd.DisableAutoInterstitial();
            SetContentView(Resource.Layout.activity_main);

            // Initializing the Audience Network SDK
            AudienceNetworkAds.Initialize(this);

            // Creating an interstitial instance
            interstitialAd = new InterstitialAd(this, "YOUR_PLACEMENT_ID");

            // Asking a listener to listen the events, like if an error occur
            interstitialAd.SetAdListener(this);

            // Initiating a request to load an ad.
            interstitialAd.LoadAd();


            Android.Support.V7.Widget.Toolbar toolbar = FindViewById<Android.Support.V7.Widget.Toolbar>(Resource.Id.toolbar);
            SetSupportActionBar(toolbar);
            this.SupportActionBar.SetHomeButtonEnabled(true);
            this.SupportActionBar.SetDisplayHomeAsUpEnabled(true);



            DrawerLayout drawer = FindViewById<Android.Support.V4.Widget.DrawerLayout>(Resource.Id.drawer_layout);
            // The toggle links the drawer to the toolbar's home button; SyncState sets the icon to
            // match the drawer's current open or closed state.
            Android.Support.V7.App.ActionBarDrawerToggle toggle = new Android.Support.V7.App.ActionBarDrawerToggle(this, drawer, toolbar, Resource.String.navigation_drawer_open, Resource.String.navigation_drawer_close);
            drawer.AddDrawerListener(toggle);
            toggle.SyncState();

            Android.Support.V7.Widget.ActionMenuView bottomMenuView = FindViewById<Android.Support.V7.Widget.ActionMenuView>(Resource.Id.bottom_menu);
            PhotoView imageView = FindViewById<PhotoView>(Resource.Id.imageView1);

            IMenu bottomMenu = bottomMenuView.Menu;


            // The bottom bar is an ActionMenuView, so its items come from inflating menu_image
            // into its own menu rather than the options menu.
            this.MenuInflater.Inflate(Resource.Menu.menu_image, bottomMenu);
            // Each type value here matches a value written by
            // CommonFunctions.NavigationItemSelected; note that "Inspiration" selects the
            // Inspirational array.
            string type = this.Intent.GetStringExtra("type");
            if (type == "Attitude")
            { 
                imgs = this.Resources.ObtainTypedArray(Resource.Array.Attitude);
            }
            else if (type == "Romantic")
            {
                imgs = this.Resources.ObtainTypedArray(Resource.Array.Romantic);
            }
            else if (type == "Sad")
            {
                imgs = this.Resources.ObtainTypedArray(Resource.Array.Sad);
            }
            else if (type == "Ghazal")
            {
                imgs = this.Resources.ObtainTypedArray(Resource.Array.Ghazal);
            }
            else if (type == "Inspiration")
            {
                imgs = this.Resources.ObtainTypedArray(Resource.Array.Inspirational);
            }
            else
            {
                // A missing or unknown type falls back to the Attitude array.
                imgs = this.Resources.ObtainTypedArray(Resource.Array.Attitude);
            }
            TextView label = FindViewById<TextView>(Resource.Id.textView1);
            label.Text = this.Intent.GetStringExtra("id2");
            // The "id2" extra must be a number, optionally prefixed with "Image#"; for example
            // "Image#3" gives index 3.
            var i = System.Convert.ToInt32(label.Text.Replace("Image#", ""));
            
            Glide.With(this).Load(imgs.GetResourceId(i, -1)).Into(imageView);
     
            // Counts bottom-menu taps for this activity's lifetime; the lambda captures it, so the
            // count persists across taps.
            int interval = 0;
            bottomMenuView.MenuItemClick += (sender, e) => {
                interval++;
                // The count rises on every tap, including taps on Share or Save that only request
                // permission.
                CheckInterval(interval);
                // After the first Forward or Back the label holds a bare number such as "4";
                // Replace leaves that unchanged, so both forms parse.
                i = System.Convert.ToInt32(label.Text.Replace("Image#", ""));
                if (e.Item.TitleFormatted.ToString() == "Forward") {
                    // With 10 images, max is 9, so Forward at index 9 leaves the image and label
                    // unchanged.
                    var max = imgs.Length() - 1;
                    if (i < max)
                    {
                        label.Text = (i + 1).ToString();
                        Glide.With(this).Load(imgs.GetResourceId(i + 1, -1)).Into(imageView);
                    }
                }
                else if (e.Item.TitleFormatted.ToString() == "Back")
                {
                    // Index 0 is the lower bound; Back there does nothing.
                    if (i != 0)
                    {
                        label.Text = (i - 1).ToString();
                        Glide.With(this).Load(imgs.GetResourceId(i - 1, -1)).Into(imageView);
                    }
                }
                else if (e.Item.TitleFormatted.ToString() == "Share")
                {
                    // The DCIM folders are ensured before the permission check, so they are
                    // attempted even when permission is still missing.
                    CheckDir();
                    if (Android.OS.Build.VERSION.SdkInt >= BuildVersionCodes.M)
                    {
                        if (CheckSelfPermission(Android.Manifest.Permission.WriteExternalStorage) != Permission.Granted)
                        {   
                            // On API 23 and above without the permission, this tap only requests
                            // it; the image is not shared on this tap.
                            RequestPermissions(new string[] { Android.Manifest.Permission.WriteExternalStorage }, 1);
                        }
                        else
                        {
                            ShareImage(imgs, i);
                        }

                    }
                    else
                    {
                        ShareImage(imgs, i);
                    }

                }
                else if (e.Item.TitleFormatted.ToString() == "Save")
                {
                    CheckDir();
                    if (Android.OS.Build.VERSION.SdkInt >= BuildVersionCodes.M)
                    {
                        if (CheckSelfPermission(Android.Manifest.Permission.WriteExternalStorage) != Permission.Granted)
                        {   
                            // Same as Share: without the permission the image is not saved on this
                            // tap.
                            RequestPermissions(new string[] { Android.Manifest.Permission.WriteExternalStorage }, 1);
                        }
                        else
                        {
                            SaveImage(imgs, i);
                        }
                    }
                    else
                    {
                        SaveImage(imgs, i);
                    }
                }
            };

            NavigationView navigationView = FindViewById<NavigationView>(Resource.Id.nav_view);
            navigationView.SetNavigationItemSelectedListener(this);
           ShowBanner();

        }

        protected override void OnDestroy()
        {
            base.OnDestroy();
            // Releases the typed array obtained in OnCreate; imgs is set on every branch there, so
            // it is non-null once OnCreate has reached that point.
            imgs.Recycle();
        }

        private void CheckInterval(int interval)
        {
            // Reloads the interstitial on taps 8, 16, 24 and so on; OnAdLoaded then shows it.
            if (interval % 8 == 0)
            {
                interstitialAd.LoadAd();
            }
            
        }

        private void SaveImage(Android.Content.Res.TypedArray imgs,int i)
        {
            Bitmap bitmap = BitmapFactory.DecodeResource(Resources, imgs.GetResourceId(i, -1));
            // The current date and time string becomes the saved image's title in the media store.
            MediaStore.Images.Media.InsertImage(this.ContentResolver, bitmap, System.DateTime.Now.ToString(), null);
            Toast.MakeText(this, "Image is saved successfully. Thank you.", ToastLength.Long).Show();
        }

        private void ShareImage(Android.Content.Res.TypedArray imgs,int i)
        {
            Bitmap bitmap = BitmapFactory.DecodeResource(Resources, imgs.GetResourceId(i, -1));
            // InsertImage returns the new media-store entry as a URI string, which is parsed here
            // so the shared image is a media-store item rather than a raw resource.
            Android.Net.Uri uri = Android.Net.Uri.Parse(Android.Provider.MediaStore.Images.Media.InsertImage(this.ContentResolver, bitmap, System.DateTime.Now.ToString(), null));

            Intent share = new Intent(Intent.ActionSend);
            share.SetType("image/png");
            share.PutExtra(Intent.ExtraStream, uri);
            
            // A chooser lets the user pick the receiving app each time.
            this.StartActivity(Intent.CreateChooser(share,"Share"));
            
        }
        private void CheckDir()
        {
            try
            {
                // DCIM is created first because Mkdir makes one level only, so DCIM/Camera needs
                // its parent to exist; any exception is swallowed.
                Java.IO.File directory = new Java.IO.File(Android.OS.Environment.ExternalStorageDirectory.AbsolutePath + Java.IO.File.Separator + "DCIM");
                if(!directory.Exists())
                    directory.Mkdir();

                directory = new Java.IO.File(Android.OS.Environment.ExternalStorageDirectory.AbsolutePath + Java.IO.File.Separator + "DCIM" + Java.IO.File.Separator + "Camera");
                if (!directory.Exists())
                    directory.Mkdir();

            }
            catch
            {
                // ignored
            }

        }

        public override void OnBackPressed()
        {
            DrawerLayout drawer = FindViewById<DrawerLayout>(Resource.Id.drawer_layout);
            // Back closes an open drawer first and leaves the activity only when the drawer is
            // already closed.
            if (drawer.IsDrawerOpen(GravityCompat.Start))
            {
                drawer.CloseDrawer(GravityCompat.Start);
            }
            else
            {
                base.OnBackPressed();
            }
        }

        public override bool OnCreateOptionsMenu(IMenu menu)
        {
            this.MenuInflater.Inflate(Resource.Menu.action_image, menu);
            return true;
        }

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            // CommonFunctions returns true for every item id; only action_exit triggers anything,
            // opening a store search with a web fallback.
            return CommonFunctions.OptionsItemSelected(item.ItemId,this);
        }

        public bool OnNavigationItemSelected(IMenuItem item)
        {

			// The intent targets SecondActivity; CommonFunctions adds the type extra and starts
			// it, except for Exit, which finishes the task's activities, and Privacy Policy, which
			// opens a browser instead.
			Intent intent = new Intent(this, typeof(App.SecondActivity));

	     	CommonFunctions.NavigationItemSelected(this,intent,item.TitleFormatted.ToString(),this);

            DrawerLayout drawer = FindViewById<DrawerLayout>(Resource.Id.drawer_layout);
            // The drawer is closed after navigation has already been started.
            drawer.CloseDrawer(GravityCompat.Start);

            return true;

        }


        protected override void OnSaveInstanceState(Bundle outState)
        {

            base.OnSaveInstanceState(outState);
        }

        protected override void OnRestoreInstanceState(Bundle savedInstanceState)
        {
            base.OnRestoreInstanceState(savedInstanceState);

        }

        public void OnInterstitialActivityDestroyed()
        {
            
        }

        public void OnInterstitialDismissed(IAd p0)
        {
            
        }

        public void OnInterstitialDisplayed(IAd p0)
        {
            
        }

        public void OnAdClicked(IAd p0)
        {
            
        }

        public void OnAdLoaded(IAd p0)
        {
            // Shows the interstitial immediately on each load, which happens at creation and on
            // every eighth tap.
            if (interstitialAd != null)
            {
                interstitialAd.Show();
            }
            
        }

        public void OnError(IAd p0, AdError p1)
        {
            // Any interstitial error falls back to a StartApp overlay ad, shown straight after the
            // load call.
            ad.LoadAd(StartAppAd.AdMode.Overlay);
            ad.ShowAd();
            
        }

        public void OnLoggingImpression(IAd p0)
        {
            
        }
    }
}
