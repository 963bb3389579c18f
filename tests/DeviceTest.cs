using Android;
using Android.Support.Design.Widget;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

namespace App2.Tests {
	/// <summary>Each test starts from a fresh stand-in device and taps through the app's own code.</summary>
	public abstract class DeviceTest {
		protected DeviceTest () => Device.Reset ();

		protected static void Home () => Device.Launch (typeof (Resource).Assembly);
		protected static T View<T> (int id) where T : View => Device.Top.FindViewById<T> (id);
		protected static void Tap (int id) => Assert.True (View<View> (id).PerformClick ());
		protected static RecyclerView Grid => View<RecyclerView> (Resource.Id.recycler_view2);
		protected static void Nav (string title) => View<NavigationView> (Resource.Id.nav_view).Menu.Perform (title);
		protected static void Bottom (string title) => View<ActionMenuView> (Resource.Id.bottom_menu).Menu.Perform (title);
		protected static string Label => View<TextView> (Resource.Id.textView1).Text;
		protected static string Picture (ImageView view) => Device.Top.Resources.GetResourceEntryName (view.ImageResource);

		/// <summary>From the home screen: a card, then the grid cell at that position.</summary>
		protected static void OpenPicture (int card, int cell)
		{
			Home ();
			Tap (card);
			Assert.True (Grid.GetChildAt (cell).PerformClick ());
		}
	}
}
