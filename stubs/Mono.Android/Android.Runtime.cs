// Stand-in for the Android runtime (Mono.Android), namespace Android.Runtime: one JVM per process,
// started through JNI on first use, with only the members that the binding and its callers use.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using System.Reflection.Emit;
using System.Runtime.InteropServices;
using System.Text;
using Java.Interop;

namespace Android.Runtime {

	[AttributeUsage (AttributeTargets.All, AllowMultiple = false)]
	public sealed class RegisterAttribute : Attribute {
		public RegisterAttribute (string name) { Name = name; }
		public RegisterAttribute (string name, string signature, string connector) : this (name)
		{
			Signature = signature;
			Connector = connector;
		}
		public string Name { get; }
		public string? Signature { get; }
		public string? Connector { get; }
		public bool DoNotGenerateAcw { get; set; }
	}

	public enum JniHandleOwnership { DoNotTransfer = 0, TransferLocalRef = 1, TransferGlobalRef = 2 }

	/// <summary>
	/// IJavaObject has only Handle here, while the Mono.Android interface also extends IDisposable.
	/// </summary>
	public interface IJavaObject {
		IntPtr Handle { get; }
	}

	public class XAPeerMembers : JniPeerMembers {
		public XAPeerMembers (string jniPeerTypeName, Type managedPeerType) : base (jniPeerTypeName, managedPeerType) {}
	}

	public static unsafe class JNIEnv {
		static IntPtr vm;
		[ThreadStatic] static IntPtr env;
		static readonly Dictionary<(IntPtr, int, string, string), IntPtr> members = new ();
		static readonly Dictionary<string, IntPtr> classes = new ();

		// The JNIEnv of this thread; the first call of a thread attaches it, the first of all starts the JVM.
		internal static IntPtr Handle {
			// The first use on any thread starts a JVM in this process from the JDK that Javac
			// finds, and other threads attach to it. Mono.Android instead runs inside the app's
			// existing Android runtime and starts no JVM of its own.
			get {
				if (env == IntPtr.Zero) {
					lock (classes) {
						if (vm == IntPtr.Zero)
							Start ();
					}
					if (env == IntPtr.Zero) {
						IntPtr e;
						((delegate* unmanaged<IntPtr, IntPtr*, IntPtr, int>) (*(IntPtr**) vm) [7]) (vm, &e, IntPtr.Zero);
						env = e;
					}
				}
				return env;
			}
		}

		static void Start ()
		{
			string javac = Javac ();
			string libjvm = Path.Combine (Path.GetDirectoryName (Path.GetDirectoryName (javac))!, "lib", "server", "libjvm.so");
			var create = (delegate* unmanaged<IntPtr*, IntPtr*, long*, int>) NativeLibrary.GetExport (NativeLibrary.Load (libjvm), "JNI_CreateJavaVM");
			// JavaVMOption { char* optionString; void* extraInfo; } [2]; -Xrs leaves the process's signals to .NET.
			IntPtr* options = stackalloc IntPtr [4] { Marshal.StringToCoTaskMemUTF8 ("-Djava.class.path=" + ClassPath), IntPtr.Zero, Marshal.StringToCoTaskMemUTF8 ("-Xrs"), IntPtr.Zero };
			// JavaVMInitArgs { jint version = 1.8; jint nOptions; JavaVMOption* options; jboolean ignoreUnrecognized; }
			long* args = stackalloc long [3] { 0x00010008 | (2L << 32), (long) options, 0 };
			IntPtr v, e;
			int rc = create (&v, &e, args);
			if (rc != 0)
				throw new InvalidOperationException ($"JNI_CreateJavaVM failed ({rc}) with {libjvm}");
			vm = v;
			env = e;
			AppDomain.CurrentDomain.AssemblyLoad += (sender, loaded) => TypeManager.RunRegistrations (loaded.LoadedAssembly);
			foreach (var assembly in AppDomain.CurrentDomain.GetAssemblies ())
				TypeManager.RunRegistrations (assembly);
		}

		internal static string ClassPath => string.Join (":", Directory.GetFiles (AppContext.BaseDirectory, "*.jar"));

		// javac from JAVA_HOME, else the real path of javac on PATH; libjvm.so lies in the same JDK.
		internal static string Javac ()
		{
			string? home = Environment.GetEnvironmentVariable ("JAVA_HOME");
			if (!string.IsNullOrEmpty (home))
				return Path.Combine (home, "bin", "javac");
			foreach (string dir in (Environment.GetEnvironmentVariable ("PATH") ?? "").Split (':')) {
				string path = Path.Combine (dir, "javac");
				if (File.Exists (path))
					return File.ResolveLinkTarget (path, true)?.FullName ?? path;
			}
			throw new FileNotFoundException ("javac was not found: set JAVA_HOME or put the JDK on PATH");
		}

