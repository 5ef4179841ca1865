// Stand-in for the Android runtime (Mono.Android), namespace Java.Interop: member access through JNI,
// type registrations, and Java callable wrappers generated with the JDK's javac.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using Android.Runtime;

namespace Java.Interop {

	/// <summary>
	/// Holds only the handle, unlike Java.Interop's JniObjectReference, which also records whether
	/// the reference is local, global or weak-global.
	/// </summary>
	public readonly struct JniObjectReference {
		public JniObjectReference (IntPtr handle) { Handle = handle; }
		public IntPtr Handle { get; }
	}

	// A jvalue: every JNI argument takes one 64-bit slot.
	public readonly struct JniArgumentValue {
		readonly long value;
		/// <summary>
		/// Only int and IntPtr constructors exist in this stub, unlike Java.Interop, whose
		/// JniArgumentValue also has constructors for bool, byte, char, short, long, float, double
		/// and JniObjectReference.
		/// </summary>
		public JniArgumentValue (int value) { this.value = value; }
		public JniArgumentValue (IntPtr value) { this.value = (long) value; }
	}

	public sealed class JniType {
		internal JniType (string name) { PeerReference = new JniObjectReference (JNIEnv.FindClass (name)); }
		public JniObjectReference PeerReference { get; }
	}

	public unsafe class JniPeerMembers {
		readonly string jniPeerTypeName;
		JniType? jniPeerType;

		public JniPeerMembers (string jniPeerTypeName, Type managedPeerType)
		{
			this.jniPeerTypeName = jniPeerTypeName;
			ManagedPeerType = managedPeerType;
			InstanceMethods = new JniInstanceMethods (this);
			StaticMethods = new JniStaticMethods (this);
			InstanceFields = new JniInstanceFields (this);
		}

		public JniType JniPeerType => jniPeerType ??= new JniType (jniPeerTypeName);
		public Type ManagedPeerType { get; }
		public JniInstanceMethods InstanceMethods { get; }
		public JniStaticMethods StaticMethods { get; }
		public JniInstanceFields InstanceFields { get; }

		IntPtr Class => JniPeerType.PeerReference.Handle;

		// encodedMember is "name.signature"
		IntPtr Id (int fn, string encodedMember)
		{
			int dot = encodedMember.IndexOf ('.');
			return JNIEnv.Member (fn, Class, encodedMember.Substring (0, dot), encodedMember.Substring (dot + 1));
		}

		public sealed class JniInstanceMethods {
			readonly JniPeerMembers members;
			internal JniInstanceMethods (JniPeerMembers members) { this.members = members; }

			// Allocates the Java object of the class of declaringType, without running a constructor.
			public JniObjectReference StartCreateInstance (string constructorSignature, Type declaringType, JniArgumentValue* parameters)
				=> new JniObjectReference (JNIEnv.Call (27, TypeManager.GetJavaClass (declaringType)));

			// Runs the constructor of the object's own class non-virtually.
			public void FinishCreateInstance (string constructorSignature, IJavaObject self, JniArgumentValue* parameters)
			{
				IntPtr cls = TypeManager.GetJavaClass (self.GetType ());
				JNIEnv.Call (93, self.Handle, cls, JNIEnv.Member (33, cls, "<init>", constructorSignature), (IntPtr) parameters);
			}

			// Virtual when self is exactly the managed peer type, else non-virtual on this Java class,
			// so that base calls from a managed subclass do not come back to it.
			IntPtr Invoke (int virtualFn, string encodedMember, IJavaObject self, JniArgumentValue* parameters)
			{
				IntPtr id = members.Id (33, encodedMember);
				return self.GetType () == members.ManagedPeerType
					? JNIEnv.Call (virtualFn, self.Handle, id, (IntPtr) parameters)
					: JNIEnv.Call (virtualFn + 30, self.Handle, members.Class, id, (IntPtr) parameters);
			}

			public JniObjectReference InvokeVirtualObjectMethod (string encodedMember, IJavaObject self, JniArgumentValue* parameters)
				=> new JniObjectReference (Invoke (36, encodedMember, self, parameters));

