/*
 * Wraps a Java object that records ids for building a native ad view: a layout id; ids for title,
 * description, call to action, icon, logo, media view and source; and a map of extra ids. The
 * integer fields can be read and written directly through JNI. The nested Builder is the other
 * path in: its constructor takes an int layout argument, each setter method calls the Java method
 * of the same name and returns a Builder, and Build returns a binder. Every property and call
 * crosses to Java, so the values live in the Java objects and no managed field caches them.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Com.Mopub.Nativeads
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.mopub.nativeads']/class[@name='PangleAdViewBinder']"
	[global::Android.Runtime.Register ("com/mopub/nativeads/PangleAdViewBinder", DoNotGenerateAcw=true)]
	public class PangleAdViewBinder : global::Java.Lang.Object {
		/// <summary>
		/// Wraps an existing Java binder, such as the one Builder.Build returns.
		/// </summary>
		protected PangleAdViewBinder (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// The binder's own lookup table. Builder keeps a separate one for its nested Java class.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/mopub/nativeads/PangleAdViewBinder", typeof (PangleAdViewBinder));

		// Metadata.xml XPath field reference: path="/api/package[@name='com.mopub.nativeads']/class[@name='PangleAdViewBinder']/field[@name='mCallToActionId']"
		[Register ("mCallToActionId")]
		public int MCallToActionId {
			get {
				// An int field needs no reference handling. The key "mCallToActionId.I" is the
				// field name plus the JNI type code I, and GetInt32Value reads the value directly.
				return _members.InstanceFields.GetInt32Value ("mCallToActionId.I", this);
			}
			set {
				// Writing an int creates no local reference, so the finally block has nothing to
				// release.
				try {
					_members.InstanceFields.SetValue ("mCallToActionId.I", this, value);
				} finally {
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.mopub.nativeads']/class[@name='PangleAdViewBinder']/field[@name='mDescriptionTextId']"
		[Register ("mDescriptionTextId")]
		public int MDescriptionTextId {
			get {
				// Reads the description id as a plain Java int, so a field that was never set
				// reads as 0 rather than null.
				return _members.InstanceFields.GetInt32Value ("mDescriptionTextId.I", this);
			}
			set {
				try {
					// Overwrites the Java field directly, bypassing Builder.
					_members.InstanceFields.SetValue ("mDescriptionTextId.I", this, value);
				} finally {
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.mopub.nativeads']/class[@name='PangleAdViewBinder']/field[@name='mExtras']"
		[Register ("mExtras")]
		public global::System.Collections.IDictionary? MExtras {
			get {
				// The map field is returned as a non-generic IDictionary, so keys and values come
				// back untyped and callers must cast them. TransferLocalRef gives the fetched
				// local reference to the wrapper.
				return global::Android.Runtime.JavaDictionary.FromJniHandle (_members.InstanceFields.GetObjectValue ("mExtras.Ljava/util/Map;", this).Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				// Turns the managed dictionary into a local Java map reference and stores it in
				// the field. The finally block deletes the local reference after the write; the
				// field keeps its own.
				IntPtr native_value = global::Android.Runtime.JavaDictionary.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue ("mExtras.Ljava/util/Map;", this, new JniObjectReference (native_value));
				} finally {
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.mopub.nativeads']/class[@name='PangleAdViewBinder']/field[@name='mIconImageId']"
		[Register ("mIconImageId")]
		public int MIconImageId {
			get {
				// Reads the icon image id as an int.
				return _members.InstanceFields.GetInt32Value ("mIconImageId.I", this);
			}
			set {
				try {
					_members.InstanceFields.SetValue ("mIconImageId.I", this, value);
				} finally {
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.mopub.nativeads']/class[@name='PangleAdViewBinder']/field[@name='mLayoutId']"
		[Register ("mLayoutId")]
		public int MLayoutId {
			get {
				// Reads the layout id field. It is an int like the other id fields.
				return _members.InstanceFields.GetInt32Value ("mLayoutId.I", this);
			}
			set {
				try {
					// Writes the layout id directly. Nothing is checked here, so any int is
					// accepted.
					_members.InstanceFields.SetValue ("mLayoutId.I", this, value);
				} finally {
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.mopub.nativeads']/class[@name='PangleAdViewBinder']/field[@name='mLogoViewId']"
		[Register ("mLogoViewId")]
		public int MLogoViewId {
			get {
				// Reads the logo view id.
				return _members.InstanceFields.GetInt32Value ("mLogoViewId.I", this);
			}
			set {
				try {
					_members.InstanceFields.SetValue ("mLogoViewId.I", this, value);
				} finally {
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.mopub.nativeads']/class[@name='PangleAdViewBinder']/field[@name='mMediaViewId']"
		[Register ("mMediaViewId")]
		public int MMediaViewId {
			// This field holds the id that MediaViewIdId gave the builder.
			get {
				// The key is "mMediaViewId.I", an int field like the others.
				return _members.InstanceFields.GetInt32Value ("mMediaViewId.I", this);
			}
			set {
				try {
					_members.InstanceFields.SetValue ("mMediaViewId.I", this, value);
				} finally {
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.mopub.nativeads']/class[@name='PangleAdViewBinder']/field[@name='mSourceId']"
		[Register ("mSourceId")]
		public int MSourceId {
			get {
				// Reads the source id.
				return _members.InstanceFields.GetInt32Value ("mSourceId.I", this);
			}
			set {
				try {
					_members.InstanceFields.SetValue ("mSourceId.I", this, value);
				} finally {
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.mopub.nativeads']/class[@name='PangleAdViewBinder']/field[@name='mTitleId']"
		[Register ("mTitleId")]
		public int MTitleId {
			get {
				// Reads the title id. The pattern matches the other id getters.
				return _members.InstanceFields.GetInt32Value ("mTitleId.I", this);
			}
			set {
				try {
					_members.InstanceFields.SetValue ("mTitleId.I", this, value);
				} finally {
				}
			}
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.mopub.nativeads']/class[@name='PangleAdViewBinder.Builder']"
		[Register ("com/mopub/nativeads/PangleAdViewBinder$Builder", DoNotGenerateAcw=true)]
		public sealed class Builder : global::Java.Lang.Object {
			/// <summary>
			/// Wraps an existing Java builder. Managed code creates builders with the public
			/// constructor below, and methods that return a Builder wrap their result through this
			/// path.
			/// </summary>
			internal Builder (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			/// <summary>
			/// Keyed by the nested class name with "$Builder", so Builder methods are resolved
			/// against the inner Java class and not against the binder.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/mopub/nativeads/PangleAdViewBinder$Builder", typeof (global::Com.Mopub.Nativeads.PangleAdViewBinder.Builder));

			// Metadata.xml XPath constructor reference: path="/api/package[@name='com.mopub.nativeads']/class[@name='PangleAdViewBinder.Builder']/constructor[@name='PangleAdViewBinder.Builder' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register (".ctor", "(I)V", "")]
			public unsafe Builder (int mLayoutId) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// If a handle is already bound, a Java builder exists for this peer, and
				// constructing another would leave the first unreferenced.
				if (Handle != IntPtr.Zero)
					return;

				try {
					// The single int is packed into one slot. The "(I)V" signature selects the
					// Java constructor that takes an int, and the same arguments go to both create
					// calls.
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (mLayoutId);
					var peerReference = _members.InstanceMethods.StartCreateInstance ("(I)V", GetType (), __args);
					SetHandle (peerReference.Handle, JniHandleOwnership.TransferLocalRef);
					_members.InstanceMethods.FinishCreateInstance ("(I)V", this, __args);
				} finally {
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.mopub.nativeads']/class[@name='PangleAdViewBinder.Builder']/method[@name='addExtra' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='int']]"
			[Register ("addExtra", "(Ljava/lang/String;I)Lcom/mopub/nativeads/PangleAdViewBinder$Builder;", "")]
			public unsafe global::Com.Mopub.Nativeads.PangleAdViewBinder.Builder? AddExtra (string key, int resourceId)
			{
				// The key is copied into a new Java string local reference. The finally block
				// deletes it once the call has returned or thrown.
				IntPtr native_key = JNIEnv.NewString (key);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [2];
					__args [0] = new JniArgumentValue (native_key);
					__args [1] = new JniArgumentValue (resourceId);
					// The call is nonvirtual: Builder is sealed, so the Java method is called
					// directly. GetObject takes over the returned local reference and yields a
					// Builder wrapper, which is null if Java returned null.
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("addExtra.(Ljava/lang/String;I)Lcom/mopub/nativeads/PangleAdViewBinder$Builder;", this, __args);
					return global::Java.Lang.Object.GetObject<global::Com.Mopub.Nativeads.PangleAdViewBinder.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					JNIEnv.DeleteLocalRef (native_key);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.mopub.nativeads']/class[@name='PangleAdViewBinder.Builder']/method[@name='addExtras' and count(parameter)=1 and parameter[1][@type='java.util.Map&lt;java.lang.String, java.lang.Integer&gt;']]"
			[Register ("addExtras", "(Ljava/util/Map;)Lcom/mopub/nativeads/PangleAdViewBinder$Builder;", "")]
			public unsafe global::Com.Mopub.Nativeads.PangleAdViewBinder.Builder? AddExtras (global::System.Collections.Generic.IDictionary<string, global::Java.Lang.Integer>? resourceIds)
			{
				// The map of string to Java Integer is converted into a local Java map reference.
				// KeepAlive in the finally block keeps the managed dictionary alive until Java has
				// finished the call.
				IntPtr native_resourceIds = global::Android.Runtime.JavaDictionary<string, global::Java.Lang.Integer>.ToLocalJniHandle (resourceIds);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_resourceIds);
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("addExtras.(Ljava/util/Map;)Lcom/mopub/nativeads/PangleAdViewBinder$Builder;", this, __args);
					return global::Java.Lang.Object.GetObject<global::Com.Mopub.Nativeads.PangleAdViewBinder.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					global::System.GC.KeepAlive (resourceIds);
					JNIEnv.DeleteLocalRef (native_resourceIds);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.mopub.nativeads']/class[@name='PangleAdViewBinder.Builder']/method[@name='build' and count(parameter)=0]"
			[Register ("build", "()Lcom/mopub/nativeads/PangleAdViewBinder;", "")]
			public unsafe global::Com.Mopub.Nativeads.PangleAdViewBinder? Build ()
			{
				try {
					// Build passes no arguments (a null argument pointer) and wraps the returned
					// Java binder. Its fields can then be read through the properties above.
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("build.()Lcom/mopub/nativeads/PangleAdViewBinder;", this, null);
					return global::Java.Lang.Object.GetObject<global::Com.Mopub.Nativeads.PangleAdViewBinder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.mopub.nativeads']/class[@name='PangleAdViewBinder.Builder']/method[@name='callToActionId' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("callToActionId", "(I)Lcom/mopub/nativeads/PangleAdViewBinder$Builder;", "")]
			public unsafe global::Com.Mopub.Nativeads.PangleAdViewBinder.Builder? CallToActionId (int callToActionId)
			{
				try {
					// Like the other single-id setters below: pack one int, call the Java method
					// of the same name, and wrap the returned builder.
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (callToActionId);
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("callToActionId.(I)Lcom/mopub/nativeads/PangleAdViewBinder$Builder;", this, __args);
					return global::Java.Lang.Object.GetObject<global::Com.Mopub.Nativeads.PangleAdViewBinder.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.mopub.nativeads']/class[@name='PangleAdViewBinder.Builder']/method[@name='decriptionTextId' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("decriptionTextId", "(I)Lcom/mopub/nativeads/PangleAdViewBinder$Builder;", "")]
			public unsafe global::Com.Mopub.Nativeads.PangleAdViewBinder.Builder? DecriptionTextId (int textId)
			{
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (textId);
					// The Java method name is spelled "decriptionTextId" here, and the JNI lookup
					// needs that exact spelling to find the method.
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("decriptionTextId.(I)Lcom/mopub/nativeads/PangleAdViewBinder$Builder;", this, __args);
					return global::Java.Lang.Object.GetObject<global::Com.Mopub.Nativeads.PangleAdViewBinder.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.mopub.nativeads']/class[@name='PangleAdViewBinder.Builder']/method[@name='iconImageId' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("iconImageId", "(I)Lcom/mopub/nativeads/PangleAdViewBinder$Builder;", "")]
			public unsafe global::Com.Mopub.Nativeads.PangleAdViewBinder.Builder? IconImageId (int iconImageId)
			{
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (iconImageId);
					// The icon image id is passed as a plain int, so any value, including 0,
					// reaches Java unchanged.
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("iconImageId.(I)Lcom/mopub/nativeads/PangleAdViewBinder$Builder;", this, __args);
					return global::Java.Lang.Object.GetObject<global::Com.Mopub.Nativeads.PangleAdViewBinder.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.mopub.nativeads']/class[@name='PangleAdViewBinder.Builder']/method[@name='logoViewId' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("logoViewId", "(I)Lcom/mopub/nativeads/PangleAdViewBinder$Builder;", "")]
			public unsafe global::Com.Mopub.Nativeads.PangleAdViewBinder.Builder? LogoViewId (int logoViewId)
			{
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (logoViewId);
					// Sends the logo view id and returns the wrapped builder.
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("logoViewId.(I)Lcom/mopub/nativeads/PangleAdViewBinder$Builder;", this, __args);
					return global::Java.Lang.Object.GetObject<global::Com.Mopub.Nativeads.PangleAdViewBinder.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.mopub.nativeads']/class[@name='PangleAdViewBinder.Builder']/method[@name='mediaViewIdId' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("mediaViewIdId", "(I)Lcom/mopub/nativeads/PangleAdViewBinder$Builder;", "")]
			public unsafe global::Com.Mopub.Nativeads.PangleAdViewBinder.Builder? MediaViewIdId (int mediaViewId)
			{
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (mediaViewId);
					// The Java method name is "mediaViewIdId"; changing this string would make the
					// method lookup fail.
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("mediaViewIdId.(I)Lcom/mopub/nativeads/PangleAdViewBinder$Builder;", this, __args);
					return global::Java.Lang.Object.GetObject<global::Com.Mopub.Nativeads.PangleAdViewBinder.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.mopub.nativeads']/class[@name='PangleAdViewBinder.Builder']/method[@name='sourceId' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("sourceId", "(I)Lcom/mopub/nativeads/PangleAdViewBinder$Builder;", "")]
			public unsafe global::Com.Mopub.Nativeads.PangleAdViewBinder.Builder? SourceId (int sourceId)
			{
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (sourceId);
					// Sends the source id. The returned builder reference is adopted via
					// TransferLocalRef.
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("sourceId.(I)Lcom/mopub/nativeads/PangleAdViewBinder$Builder;", this, __args);
					return global::Java.Lang.Object.GetObject<global::Com.Mopub.Nativeads.PangleAdViewBinder.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.mopub.nativeads']/class[@name='PangleAdViewBinder.Builder']/method[@name='titleId' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("titleId", "(I)Lcom/mopub/nativeads/PangleAdViewBinder$Builder;", "")]
			public unsafe global::Com.Mopub.Nativeads.PangleAdViewBinder.Builder? TitleId (int titleId)
			{
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (titleId);
					// Sends the title id in the same way as the other setters.
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("titleId.(I)Lcom/mopub/nativeads/PangleAdViewBinder$Builder;", this, __args);
					return global::Java.Lang.Object.GetObject<global::Com.Mopub.Nativeads.PangleAdViewBinder.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}

			/// <summary>
			/// Handle to the Builder's Java class, separate from the binder's class_ref.
			/// </summary>
			internal static new IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			/// <summary>
			/// Builder reports its own lookup table and types, so the runtime does not confuse it
			/// with the outer binder.
			/// </summary>
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}
		}
		/// <summary>
		/// Handle to the binder's Java class, read from the outer table and not Builder's.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// These overrides report the binder's own Java class and managed type to the runtime.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}
	}
}