		static IntPtr Fn (int index) => (*(IntPtr**) Handle) [index];

		// Calls the JNI function at index in the function table, then throws a pending Java exception.
		internal static IntPtr Call (int fn, IntPtr a) => Check (((delegate* unmanaged<IntPtr, IntPtr, IntPtr>) Fn (fn)) (Handle, a));
		internal static IntPtr Call (int fn, IntPtr a, IntPtr b) => Check (((delegate* unmanaged<IntPtr, IntPtr, IntPtr, IntPtr>) Fn (fn)) (Handle, a, b));
		internal static IntPtr Call (int fn, IntPtr a, IntPtr b, IntPtr c) => Check (((delegate* unmanaged<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) Fn (fn)) (Handle, a, b, c));
		internal static IntPtr Call (int fn, IntPtr a, IntPtr b, IntPtr c, IntPtr d) => Check (((delegate* unmanaged<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) Fn (fn)) (Handle, a, b, c, d));

		/// <summary>
		/// A pending Java exception is cleared and rethrown as a plain Java.Lang.Throwable carrying
		/// only its message, whatever its Java class. Mono.Android raises a managed peer type
		/// matching the thrown object's class.
		/// </summary>
		static IntPtr Check (IntPtr result)
		{
			if (((delegate* unmanaged<IntPtr, byte>) Fn (228)) (Handle) == 0)
				return result;
			IntPtr throwable = ((delegate* unmanaged<IntPtr, IntPtr>) Fn (15)) (Handle);
			((delegate* unmanaged<IntPtr, void>) Fn (17)) (Handle);
			string? message = GetString (CallVirtual (36, throwable, "java/lang/Throwable", "getMessage", "()Ljava/lang/String;"), JniHandleOwnership.TransferLocalRef)
				?? GetString (CallVirtual (36, throwable, "java/lang/Object", "toString", "()Ljava/lang/String;"), JniHandleOwnership.TransferLocalRef);
			DeleteLocalRef (throwable);
			throw new Java.Lang.Throwable (message);
		}

		// Hands a managed exception to Java as a pending java.lang.RuntimeException. The message goes
		// over as UTF-16, so every character is kept (ThrowNew would need modified UTF-8).
		internal static void Throw (Exception e)
		{
			IntPtr message = NewString (e.Message);
			IntPtr throwable = CreateInstance ("java/lang/RuntimeException", "(Ljava/lang/String;)V", new JniArgumentValue (message));
			DeleteLocalRef (message);
			((delegate* unmanaged<IntPtr, IntPtr, int>) Fn (13)) (Handle, throwable);
		}

		static byte [] Utf8 (string text) => Encoding.UTF8.GetBytes (text + "\0");

		internal static IntPtr FindClass (string name)
		{
			lock (classes) {
				if (classes.TryGetValue (name, out IntPtr cls))
					return cls;
				fixed (byte* n = Utf8 (name))
					return classes [name] = NewGlobalRef (Call (6, (IntPtr) n), JniHandleOwnership.TransferLocalRef);
			}
		}

		// A method (fn 33, static 113) or field (94) id, looked up once.
		internal static IntPtr Member (int fn, IntPtr cls, string name, string signature)
		{
			lock (members) {
				if (members.TryGetValue ((cls, fn, name, signature), out IntPtr id))
					return id;
				fixed (byte* n = Utf8 (name), s = Utf8 (signature))
					return members [(cls, fn, name, signature)] = Call (fn, cls, (IntPtr) n, (IntPtr) s);
			}
		}

		internal static IntPtr CallStatic (int fn, string cls, string name, string signature, params JniArgumentValue [] args)
		{
			IntPtr c = FindClass (cls);
			fixed (JniArgumentValue* a = args)
				return Call (fn, c, Member (113, c, name, signature), (IntPtr) a);
		}

		internal static IntPtr CallVirtual (int fn, IntPtr self, string cls, string name, string signature, params JniArgumentValue [] args)
		{
			fixed (JniArgumentValue* a = args)
				return Call (fn, self, Member (33, FindClass (cls), name, signature), (IntPtr) a);
		}

		// A new Java object of the class, made by the constructor with that signature; a local reference.
		public static IntPtr CreateInstance (string cls, string signature, params JniArgumentValue [] args)
		{
			IntPtr c = FindClass (cls);
			fixed (JniArgumentValue* a = args)
				return Call (30, c, Member (33, c, "<init>", signature), (IntPtr) a);
		}

