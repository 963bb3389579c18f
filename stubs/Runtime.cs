// Stand-in for Mono.Android's Java/JNI runtime, as the binding calls it. No Java VM runs here: a
// handle is a key into one table, and it leads to its Java-side object: a stand-in Java class of
// this assembly (found by its JNI name, com/facebook/ads/InterstitialAd -> com.facebook.ads.InterstitialAd),
// a string, a class (JniType), or, for a C# object that implements or extends a Java type, that
// C# object itself. References are never freed; the table is this stand-in's heap.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Java.Interop;

namespace Android.Runtime {
	public enum JniHandleOwnership { DoNotTransfer = 0, TransferLocalRef = 1, TransferGlobalRef = 2 }

	public interface IJavaObject : IDisposable {
		IntPtr Handle { get; }
	}

	[AttributeUsage (AttributeTargets.Class | AttributeTargets.Interface | AttributeTargets.Method | AttributeTargets.Constructor | AttributeTargets.Property | AttributeTargets.Field)]
	public sealed class RegisterAttribute : Attribute {
		public RegisterAttribute (string name) => Name = name;
		public RegisterAttribute (string name, string signature, string connector) : this (name)
		{
			Signature = signature;
			Connector = connector;
		}
		public string Name { get; }
		public string Signature { get; }
		public string Connector { get; }
		public bool DoNotGenerateAcw { get; set; }
	}

	[AttributeUsage (AttributeTargets.Assembly)]
	public sealed class ResourceDesignerAttribute (string fullName) : Attribute {
		public string FullName { get; } = fullName;
		public bool IsApplication { get; set; }
	}

	public struct JValue {
		IntPtr l;
		public JValue (IntPtr value) => l = value;
	}

	public static class JNINativeWrapper {
		public static Delegate CreateDelegate (Delegate dlg) => dlg;
	}

	public class XAPeerMembers (string jniPeerTypeName, Type managedPeerType) : JniPeerMembers (jniPeerTypeName, managedPeerType) {
	}

	public static unsafe class JNIEnv {
		static readonly Dictionary<IntPtr, object> objects = new ();
		static readonly Dictionary<object, IntPtr> handles = new (ReferenceEqualityComparer.Instance);
		internal static readonly Dictionary<IntPtr, Java.Lang.Object> Peers = new ();

		/// <summary>The handle that leads to a Java-side object (the same one each time).</summary>
		public static IntPtr Ref (object javaObject)
		{
			if (javaObject == null)
				return IntPtr.Zero;
			if (!handles.TryGetValue (javaObject, out var handle)) {
				handle = (IntPtr) (objects.Count + 1);
				objects [handle] = javaObject;
				handles [javaObject] = handle;
			}
			return handle;
		}

		/// <summary>The Java-side object that a handle leads to.</summary>
		public static object JavaObject (IntPtr handle) => handle == IntPtr.Zero ? null : objects [handle];

		public static IntPtr NewString (string text) => Ref (text);
		public static string GetString (IntPtr handle, JniHandleOwnership transfer) => (string) JavaObject (handle);
		public static void DeleteLocalRef (IntPtr handle) { }
		public static IntPtr NewGlobalRef (IntPtr handle) => handle;
		public static void DeleteGlobalRef (IntPtr handle) { }
		public static IntPtr ToLocalJniHandle (IJavaObject value) => value == null ? IntPtr.Zero : value.Handle;
		public static IntPtr GetObjectClass (IntPtr handle) => Ref (new JniType (ClassName (JavaObject (handle))));
		public static string GetClassNameFromInstance (IntPtr handle) => ClassName (JavaObject (handle));

		public static bool IsInstanceOf (IntPtr handle, IntPtr klass)
		{
			var name = ((JniType) JavaObject (klass)).Name;
			return JavaType (name)?.IsInstanceOfType (JavaObject (handle)) ?? ClassName (JavaObject (handle)) == name;
		}

		public static IntPtr GetMethodID (IntPtr klass, string name, string signature) => Ref (name + "." + signature);
		public static IntPtr CallObjectMethod (IntPtr jobject, IntPtr jmethod) => CallObjectMethod (jobject, jmethod, null);
		public static IntPtr CallObjectMethod (IntPtr jobject, IntPtr jmethod, JValue* parms)
		{
			var member = (string) JavaObject (jmethod);
			return Ref (Call (JavaObject (jobject), member, Args (member, (IntPtr*) parms)));
		}

		/// <summary>The stand-in Java class for a JNI class name, or null where this assembly has none.</summary>
		internal static Type JavaType (string jniName) => typeof (JNIEnv).Assembly.GetType (jniName.Replace ('/', '.').Replace ('$', '+'));

		static string ClassName (object javaObject) => javaObject is Java.Lang.Object peer
			? peer.GetType ().GetCustomAttribute<RegisterAttribute> ()?.Name
			: javaObject.GetType ().FullName.Replace ('.', '/').Replace ('+', '$');

