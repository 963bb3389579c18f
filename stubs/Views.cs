// Stand-in for Android's views and widgets and the support libraries (AppCompat, RecyclerView,
// CardView, Design, DrawerLayout), as the app calls them. Layouts inflate into real view trees from
// the app's layout files, with the classes that their [Register] names give; menus fill from the
// menu files. Nothing is drawn: a view keeps what it was given, and Menu.Perform and
// PerformIdentifierAction stand for a person's tap on a menu item.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using Android.Content;
using Android.Content.Res;
using Android.Runtime;
using Android.Support.Design.Widget;
using Java.Lang;

namespace Android.Views {
	/// <summary>
	/// Inflation builds one view per layout element by looking up its tag among this assembly's
	/// [Register] names, then sets its id, fills a NavigationView's menu and adds its children.
	/// FindViewById searches a view, then its children depth-first, and each Menu hands the chosen
	/// item to the callback its owner gave it.
	/// </summary>
	[Register ("android/view/View", DoNotGenerateAcw = true)]
	public class View : Java.Lang.Object {
		public View () { }
		protected View (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		public Context Context { get; internal set; }
		public int Id { get; set; } = -1;
		public event EventHandler Click;

		public bool PerformClick ()
		{
			Click?.Invoke (this, EventArgs.Empty);
			return Click != null;
		}

		public View FindViewById (int id) => Find (id);
		public T FindViewById<T> (int id) where T : View => (T) Find (id);
		internal virtual View Find (int id) => Id == id ? this : null;
	}

	[Register ("android/view/ViewGroup", DoNotGenerateAcw = true)]
	public class ViewGroup : View {
		readonly List<View> children = new ();

		public ViewGroup () { }
		protected ViewGroup (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		public int ChildCount => children.Count;
		public View GetChildAt (int index) => children.ElementAtOrDefault (index);
		public void AddView (View child) => children.Add (child);
		public void RemoveAllViews () => children.Clear ();
		internal override View Find (int id) => base.Find (id) ?? children.Select (c => c.Find (id)).FirstOrDefault (v => v != null);
	}

	public class LayoutInflater : Java.Lang.Object {
		static readonly Dictionary<string, Type> classes = typeof (View).Assembly.GetTypes ()
			.Where (t => t.IsSubclassOf (typeof (View)) && t.IsDefined (typeof (RegisterAttribute), false))
			.ToDictionary (t => t.GetCustomAttribute<RegisterAttribute> (false).Name);
		readonly Context context;

		LayoutInflater (Context context) => this.context = context;

		public static LayoutInflater From (Context context) => new LayoutInflater (context);

		public View Inflate (int resource, ViewGroup root, bool attachToRoot)
		{
			var view = Build (Resources.App.Xml (resource));
			// With attachToRoot the inflated view itself is returned here, whereas Android's
			// LayoutInflater returns root in that case.
			if (attachToRoot)
				root.AddView (view);
			return view;
		}

		/// <summary>A view of the element's class ("LinearLayout" is android.widget's), with its id, its drawer menu and its children.</summary>
		View Build (XElement e)
		{
			var name = e.Name.LocalName;
			var view = (View) Activator.CreateInstance (classes [(name.Contains ('.') ? name : "android.widget." + name).Replace ('.', '/')]);
			view.Context = context;
			if (Resources.Attr (e, "id") is string id)
				view.Id = Resources.App.Id (id);
			if (Resources.Attr (e, "menu") is string menu)
				new MenuInflater ().Inflate (Resources.App.Id (menu), ((NavigationView) view).Menu);
			foreach (var child in e.Elements ())
				((ViewGroup) view).AddView (Build (child));
			return view;
		}
	}

	public interface IMenu : IJavaObject {
		bool PerformIdentifierAction (int id, MenuPerformFlags flags);
	}

	[Flags]
	public enum MenuPerformFlags { None = 0 }

	public interface IMenuItem : IJavaObject {
		int ItemId { get; }
		ICharSequence TitleFormatted { get; }
	}