		internal static IntPtr DefineClass (string name, IntPtr loader, byte [] bytes)
		{
			fixed (byte* n = Utf8 (name), b = bytes)
				return NewGlobalRef (Call (5, (IntPtr) n, loader, (IntPtr) b, bytes.Length), JniHandleOwnership.TransferLocalRef);
		}

		// JNINativeMethod { char* name; char* signature; void* fnPtr; } for each native.
		internal static void RegisterNatives (IntPtr cls, List<(string name, string signature, Delegate handler)> natives)
		{
			var table = natives.SelectMany (n => new [] { Marshal.StringToCoTaskMemUTF8 (n.name), Marshal.StringToCoTaskMemUTF8 (n.signature), Marshal.GetFunctionPointerForDelegate (n.handler) }).ToArray ();
			fixed (IntPtr* t = table)
				Call (215, cls, (IntPtr) t, natives.Count);
		}

		internal static IntPtr NewGlobalRef (IntPtr handle, JniHandleOwnership transfer)
		{
			IntPtr global = Call (21, handle);
			Release (handle, transfer);
			return global;
		}

		internal static void Release (IntPtr handle, JniHandleOwnership transfer)
		{
			if (handle != IntPtr.Zero && transfer != JniHandleOwnership.DoNotTransfer)
				Call (transfer == JniHandleOwnership.TransferLocalRef ? 23 : 22, handle);
		}

		internal static bool IsSameObject (IntPtr a, IntPtr b) => (byte) Call (24, a, b) != 0;

		internal static int IdentityHash (IntPtr handle) => (int) CallStatic (131, "java/lang/System", "identityHashCode", "(Ljava/lang/Object;)I", new JniArgumentValue (handle));

		public static void DeleteLocalRef (IntPtr handle) => Release (handle, JniHandleOwnership.TransferLocalRef);

		public static IntPtr ToLocalJniHandle (IJavaObject? value) => value == null || value.Handle == IntPtr.Zero ? IntPtr.Zero : Call (25, value.Handle);

		public static IntPtr NewString (string? text)
		{
			if (text == null)
				return IntPtr.Zero;
			fixed (char* chars = text)
				return Call (163, (IntPtr) chars, text.Length);
		}

		public static string? GetString (IntPtr handle, JniHandleOwnership transfer)
		{
			if (handle == IntPtr.Zero)
				return null;
			var chars = new char [(int) Call (164, handle)];
			fixed (char* c = chars)
				Call (220, handle, 0, chars.Length, (IntPtr) c);
			Release (handle, transfer);
			return new string (chars);
		}

		public static Array? GetArray (IntPtr handle, JniHandleOwnership transfer, Type elementType)
		{
			if (handle == IntPtr.Zero)
				return null;
			// Only int elements are read here, and any other element type throws
			// NotSupportedException. Mono.Android's GetArray converts arrays of other element
			// types as well.
			if (elementType != typeof (int))
				throw new NotSupportedException ("Only int[] arrays are supported.");
			var values = new int [(int) Call (171, handle)];
			fixed (int* v = values)
				Call (203, handle, 0, values.Length, (IntPtr) v);
			Release (handle, transfer);
			return values;
		}
	}

	public static class JNINativeWrapper {
		static ModuleBuilder? module;
		static readonly Dictionary<string, Type> types = new ();

		// Wraps a handler so that a managed exception becomes a pending Java one, in a delegate
		// type that can be marshalled (generic Func and Action types cannot).
		public static Delegate CreateDelegate (Delegate dlg)
		{
			MethodInfo invoke = dlg.GetType ().GetMethod ("Invoke")!;
			var parameters = invoke.GetParameters ().Select (p => Expression.Parameter (p.ParameterType)).ToArray ();
			var e = Expression.Parameter (typeof (Exception));
			var body = Expression.TryCatch (Expression.Invoke (Expression.Constant (dlg), parameters),
				Expression.Catch (e, Expression.Block (Expression.Call (typeof (JNIEnv).GetMethod (nameof (JNIEnv.Throw), BindingFlags.Static | BindingFlags.NonPublic)!, e), Expression.Default (invoke.ReturnType))));
			return Expression.Lambda (MarshalType (invoke), body, parameters).Compile ();
		}