			public bool InvokeVirtualBooleanMethod (string encodedMember, IJavaObject self, JniArgumentValue* parameters)
				=> (byte) Invoke (39, encodedMember, self, parameters) != 0;

			public int InvokeVirtualInt32Method (string encodedMember, IJavaObject self, JniArgumentValue* parameters)
				=> (int) Invoke (51, encodedMember, self, parameters);

			public void InvokeVirtualVoidMethod (string encodedMember, IJavaObject self, JniArgumentValue* parameters)
				=> Invoke (63, encodedMember, self, parameters);

			public JniObjectReference InvokeNonvirtualObjectMethod (string encodedMember, IJavaObject self, JniArgumentValue* parameters)
				=> new JniObjectReference (JNIEnv.Call (66, self.Handle, members.Class, members.Id (33, encodedMember), (IntPtr) parameters));
		}

		public sealed class JniStaticMethods {
			readonly JniPeerMembers members;
			internal JniStaticMethods (JniPeerMembers members) { this.members = members; }

			public JniObjectReference InvokeObjectMethod (string encodedMember, JniArgumentValue* parameters)
				=> new JniObjectReference (JNIEnv.Call (116, members.Class, members.Id (113, encodedMember), (IntPtr) parameters));
		}

		public sealed class JniInstanceFields {
			readonly JniPeerMembers members;
			internal JniInstanceFields (JniPeerMembers members) { this.members = members; }

			public int GetInt32Value (string encodedMember, IJavaObject self) => (int) JNIEnv.Call (100, self.Handle, members.Id (94, encodedMember));

			public void SetValue (string encodedMember, IJavaObject self, int value) => JNIEnv.Call (109, self.Handle, members.Id (94, encodedMember), value);

			public JniObjectReference GetObjectValue (string encodedMember, IJavaObject self)
				=> new JniObjectReference (JNIEnv.Call (95, self.Handle, members.Id (94, encodedMember)));

			public void SetValue (string encodedMember, IJavaObject self, JniObjectReference value) => JNIEnv.Call (104, self.Handle, members.Id (94, encodedMember), value.Handle);
		}
	}

	public static class TypeManager {
		static readonly Dictionary<string, Converter<string, Type>> packageLookups = new ();
		static readonly Dictionary<Type, IntPtr> javaClasses = new ();
		static readonly HashSet<Assembly> registered = new ();
		static Dictionary<string, Type>? registeredTypes;

		// The assemblies whose Java.Interop.__TypeRegistrations.RegisterPackages ran when the runtime started or loaded them.
		public static IReadOnlyCollection<Assembly> RegisteredAssemblies {
			get { lock (registered) return registered.ToArray (); }
		}

		public static void RegisterPackages (string [] packages, Converter<string, Type> [] lookups)
		{
			if (packages.Length != lookups.Length)
				throw new ArgumentException ("Each package needs exactly one lookup.", nameof (lookups));
			lock (packageLookups) {
				for (int i = 0; i < packages.Length; i++)
					packageLookups [packages [i]] = lookups [i];
			}
		}

		// mappings holds "java/Type:Managed.Type, Assembly" entries.
		public static string? LookupTypeMapping (string [] mappings, string javaType)
		{
			string prefix = javaType + ":";
			return mappings.FirstOrDefault (m => m.StartsWith (prefix, StringComparison.Ordinal))?.Substring (prefix.Length);
		}

		internal static void RunRegistrations (Assembly assembly)
		{
			registeredTypes = null;
			var register = assembly.GetType ("Java.Interop.__TypeRegistrations")?.GetMethod ("RegisterPackages", BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic);
			if (register == null)
				return;
			register.Invoke (null, null);
			lock (registered)
				registered.Add (assembly);
		}