	/// <summary>A menu as the device shows it; the owner hears which item was chosen.</summary>
	public class Menu (Func<IMenuItem, bool> select) : Java.Lang.Object, IMenu {
		public List<MenuItem> Items { get; } = new ();

		/// <summary>A person's tap on the item with this title.</summary>
		public bool Perform (string title) => select (Items.First (i => i.Title == title));
		/// <summary>
		/// An id with no item throws here, where Android's menu returns false.
		/// </summary>
		public bool PerformIdentifierAction (int id, MenuPerformFlags flags) => select (Items.First (i => i.ItemId == id));
	}

	public class MenuItem (int id, string title) : Java.Lang.Object, IMenuItem {
		public int ItemId => id;
		public string Title => title;
		public ICharSequence TitleFormatted => new Java.Lang.String (title);
	}

	public class MenuInflater : Java.Lang.Object {
		public void Inflate (int menuRes, IMenu menu)
		{
			// Only direct item children are read; groups and submenus, which Android's
			// MenuInflater reads, are skipped.
			foreach (var e in Resources.App.Xml (menuRes).Elements ("item")) {
				var id = Resources.Attr (e, "id");
				((Menu) menu).Items.Add (new MenuItem (id == null ? 0 : Resources.App.Id (id), Resources.App.Text (Resources.Attr (e, "title"))));
			}
		}
	}

	[Flags]
	public enum GravityFlags { Start = 8388611 }
}

namespace Android.Widget {
	using Android.Views;

	[Register ("android/widget/TextView", DoNotGenerateAcw = true)]
	public class TextView : View {
		public enum BufferType { Normal }

		public string Text { get; set; }
		public void SetText (string text, BufferType type) => Text = text;
	}

	[Register ("android/widget/ImageView", DoNotGenerateAcw = true)]
	public class ImageView : View {
		/// <summary>The drawable shown, by resource id.</summary>
		public int ImageResource { get; private set; }
		public void SetImageResource (int resId) => ImageResource = resId;
	}

	[Register ("android/widget/LinearLayout", DoNotGenerateAcw = true)]
	public class LinearLayout : ViewGroup {
	}

	[Register ("android/widget/RelativeLayout", DoNotGenerateAcw = true)]
	public class RelativeLayout : ViewGroup {
		public RelativeLayout () { }
		protected RelativeLayout (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}

	public enum ToastLength { Short, Long }

	public class Toast (string text) : Java.Lang.Object {
		public static Toast MakeText (Context context, string text, ToastLength duration) => new Toast (text);
		public void Show () => Device.Log.Add ("toast: " + text);
	}
}

namespace Android.Support.V4.View {
	public static class GravityCompat {
		public const int Start = 8388611;
	}
}

namespace Android.Support.V4.Widget {
	[Register ("android/support/v4/widget/DrawerLayout", DoNotGenerateAcw = true)]
	public class DrawerLayout : Android.Views.ViewGroup {
		bool open;

		/// <summary>
		/// The listener is dropped and never hears an open or close, unlike Android's DrawerLayout,
		/// and the one flag below stands for every gravity.
		/// </summary>
		public void AddDrawerListener (IDrawerListener listener) { }
		public void OpenDrawer (int gravity) => open = true;
		public bool IsDrawerOpen (int drawerGravity) => open;
		public void CloseDrawer (int gravity) => open = false;

		public interface IDrawerListener : IJavaObject {
		}
	}
}

namespace Android.Support.Design.Widget {
	using Android.Views;

	[Register ("android/support/design/widget/NavigationView", DoNotGenerateAcw = true)]
	public class NavigationView : ViewGroup {
		IOnNavigationItemSelectedListener listener;

		public NavigationView () => Menu = new Menu (item => listener?.OnNavigationItemSelected (item) ?? false);

		/// <summary>The drawer's menu, from the layout's app:menu.</summary>
		public Menu Menu { get; }
		public void SetNavigationItemSelectedListener (IOnNavigationItemSelectedListener listener) => this.listener = listener;

