// The start: runs App2 on the stand-in device from its MainLauncher activity and takes a person's
// taps from standard input, one a line, printing the screen and the device log after each.
using System;
using System.Linq;
using Android;
using Android.Support.Design.Widget;
using Android.Support.V4.View;
using Android.Support.V4.Widget;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using App2;

// This text is printed after any line that can't be read. A command is the line's first word, and
// everything after it is one argument.
const string usage = "taps: tap ID | item N | menu TITLE | nav TITLE | option ID | drawer | back";
var logged = 0;
// Reset runs first, so each run starts with an empty stack, log and storage. Launch then starts
// the MainLauncher activity of the assembly that holds Resource.
Device.Reset ();
Device.Launch (typeof (Resource).Assembly);
Print ();
string line;
// The loop ends at the end of input, or once the back stack is empty, for example after "back"
// finishes the last activity.
while (Device.Top != null && (line = Console.ReadLine ()) != null) {
	// The line splits into at most two parts, so a title with spaces stays whole: "menu Share
	// this" gives "menu" and "Share this".
	var words = line.Trim ().Split (' ', 2);
	var arg = words.ElementAtOrDefault (1);
	var top = Device.Top;
	try {
		switch (words [0]) {
		// The argument is the id's resource name, e.g. "tap imageView1", which becomes a number
		// through the Resource class.
		case "tap": top.FindViewById (top.Resources.GetIdentifier (arg, "id", null)).PerformClick (); break;
		// N counts from 0 over the children the RecyclerView holds right now.
		case "item": top.FindViewById<RecyclerView> (Resource.Id.recycler_view2).GetChildAt (int.Parse (arg)).PerformClick (); break;
		case "menu": top.FindViewById<ActionMenuView> (Resource.Id.bottom_menu).Menu.Perform (arg); break;
		case "nav": top.FindViewById<NavigationView> (Resource.Id.nav_view).Menu.Perform (arg); break;
		case "option": top.OptionsMenu.PerformIdentifierAction (top.Resources.GetIdentifier (arg, "id", null), MenuPerformFlags.None); break;
		case "drawer": top.FindViewById<DrawerLayout> (Resource.Id.drawer_layout).OpenDrawer (GravityCompat.Start); break;
		case "back": top.OnBackPressed (); break;
		// An unknown command gets the same usage message as an unreadable argument.
		default: throw new FormatException ();
		}
	} catch (Exception e) when (e is FormatException or NullReferenceException or InvalidOperationException or ArgumentNullException) {
		Console.WriteLine ($"can't read '{line}'. {usage}");
	}
	Print ();
}

void Print ()
{
	if (Device.Top is { } top) {
		Console.WriteLine ($"== {top.GetType ().Name} ({top.Title}){(top.FindViewById<DrawerLayout> (Resource.Id.drawer_layout).IsDrawerOpen (GravityCompat.Start) ? ", drawer open" : "")}");
		Walk (top.ContentView, "  ");
	} else
		Console.WriteLine ("== the app has closed");
	// logged counts the entries already printed, so each Print shows only what the last command
	// added.
	foreach (var entry in Device.Log.Skip (logged))
		Console.WriteLine ("  > " + entry);
	logged = Device.Log.Count;
}

void Walk (View view, string indent)
{
	var text = view switch {
		TextView t => ": " + t.Text,
		ImageView i => ": " + Picture (i),
		Com.Facebook.Ads.AdView => "Audience Network banner",
		_ => null,
	};
	// A view is printed when it has an id or something to show, and -1 stands for no id.
	if (view.Id != -1 || text != null)
		Console.WriteLine (indent + (view.Id == -1 ? "" : Device.Top.Resources.GetResourceEntryName (view.Id)) + text);
	// The cells of a RecyclerView are each squeezed onto one line instead of being walked as a
	// tree.
	if (view is RecyclerView grid)
		for (int i = 0; i < grid.ChildCount; i++)
			Console.WriteLine ($"{indent}  cell {i}: {Cell (grid.GetChildAt (i))}");
	else if (view is ViewGroup group)
		for (int i = 0; i < group.ChildCount; i++)
			Walk (group.GetChildAt (i), indent + "  ");
}

string Cell (View view) => view switch {
	TextView t => t.Text + " ",
	ImageView i => Picture (i) + " ",
	ViewGroup g => string.Concat (Enumerable.Range (0, g.ChildCount).Select (i => Cell (g.GetChildAt (i)))),
	_ => "",
};

// A resource id of 0 or less is shown as no picture.
string Picture (ImageView view) => view.ImageResource > 0 ? Device.Top.Resources.GetResourceEntryName (view.ImageResource) : "(none)";