		// The managed type registered for a JNI type name: first the registered packages, then [Register].
		public static Type? GetJavaToManagedType (string jniName)
		{
			int slash = jniName.LastIndexOf ('/');
			Converter<string, Type>? lookup;
			lock (packageLookups)
				packageLookups.TryGetValue (slash < 0 ? "" : jniName.Substring (0, slash), out lookup);
			Type? type = lookup?.Invoke (jniName);
			if (type != null)
				return type;
			var map = registeredTypes ??= AppDomain.CurrentDomain.GetAssemblies ()
				.Where (a => a == typeof (TypeManager).Assembly || a.GetReferencedAssemblies ().Any (n => n.Name == typeof (TypeManager).Assembly.GetName ().Name))
				.SelectMany (a => a.GetTypes ())
				.Select (t => (type: t, register: t.GetCustomAttribute<RegisterAttribute> (false)))
				.Where (t => t.register != null)
				.GroupBy (t => t.register!.Name)
				.ToDictionary (g => g.Key, g => g.First ().type);
			return map.GetValueOrDefault (jniName);
		}

		// The most derived registered type of the object's Java class that fits target; for an
		// interface or abstract class, its Invoker.
		internal static Type GetPeerType (IntPtr handle, Type target)
		{
			IntPtr cls = JNIEnv.Call (31, handle);
			while (cls != IntPtr.Zero) {
				string name = JNIEnv.GetString (JNIEnv.CallVirtual (36, cls, "java/lang/Class", "getName", "()Ljava/lang/String;"), JniHandleOwnership.TransferLocalRef)!;
				Type? type = GetJavaToManagedType (name.Replace ('.', '/'));
				IntPtr super = JNIEnv.Call (10, cls);
				JNIEnv.DeleteLocalRef (cls);
				cls = super;
				if (type != null && target.IsAssignableFrom (type)) {
					JNIEnv.DeleteLocalRef (cls);
					target = type;
					break;
				}
			}
			return target.IsInterface || target.IsAbstract ? target.Assembly.GetType (target.FullName + "Invoker", true)! : target;
		}

		// The Java class of a managed type: its registered class, or a Java callable wrapper made for it.
		internal static IntPtr GetJavaClass (Type type)
		{
			lock (javaClasses) {
				if (javaClasses.TryGetValue (type, out IntPtr cls))
					return cls;
				var register = type.GetCustomAttribute<RegisterAttribute> (false);
				return javaClasses [type] = register != null ? JNIEnv.FindClass (register.Name) : CreateJavaCallableWrapper (type);
			}
		}

