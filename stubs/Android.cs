// Stand-in for Android itself, as the app calls it (Mono.Android's Android.* types): activities on
// one device, intents, resources read from the app's own resource files, permissions, external
// storage and the gallery. No drawing, no threads. The device log records what the system did.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Content.Res;
using Android.Runtime;
using Android.Views;

namespace Android {
	/// <summary>The one device: its back stack, the apps that take intents, and the log.</summary>
	public static class Device {
		public static readonly List<Activity> Stack = new ();
		public static readonly List<string> Log = new ();
		internal static readonly HashSet<string> Granted = new ();
		internal static int Pictures;
		public static Activity Top => Stack.LastOrDefault ();
		public static string Storage { get; private set; } = Directory.CreateTempSubdirectory ("app2-storage-").FullName;

		/// <summary>A fresh device: no activities, nothing granted or logged, empty storage, ads that fill.</summary>
		public static void Reset ()
		{
			Stack.Clear ();
			Log.Clear ();
			Granted.Clear ();
			Pictures = 0;
			com.facebook.ads.AudienceNetworkAds.NoFill = false;
			Directory.Delete (Storage, true);
			Storage = Directory.CreateTempSubdirectory ("app2-storage-").FullName;
		}

		/// <summary>Takes a granted permission back, as a person does in the settings.</summary>
		public static void Revoke (string permission) => Granted.Remove (permission);

		/// <summary>Starts the app's MainLauncher activity, as the home screen does.</summary>
		public static Activity Launch (Assembly app)
		{
			var main = app.GetTypes ().Single (t => t.GetCustomAttribute<ActivityAttribute> ()?.MainLauncher == true);
			Application.Context.StartActivity (new Intent (Application.Context, main));
			return Top;
		}

		internal static void Start (Intent intent)
		{
			if (intent.Component != null) {
				var attr = intent.Component.GetCustomAttribute<ActivityAttribute> ();
				Resources.App ??= new Resources (intent.Component.Assembly);
				Resources.App.Value (attr.Theme);
				var activity = (Activity) Activator.CreateInstance (intent.Component);
				activity.Intent = intent;
				activity.Title = Resources.App.Value (attr.Label).Value;
				Stack.Add (activity);
				Log.Add ("start " + intent.Component.Name);
				// OnCreate runs at once, inside StartActivity, unlike Android, where the new
				// activity is created later on the main thread.
				activity.Create ();
			} else if (intent.Action == Intent.ActionChooser) {
				var target = (Intent) intent.Extras [Intent.ExtraIntent];
				// The share is only logged: no chooser appears and nothing is sent, unlike
				// Android.
				Log.Add ($"share sheet: {target.Action} {target.Type} {target.Extras.GetValueOrDefault (Intent.ExtraStream)}");
			} else if (intent.Data?.Scheme is "http" or "https") {
				Log.Add ("browser: " + intent.Data);
			} else {
				Log.Add ("no app for " + (intent.Data?.ToString () ?? intent.Action));
				throw new ActivityNotFoundException ("No Activity found to handle " + (intent.Data?.ToString () ?? intent.Action));
			}
		}
	}

	public static class Manifest {
		public static class Permission {
			public const string WriteExternalStorage = "android.permission.WRITE_EXTERNAL_STORAGE";
		}
	}
}

namespace Android.App {
	[AttributeUsage (AttributeTargets.Class)]
	public sealed class ActivityAttribute : Attribute {
		public string Label { get; set; }
		public string Theme { get; set; }
		public ConfigChanges ConfigurationChanges { get; set; }
		public bool MainLauncher { get; set; }
	}

	[Register ("android/app/Application", DoNotGenerateAcw = true)]
	public class Application : Context {
		public static Context Context { get; } = new Application ();
	}

	[Register ("android/app/Activity", DoNotGenerateAcw = true)]
	public class Activity : Context {
		public Intent Intent { get; set; }
		public string Title { get; internal set; }
		/// <summary>The root of the view tree that SetContentView built.</summary>
		public View ContentView { get; private set; }
		/// <summary>The options menu, filled by OnCreateOptionsMenu.</summary>
		public Views.Menu OptionsMenu { get; private set; }
		public MenuInflater MenuInflater => new MenuInflater ();

		internal void Create ()
		{
			OnCreate (null);
			var menu = new Views.Menu (OnOptionsItemSelected);
			OnCreateOptionsMenu (menu);
			OptionsMenu = menu;
		}

		protected virtual void OnCreate (Android.OS.Bundle savedInstanceState) { }
		protected virtual void OnDestroy () { }
		protected virtual void OnSaveInstanceState (Android.OS.Bundle outState) { }
		protected virtual void OnRestoreInstanceState (Android.OS.Bundle savedInstanceState) { }
		public virtual bool OnCreateOptionsMenu (IMenu menu) => true;
		public virtual bool OnOptionsItemSelected (IMenuItem item) => false;
		public virtual void OnBackPressed () => Finish ();