		public interface IOnNavigationItemSelectedListener : IJavaObject {
			bool OnNavigationItemSelected (IMenuItem menuItem);
		}
	}
}

namespace Android.Support.V7.Widget {
	using Android.Views;
	using Android.Widget;

	[Register ("android/support/v7/widget/Toolbar", DoNotGenerateAcw = true)]
	public class Toolbar : ViewGroup {
	}

	[Register ("android/support/v7/widget/CardView", DoNotGenerateAcw = true)]
	public class CardView : ViewGroup {
	}

	[Register ("android/support/v7/widget/ActionMenuView", DoNotGenerateAcw = true)]
	public class ActionMenuView : LinearLayout {
		public ActionMenuView () => Menu = new Menu (item => {
			MenuItemClick?.Invoke (this, new MenuItemClickEventArgs (item));
			return true;
		});

		public Menu Menu { get; }
		public event EventHandler<MenuItemClickEventArgs> MenuItemClick;

		public class MenuItemClickEventArgs (IMenuItem item) : EventArgs {
			public IMenuItem Item { get; } = item;
		}
	}

	/// <summary>Once it has an adapter and a layout manager, a holder is made and bound for every position, as its children.</summary>
	[Register ("android/support/v7/widget/RecyclerView", DoNotGenerateAcw = true)]
	public class RecyclerView : ViewGroup {
		Adapter adapter;
		LayoutManager layout;

		public Adapter GetAdapter () => adapter;
		public LayoutManager GetLayoutManager () => layout;
		public void SetAdapter (Adapter adapter)
		{
			this.adapter?.OnDetachedFromRecyclerView (this);
			Fill (this.adapter = adapter, layout);
		}
		public void SetLayoutManager (LayoutManager layout) => Fill (adapter, this.layout = layout);

		void Fill (Adapter adapter, LayoutManager layout)
		{
			RemoveAllViews ();
			for (int i = 0; adapter != null && layout != null && i < adapter.ItemCount; i++) {
				// Every holder is created with view type 0, where RecyclerView passes the
				// adapter's view type for the position.
				var holder = adapter.OnCreateViewHolder (this, 0);
				adapter.OnBindViewHolder (holder, i);
				AddView (holder.ItemView);
			}
		}

		public abstract class Adapter : Java.Lang.Object {
			public abstract int ItemCount { get; }
			public abstract ViewHolder OnCreateViewHolder (ViewGroup parent, int viewType);
			public abstract void OnBindViewHolder (ViewHolder holder, int position);
			public virtual void OnDetachedFromRecyclerView (RecyclerView recyclerView) { }
		}

		public abstract class ViewHolder (View itemView) : Java.Lang.Object {
			public View ItemView { get; } = itemView;
		}

		public abstract class LayoutManager : Java.Lang.Object {
		}
	}

	public class GridLayoutManager (Context context, int spanCount) : RecyclerView.LayoutManager {
		public int SpanCount { get; } = spanCount;
	}
}

namespace Android.Support.V7.App {
	using Android.App;
	using Android.Support.V4.Widget;

	[Register ("android/support/v7/app/AppCompatActivity", DoNotGenerateAcw = true)]
	public class AppCompatActivity : Activity {
		public ActionBar SupportActionBar { get; private set; }
		public void SetSupportActionBar (Android.Support.V7.Widget.Toolbar toolbar) => SupportActionBar = new ActionBar ();
	}

	public class ActionBar : Java.Lang.Object {
		public bool HomeButtonEnabled { get; private set; }
		public bool DisplayHomeAsUp { get; private set; }
		public void SetHomeButtonEnabled (bool enabled) => HomeButtonEnabled = enabled;
		public void SetDisplayHomeAsUpEnabled (bool showHomeAsUp) => DisplayHomeAsUp = showHomeAsUp;
	}

	public class ActionBarDrawerToggle (Activity activity, DrawerLayout drawerLayout, Android.Support.V7.Widget.Toolbar toolbar, int openDrawerContentDescRes, int closeDrawerContentDescRes) : Java.Lang.Object, DrawerLayout.IDrawerListener {
		public void SyncState () { }
	}
}