		static Type MarshalType (MethodInfo invoke)
		{
			if (!invoke.DeclaringType!.IsGenericType)
				return invoke.DeclaringType;
			var parameters = invoke.GetParameters ().Select (p => p.ParameterType).ToArray ();
			string key = string.Join (",", parameters.Append (invoke.ReturnType));
			lock (types) {
				if (types.TryGetValue (key, out Type? type))
					return type;
				module ??= AssemblyBuilder.DefineDynamicAssembly (new AssemblyName ("JniMarshal"), AssemblyBuilderAccess.Run).DefineDynamicModule ("JniMarshal");
				var builder = module.DefineType ("JniMarshal" + types.Count, TypeAttributes.Public | TypeAttributes.Sealed, typeof (MulticastDelegate));
				builder.DefineConstructor (MethodAttributes.Public | MethodAttributes.RTSpecialName | MethodAttributes.SpecialName | MethodAttributes.HideBySig, CallingConventions.Standard, new [] { typeof (object), typeof (IntPtr) })
					.SetImplementationFlags (MethodImplAttributes.Runtime);
				builder.DefineMethod ("Invoke", MethodAttributes.Public | MethodAttributes.Virtual | MethodAttributes.HideBySig | MethodAttributes.NewSlot, invoke.ReturnType, parameters)
					.SetImplementationFlags (MethodImplAttributes.Runtime);
				return types [key] = builder.CreateType ();
			}
		}
	}

	// java.util.Map <-> IDictionary, copied each way.
	public class JavaDictionary {
		/// <summary>
		/// Reading a Map builds a separate Dictionary holding copies of its entries, so later
		/// changes on one side are not seen by the other. Mono.Android's JavaDictionary instead
		/// wraps the Java map itself.
		/// </summary>
		public static IDictionary? FromJniHandle (IntPtr handle, JniHandleOwnership transfer) => FromJniHandle (handle, transfer, typeof (object), typeof (object));

		internal static IDictionary? FromJniHandle (IntPtr handle, JniHandleOwnership transfer, Type keyType, Type valueType)
		{
			if (handle == IntPtr.Zero)
				return null;
			var dictionary = (IDictionary) Activator.CreateInstance (typeof (Dictionary<,>).MakeGenericType (keyType, valueType))!;
			IntPtr keys = JNIEnv.CallVirtual (36, handle, "java/util/Map", "keySet", "()Ljava/util/Set;");
			IntPtr array = JNIEnv.CallVirtual (36, keys, "java/util/Set", "toArray", "()[Ljava/lang/Object;");
			for (int i = 0, n = (int) JNIEnv.Call (171, array); i < n; i++) {
				IntPtr key = JNIEnv.Call (173, array, i);
				IntPtr value = JNIEnv.CallVirtual (36, handle, "java/util/Map", "get", "(Ljava/lang/Object;)Ljava/lang/Object;", new JniArgumentValue (key));
				dictionary [ToManaged (key, keyType)!] = ToManaged (value, valueType);
			}
			JNIEnv.DeleteLocalRef (array);
			JNIEnv.DeleteLocalRef (keys);
			JNIEnv.Release (handle, transfer);
			return dictionary;
		}

		static object? ToManaged (IntPtr handle, Type type)
		{
			bool isString = type == typeof (string) || (type == typeof (object) && handle != IntPtr.Zero
				&& (byte) JNIEnv.Call (32, handle, JNIEnv.FindClass ("java/lang/String")) != 0);
			return isString ? JNIEnv.GetString (handle, JniHandleOwnership.TransferLocalRef)
				: Java.Lang.Object.GetObject (handle, JniHandleOwnership.TransferLocalRef, type == typeof (object) ? typeof (Java.Lang.Object) : type);
		}

		public static IntPtr ToLocalJniHandle (IDictionary? dictionary)
		{
			if (dictionary == null)
				return IntPtr.Zero;
			IntPtr map = JNIEnv.CreateInstance ("java/util/HashMap", "()V");
			foreach (DictionaryEntry entry in dictionary) {
				IntPtr key = ToLocal (entry.Key), value = ToLocal (entry.Value);
				JNIEnv.DeleteLocalRef (JNIEnv.CallVirtual (36, map, "java/util/Map", "put", "(Ljava/lang/Object;Ljava/lang/Object;)Ljava/lang/Object;", new JniArgumentValue (key), new JniArgumentValue (value)));
				JNIEnv.DeleteLocalRef (key);
				JNIEnv.DeleteLocalRef (value);
			}
			return map;
		}

		static IntPtr ToLocal (object? value) => value is string text ? JNIEnv.NewString (text) : JNIEnv.ToLocalJniHandle ((IJavaObject?) value);
	}

	public class JavaDictionary<K, V> : JavaDictionary where K : notnull {
		public static new IDictionary<K, V>? FromJniHandle (IntPtr handle, JniHandleOwnership transfer) => (IDictionary<K, V>?) FromJniHandle (handle, transfer, typeof (K), typeof (V));

		public static IntPtr ToLocalJniHandle (IDictionary<K, V>? dictionary) => JavaDictionary.ToLocalJniHandle (dictionary == null ? null : new Dictionary<K, V> (dictionary));
	}
}