		public void SetContentView (int layoutResID) => ContentView = LayoutInflater.From (this).Inflate (layoutResID, null, false);
		public View FindViewById (int id) => ContentView?.FindViewById (id);
		public T FindViewById<T> (int id) where T : View => (T) FindViewById (id);

		public void Finish ()
		{
			// OnDestroy runs at once inside Finish, unlike Android, where it comes later, after
			// the activity has paused and stopped.
			if (!Device.Stack.Remove (this))
				return;
			Device.Log.Add ("finish " + GetType ().Name);
			OnDestroy ();
		}

		public void FinishAffinity ()
		{
			while (Device.Top != null)
				Device.Top.Finish ();
		}

		public Permission CheckSelfPermission (string permission) => Device.Granted.Contains (permission) ? Permission.Granted : Permission.Denied;

		/// <summary>Answered as a person tapping Allow; only what the manifest declares can be granted.</summary>
		public void RequestPermissions (string [] permissions, int requestCode)
		{
			// No OnRequestPermissionsResult call follows, unlike Android, which delivers the
			// answer through that callback.
			foreach (var permission in permissions) {
				Device.Log.Add ("permission asked: " + permission);
				if (Resources.Declares (permission))
					Device.Granted.Add (permission);
			}
		}
	}
}

namespace Android.Content {
	[Register ("android/content/Context", DoNotGenerateAcw = true)]
	public class Context : Java.Lang.Object {
		public Resources Resources => Resources.App;
		public ContentResolver ContentResolver { get; } = new ContentResolver ();
		public void StartActivity (Intent intent) => Device.Start (intent);
	}

	public class ContentResolver : Java.Lang.Object {
	}

	public class ActivityNotFoundException (string message) : Exception (message) {
	}

	[Register ("android/content/Intent", DoNotGenerateAcw = true)]
	public class Intent : Java.Lang.Object, Android.OS.IParcelable {
		public const string ActionView = "android.intent.action.VIEW";
		public const string ActionSend = "android.intent.action.SEND";
		public const string ActionChooser = "android.intent.action.CHOOSER";
		public const string ExtraStream = "android.intent.extra.STREAM";
		public const string ExtraIntent = "android.intent.extra.INTENT";

		public Intent (Context packageContext, System.Type type) => Component = type;
		public Intent (string action, Android.Net.Uri uri) => (Action, Data) = (action, uri);
		public Intent (string action) => Action = action;

		public System.Type Component { get; }
		public string Action { get; }
		public Android.Net.Uri Data { get; }
		public string Type { get; private set; }
		public Dictionary<string, object> Extras { get; } = new ();

		public Intent PutExtra (string name, string value) { Extras [name] = value; return this; }
		public Intent PutExtra (string name, Android.OS.IParcelable value) { Extras [name] = value; return this; }
		public string GetStringExtra (string name) => Extras.GetValueOrDefault (name) as string;
		public Intent SetType (string type) { Type = type; return this; }
		/// <summary>
		/// The title is ignored in this stub; on Android it heads the chooser.
		/// </summary>
		public static Intent CreateChooser (Intent target, string title) => new Intent (ActionChooser).PutExtra (ExtraIntent, target);
	}
}

namespace Android.Content.PM {
	[Flags]
	public enum ConfigChanges { Orientation = 128, ScreenSize = 1024 }

	public enum Permission { Denied = -1, Granted = 0 }
}

namespace Android.Content.Res {
	/// <summary>The app's resources, read from its resource files; ids by name through its Resource class.</summary>
	public class Resources : Java.Lang.Object {
		internal static Resources App;
		readonly string dir;
		readonly Dictionary<int, string> keys = new ();
		readonly Dictionary<string, int> ids = new ();

		internal Resources (Assembly app)
		{
			dir = Path.GetDirectoryName (app.Location);
			var designer = app.GetType (app.GetCustomAttribute<ResourceDesignerAttribute> ().FullName);
			foreach (var kind in designer.GetNestedTypes ())
				foreach (var field in kind.GetFields ().Where (f => f.FieldType == typeof (int))) {
					var key = kind.Name.ToLowerInvariant () + "/" + field.Name;
					ids [key] = (int) field.GetValue (null);
					keys [ids [key]] = key;
				}
		}

		public int GetIdentifier (string name, string defType, string defPackage) => ids.GetValueOrDefault (defType + "/" + name);
		public string GetResourceEntryName (int resid) => Key (resid).Split ('/') [1];
		public TypedArray ObtainTypedArray (int id) => new TypedArray (Value ("@" + Key (id)).Elements ("item").Select (e => Id (e.Value.Trim ())).ToArray ());

		string Key (int resid) => keys.TryGetValue (resid, out var key) ? key : throw new NotFoundException ("Resource ID #0x" + resid.ToString ("x"));