		// A Java class that extends the nearest registered class, implements the registered
		// interfaces, and routes each overridden or implemented [Register]ed method to a native
		// method bound to the handler that the [Register] connector names.
		static IntPtr CreateJavaCallableWrapper (Type type)
		{
			Type registeredBase = type.BaseType!;
			while (registeredBase.GetCustomAttribute<RegisterAttribute> (false) == null)
				registeredBase = registeredBase.BaseType!;
			// ASCII only: javac reads the source file's name in the machine's locale.
			string simpleName = Regex.Replace (type.FullName!, "[^A-Za-z0-9_]", "_");
			var interfaces = type.GetInterfaces ().Where (i => i.GetCustomAttribute<RegisterAttribute> (false) != null).ToList ();
			var source = new StringBuilder ($"package acw;\npublic class {simpleName} extends {JavaName (registeredBase.GetCustomAttribute<RegisterAttribute> (false)!.Name)}");
			if (interfaces.Count > 0)
				source.Append (" implements ").Append (string.Join (", ", interfaces.Select (i => JavaName (i.GetCustomAttribute<RegisterAttribute> (false)!.Name))));
			source.Append (" {\n");
			var natives = new List<(string name, string signature, Delegate handler)> ();
			var seen = new HashSet<string> ();

			foreach (var ctor in registeredBase.GetConstructors (BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)) {
				if (ctor.GetCustomAttribute<RegisterAttribute> () is not { Signature: { } signature })
					continue;
				var (parameters, _) = ParseSignature (signature);
				source.Append ($"public {simpleName}({Declare (parameters)}) {{ super({Pass (parameters)}); }}\n");
			}

			void Add (RegisterAttribute register, Type declaringType)
			{
				if (string.IsNullOrEmpty (register.Connector) || !seen.Add (register.Name + register.Signature))
					return;
				string [] connector = register.Connector.Split (':', 2);
				Type handlerType = connector.Length > 1 ? Type.GetType (connector [1], true)! : declaringType;
				var handler = (Delegate) handlerType.GetMethod (connector [0], BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic)!.Invoke (null, null)!;
				var (parameters, returnType) = ParseSignature (register.Signature!);
				source.Append ($"public {returnType} {register.Name}({Declare (parameters)}) {{ {(returnType == "void" ? "" : "return ")}n_{register.Name}({Pass (parameters)}); }}\n")
					.Append ($"private native {returnType} n_{register.Name}({Declare (parameters)});\n");
				natives.Add (("n_" + register.Name, register.Signature!, handler));
			}

			const BindingFlags declared = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
			for (Type t = type; t != registeredBase; t = t.BaseType!) {
				foreach (var method in t.GetMethods (declared)) {
					MethodInfo definition = method.GetBaseDefinition ();
					for (Type? b = registeredBase; b != null && definition != method; b = b.BaseType) {
						var registeredMethod = b.GetMethods (declared).FirstOrDefault (m => m.GetBaseDefinition () == definition && m.GetCustomAttribute<RegisterAttribute> () != null);
						if (registeredMethod != null) {
							Add (registeredMethod.GetCustomAttribute<RegisterAttribute> ()!, b);
							break;
						}
					}
				}
			}
			foreach (var i in interfaces)
				foreach (var method in i.GetMethods ())
					if (method.GetCustomAttribute<RegisterAttribute> () is { } register)
						Add (register, i);
			source.Append ("}\n");

			// The wrapper is written, compiled and loaded while the program runs, unlike
			// Xamarin.Android, which generates Java callable wrappers at build time and packages
			// them with the app.
			string dir = Directory.CreateTempSubdirectory ("acw").FullName;
			try {
				string file = Path.Combine (dir, simpleName + ".java");
				File.WriteAllText (file, source.ToString ());
				var javac = Process.Start (new ProcessStartInfo (JNIEnv.Javac (), new [] { "-nowarn", "-cp", JNIEnv.ClassPath, "-d", dir, file }) { RedirectStandardError = true })!;
				string errors = javac.StandardError.ReadToEnd ();
				javac.WaitForExit ();
				if (javac.ExitCode != 0)
					throw new InvalidOperationException ($"javac failed for the Java callable wrapper of {type}:\n{errors}");
				IntPtr loader = JNIEnv.CallStatic (116, "java/lang/ClassLoader", "getSystemClassLoader", "()Ljava/lang/ClassLoader;");
				IntPtr cls = JNIEnv.DefineClass ("acw/" + simpleName, loader, File.ReadAllBytes (Path.Combine (dir, "acw", simpleName + ".class")));
				JNIEnv.DeleteLocalRef (loader);
				JNIEnv.RegisterNatives (cls, natives);
				return cls;
			} finally {
				Directory.Delete (dir, true);
			}
		}

		static string JavaName (string jniName) => jniName.Replace ('/', '.').Replace ('$', '.');

		static string Declare (List<string> parameters) => string.Join (", ", parameters.Select ((p, i) => $"{p} p{i}"));

		static string Pass (List<string> parameters) => string.Join (", ", parameters.Select ((p, i) => $"p{i}"));

		static (List<string> parameters, string returnType) ParseSignature (string signature)
		{
			var parameters = new List<string> ();
			int i = 1;
			while (signature [i] != ')')
				parameters.Add (ParseType (signature, ref i));
			i++;
			return (parameters, ParseType (signature, ref i));
		}

		static string ParseType (string signature, ref int i)
		{
			char c = signature [i++];
			if (c == '[')
				return ParseType (signature, ref i) + "[]";
			if (c == 'L') {
				int end = signature.IndexOf (';', i);
				string name = JavaName (signature.Substring (i, end - i));
				i = end + 1;
				return name;
			}
			return c switch { 'Z' => "boolean", 'B' => "byte", 'C' => "char", 'S' => "short", 'I' => "int", 'J' => "long", 'F' => "float", 'D' => "double", _ => "void" };
		}
	}
}