		/// <summary>The Java-side objects of the arguments of a "name.(signature)" member.</summary>
		internal static object [] Args (string member, IntPtr* args)
		{
			var list = new List<object> ();
			for (int i = member.IndexOf ('(') + 1; member [i] != ')'; i++) {
				while (member [i] == '[')
					i++;
				if (member [i] == 'L')
					i = member.IndexOf (';', i);
				list.Add (JavaObject (args [list.Count]));
			}
			return list.ToArray ();
		}

		/// <summary>
		/// Calls "name.(signature)" on a Java-side object (a Type for a static call). A stand-in Java
		/// class answers by its method of that name; a C# object by the method that implements the one
		/// whose [Register] carries that name and signature, its arguments turned back into .NET
		/// objects. A null target, such as a listener that was never set, takes no call.
		/// </summary>
		internal static object Call (object target, string member, params object [] args)
		{
			if (target == null)
				return null;
			var dot = member.IndexOf ('.');
			string name = member [..dot], signature = member [(dot + 1)..];
			if (target is Java.Lang.Object peer) {
				var type = peer.GetType ();
				foreach (var map in type.GetInterfaces ().Select (type.GetInterfaceMap))
					for (int i = 0; i < map.InterfaceMethods.Length; i++) {
						var r = map.InterfaceMethods [i].GetCustomAttribute<RegisterAttribute> ();
						if (r?.Name == name && r.Signature == signature)
							return Invoke (map.TargetMethods [i], peer, map.TargetMethods [i].GetParameters ()
								.Select ((p, j) => args [j] is string ? args [j] : Java.Lang.Object.GetObject (Ref (args [j]), p.ParameterType)).ToArray ());
					}
				throw new MissingMethodException (type.FullName, member);
			}
			var javaType = target as Type ?? target.GetType ();
			var method = javaType.GetMethods ().FirstOrDefault (m => m.Name == name && Fits (m, args))
				?? throw new MissingMethodException (javaType.FullName, member);
			return Invoke (method, method.IsStatic ? null : target, args);
		}

		internal static bool Fits (MethodBase method, object [] args)
		{
			var ps = method.GetParameters ();
			return ps.Length == args.Length && ps.Zip (args).All (p => p.Second == null || p.First.ParameterType.IsInstanceOfType (p.Second));
		}

		internal static object Invoke (MethodBase method, object target, object [] args) =>
			method.Invoke (target, BindingFlags.DoNotWrapExceptions, null, args, null);
	}
}

namespace Java.Interop {
	using Android.Runtime;

	public interface IJavaPeerable {
		JniObjectReference PeerReference { get; }
	}

	public struct JniObjectReference (IntPtr handle) {
		public IntPtr Handle { get; } = handle;
	}

	public struct JniArgumentValue {
		IntPtr l;
		public JniArgumentValue (IntPtr value) => l = value;
	}

	/// <summary>A Java class; its handle is a class reference.</summary>
	public sealed class JniType {
		public JniType (string name)
		{
			Name = name;
			PeerReference = new JniObjectReference (JNIEnv.Ref (this));
		}
		public string Name { get; }
		public JniObjectReference PeerReference { get; }
	}

	public unsafe class JniPeerMembers {
		public JniPeerMembers (string jniPeerTypeName, Type managedPeerType)
		{
			JniPeerType = new JniType (jniPeerTypeName);
			ManagedPeerType = managedPeerType;
			InstanceMethods = new JniInstanceMethods (this);
			StaticMethods = new JniStaticMethods (this);
			StaticFields = new JniStaticFields (this);
		}

		public JniType JniPeerType { get; }
		public Type ManagedPeerType { get; }
		public JniInstanceMethods InstanceMethods { get; }
		public JniStaticMethods StaticMethods { get; }
		public JniStaticFields StaticFields { get; }

		Type JavaType => JNIEnv.JavaType (JniPeerType.Name);

		static object Call (object target, string member, JniArgumentValue* args) =>
			JNIEnv.Call (target, member, JNIEnv.Args (member, (IntPtr*) args));

		public sealed class JniInstanceMethods (JniPeerMembers members) {
			/// <summary>Makes the Java-side object of the class; FinishCreateInstance runs its constructor.</summary>
			public JniObjectReference StartCreateInstance (string constructorSignature, Type declaringType, JniArgumentValue* parameters) =>
				new JniObjectReference (JNIEnv.Ref (System.Runtime.CompilerServices.RuntimeHelpers.GetUninitializedObject (members.JavaType)));

			public void FinishCreateInstance (string constructorSignature, IJavaPeerable self, JniArgumentValue* parameters)
			{
				var javaObject = JNIEnv.JavaObject (self.PeerReference.Handle);
				var args = JNIEnv.Args (constructorSignature, (IntPtr*) parameters);
				JNIEnv.Invoke (javaObject.GetType ().GetConstructors ().First (c => JNIEnv.Fits (c, args)), javaObject, args);
			}

