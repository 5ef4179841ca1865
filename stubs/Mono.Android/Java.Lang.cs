// Stand-in for the Android runtime (Mono.Android), namespace Java.Lang: the managed peers of
// java.lang.Object and java.lang.Integer, and Java exceptions seen from managed code.
using System;
using System.Collections.Generic;
using System.Reflection;
using Android.Runtime;
using Java.Interop;

namespace Java.Lang {

	[Register ("java/lang/Object", DoNotGenerateAcw = true)]
	public unsafe class Object : IJavaObject {
		static readonly JniPeerMembers _members = new XAPeerMembers ("java/lang/Object", typeof (Object));
		// One managed peer per Java object, by identity hash code.
		static readonly Dictionary<int, List<Object>> peers = new ();

		// Creates the Java object, of a Java callable wrapper class for a managed subclass.
		public Object ()
		{
			JniObjectReference peerReference = JniPeerMembers.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			SetHandle (peerReference.Handle, JniHandleOwnership.TransferLocalRef);
			JniPeerMembers.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		public Object (IntPtr handle, JniHandleOwnership transfer)
		{
			SetHandle (handle, transfer);
		}

		public IntPtr Handle { get; private set; }

		public virtual JniPeerMembers JniPeerMembers => _members;

		protected virtual IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;

		protected virtual Type ThresholdType => _members.ManagedPeerType;

		protected void SetHandle (IntPtr value, JniHandleOwnership transfer)
		{
			if (value == IntPtr.Zero)
				return;
			Handle = JNIEnv.NewGlobalRef (value, transfer);
			int hash = JNIEnv.IdentityHash (Handle);
			lock (peers) {
				if (!peers.TryGetValue (hash, out var list))
					peers [hash] = list = new List<Object> ();
				list.Add (this);
			}
		}

		public static T? GetObject<T> (IntPtr jnienv, IntPtr handle, JniHandleOwnership transfer) where T : class, IJavaObject
			=> GetObject<T> (handle, transfer);

		public static T? GetObject<T> (IntPtr handle, JniHandleOwnership transfer) where T : class, IJavaObject
			=> (T?) GetObject (handle, transfer, typeof (T));

		// The existing peer of the Java object, else a new one of its most derived registered type.
		internal static object? GetObject (IntPtr handle, JniHandleOwnership transfer, Type type)
		{
			if (handle == IntPtr.Zero)
				return null;
			lock (peers) {
				if (peers.TryGetValue (JNIEnv.IdentityHash (handle), out var list)) {
					foreach (var peer in list) {
						if (type.IsInstanceOfType (peer) && JNIEnv.IsSameObject (peer.Handle, handle)) {
							JNIEnv.Release (handle, transfer);
							return peer;
						}
					}
				}
			}
			return Activator.CreateInstance (TypeManager.GetPeerType (handle, type), BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new object [] { handle, transfer }, null);
		}
	}

	[Register ("java/lang/Integer", DoNotGenerateAcw = true)]
	public sealed unsafe class Integer : Object {
		static readonly JniPeerMembers _members = new XAPeerMembers ("java/lang/Integer", typeof (Integer));

		internal Integer (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		public Integer (int value) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (value);
			SetHandle (_members.InstanceMethods.StartCreateInstance ("(I)V", GetType (), __args).Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("(I)V", this, __args);
		}

		public override JniPeerMembers JniPeerMembers => _members;

		public int IntValue () => _members.InstanceMethods.InvokeVirtualInt32Method ("intValue.()I", this, null);
	}

	// A Java exception seen from managed code, with Java's message.
	public class Throwable : Exception {
		public Throwable (string? message) : base (message) {}
	}
}