		/// <summary>The id that "@kind/name" or "@+id/name" names.</summary>
		internal int Id (string reference) => ids.TryGetValue (reference.TrimStart ('@', '+'), out var id) ? id : throw new NotFoundException (reference);

		/// <summary>The file behind a layout, menu or drawable id.</summary>
		internal string File (int resid, string extension) => Path.Combine (dir, "Resources", Key (resid) + extension);
		internal XElement Xml (int resid) => XDocument.Load (File (resid, ".xml")).Root;

		/// <summary>The element that "@string/name", "@array/name" or "@style/name" names in values/.</summary>
		internal XElement Value (string reference)
		{
			var kind = reference [1..reference.IndexOf ('/')];
			var name = reference [(reference.IndexOf ('/') + 1)..];
			return Directory.GetFiles (Path.Combine (dir, "Resources", "values")).SelectMany (f => XDocument.Load (f).Root.Elements (kind))
				.FirstOrDefault (e => (string) e.Attribute ("name") == name) ?? throw new NotFoundException (reference);
		}

		internal string Text (string value) => value.StartsWith ("@string/") ? Value (value).Value : value;

		internal static bool Declares (string permission) =>
			XDocument.Load (Path.Combine (App.dir, "Properties", "AndroidManifest.xml")).Descendants ("uses-permission").Any (e => Attr (e, "name") == permission);

		internal static string Attr (XElement e, string name) => e.Attributes ().FirstOrDefault (a => a.Name.LocalName == name)?.Value;

		public class NotFoundException (string name) : Exception (name) {
		}
	}

	/// <summary>Once recycled, it answers no more calls, as on a device.</summary>
	public class TypedArray (int [] resourceIds) : Java.Lang.Object {
		int [] Ids => resourceIds ?? throw new InvalidOperationException ("Cannot make calls to a recycled instance!");
		public int GetResourceId (int index, int defValue) => index >= 0 && index < Ids.Length ? Ids [index] : defValue;
		public int Length () => Ids.Length;
		/// <summary>
		/// A second Recycle passes silently here, unlike Android, which throws when a TypedArray is
		/// recycled twice.
		/// </summary>
		public void Recycle () => resourceIds = null;
	}
}

namespace Android.OS {
	public class Bundle : Java.Lang.Object {
	}

	public interface IParcelable : IJavaObject {
	}

	public enum BuildVersionCodes { M = 23 }

	public static class Build {
		public static class VERSION {
			/// <summary>
			/// This always reports API level 23, whatever the device, unlike Android, which gives
			/// the real level.
			/// </summary>
			public static BuildVersionCodes SdkInt => BuildVersionCodes.M;
		}
	}

	public static class Environment {
		/// <summary>
		/// This points at a temporary folder on this machine, not at the device's shared storage as
		/// on Android.
		/// </summary>
		public static Java.IO.File ExternalStorageDirectory => new Java.IO.File (Device.Storage);
	}
}

namespace Android.Net {
	[Register ("android/net/Uri", DoNotGenerateAcw = true)]
	public class Uri (string uriString) : Java.Lang.Object, Android.OS.IParcelable {
		public static Uri Parse (string uriString) => new Uri (uriString);
		public string Scheme => uriString.Split (':') [0];
		public override string ToString () => uriString;
	}
}

namespace Android.Provider {
	public static class MediaStore {
		public static class Images {
			public static class Media {
				/// <summary>Adds the picture to the gallery; gives its new content uri.</summary>
				public static string InsertImage (ContentResolver cr, Android.Graphics.Bitmap source, string title, string description)
				{
					// The bitmap, title and description are not stored; only a log entry and a
					// counted uri result, unlike Android, which writes the picture into the media
					// store.
					var uri = "content://media/external/images/media/" + ++Device.Pictures;
					Device.Log.Add ($"gallery: {uri} {source.Name}");
					return uri;
				}
			}
		}
	}
}

namespace Android.Graphics {
	public class Bitmap (string name, byte [] data) : Java.Lang.Object {
		public string Name { get; } = name;
		public byte [] Data { get; } = data;
	}

	public static class BitmapFactory {
		public static Bitmap DecodeResource (Resources res, int id) =>
			new Bitmap (res.GetResourceEntryName (id), System.IO.File.ReadAllBytes (res.File (id, ".png")));
	}
}

namespace Java.IO {
	public class File (string pathname) : Java.Lang.Object {
		public static string Separator => "/";
		public string AbsolutePath => Path.GetFullPath (pathname);
		public bool Exists () => Directory.Exists (pathname) || System.IO.File.Exists (pathname);

		/// <summary>Makes the folder when its parent exists, as Java's mkdir does.</summary>
		public bool Mkdir ()
		{
			if (Exists () || !Directory.Exists (Path.GetDirectoryName (AbsolutePath)))
				return false;
			Directory.CreateDirectory (pathname);
			return true;
		}
	}
}