			public void InvokeVirtualVoidMethod (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) =>
				Call (JNIEnv.JavaObject (self.PeerReference.Handle), encodedMember, parameters);

			public bool InvokeVirtualBooleanMethod (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) =>
				(bool) Call (JNIEnv.JavaObject (self.PeerReference.Handle), encodedMember, parameters);

			public JniObjectReference InvokeVirtualObjectMethod (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) =>
				new JniObjectReference (JNIEnv.Ref (Call (JNIEnv.JavaObject (self.PeerReference.Handle), encodedMember, parameters)));
		}

		public sealed class JniStaticMethods (JniPeerMembers members) {
			public void InvokeVoidMethod (string encodedMember, JniArgumentValue* parameters) =>
				Call (members.JavaType, encodedMember, parameters);
		}

		public sealed class JniStaticFields (JniPeerMembers members) {
			public JniObjectReference GetObjectValue (string encodedMember) =>
				new JniObjectReference (JNIEnv.Ref (members.JavaType.GetField (encodedMember [..encodedMember.IndexOf ('.')]).GetValue (null)));
		}
	}

	public static class EventHelper {
		/// <summary>Keeps one implementor for an event set; creating it sets the Java listener.</summary>
		public static void AddEventHandler<TInterface, TImplementor> (ref WeakReference implementor, Func<TImplementor> creator, Action<TInterface> setListener, Action<TImplementor> add)
			where TImplementor : Java.Lang.Object, TInterface
		{
			if (implementor?.Target is not TImplementor impl) {
				impl = creator ();
				implementor = new WeakReference (impl, true);
				setListener (impl);
			}
			add (impl);
		}

		/// <summary>Removes a handler; when the last one goes, the Java listener is cleared.</summary>
		public static void RemoveEventHandler<TInterface, TImplementor> (ref WeakReference implementor, Func<TImplementor, bool> empty, Action<TInterface> unsetListener, Action<TImplementor> remove)
			where TImplementor : Java.Lang.Object, TInterface
		{
			if (implementor?.Target is not TImplementor impl)
				return;
			remove (impl);
			if (empty (impl)) {
				unsetListener (impl);
				implementor = null;
				impl.Dispose ();
			}
		}
	}
}

namespace Java.Lang {
	using Android.Runtime;
	using Java.Interop;

	[Register ("java/lang/Object", DoNotGenerateAcw = true)]
	public class Object : IJavaObject, IJavaPeerable {
		/// <summary>A C# object made here is its own Java side.</summary>
		public Object () => SetHandle (JNIEnv.Ref (this), JniHandleOwnership.DoNotTransfer);

		public Object (IntPtr handle, JniHandleOwnership transfer)
		{
			if (handle != IntPtr.Zero)
				SetHandle (handle, transfer);
		}

		public IntPtr Handle { get; private set; }
		public JniObjectReference PeerReference => new JniObjectReference (Handle);
		public virtual JniPeerMembers JniPeerMembers => null;
		protected virtual IntPtr ThresholdClass => IntPtr.Zero;
		protected virtual Type ThresholdType => null;

		protected void SetHandle (IntPtr value, JniHandleOwnership transfer)
		{
			Handle = value;
			JNIEnv.Peers [value] = this;
		}

		public void Dispose () => Dispose (true);
		protected virtual void Dispose (bool disposing) { }

		public static T GetObject<T> (IntPtr handle, JniHandleOwnership transfer) where T : class, IJavaObject =>
			(T) GetObject (handle, typeof (T));

		public static T GetObject<T> (IntPtr jnienv, IntPtr handle, JniHandleOwnership transfer) where T : class, IJavaObject =>
			GetObject<T> (handle, transfer);

		/// <summary>The peer already known for a handle, else a new wrapper: the class's own, or the invoker that an interface's [Register] names.</summary>
		internal static object GetObject (IntPtr handle, Type type)
		{
			if (handle == IntPtr.Zero)
				return null;
			if (JNIEnv.Peers.TryGetValue (handle, out var peer))
				return peer;
			if (type.IsInterface)
				type = type.Assembly.GetType (type.GetCustomAttribute<RegisterAttribute> ().Connector.Replace ('/', '+'), true);
			return Activator.CreateInstance (type, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DoNotWrapExceptions, null, new object [] { handle, JniHandleOwnership.DoNotTransfer }, null);
		}
	}

	public interface ICharSequence : IJavaObject {
	}

	[Register ("java/lang/String", DoNotGenerateAcw = true)]
	public sealed class String (string text) : Object, ICharSequence {
		public override string ToString () => text;
	}
}

namespace Java.Util {
	[Android.Runtime.Register ("java/util/EnumSet", DoNotGenerateAcw = true)]
	public abstract class EnumSet : Java.Lang.Object {
	}
}
