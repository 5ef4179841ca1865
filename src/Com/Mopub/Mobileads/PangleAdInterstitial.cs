/*
 * Exposes a Java interstitial ad class and its nested full-video loader to C# as managed peers. It
 * follows the banner binding's two-way JNI pattern: managed calls leave through the static
 * _members table using exact name-and-signature strings, while each overridable Java method is
 * routed back into C# by a lazily cached delegate to an n_ method that locates the managed peer
 * and runs its member. It mirrors the banner binding's members except that it has no view getter
 * and no static size helper.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Mopub.Mobileads {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.mopub.mobileads']/class[@name='PangleAdInterstitial']"
	[global::Android.Runtime.Register ("com/mopub/mobileads/PangleAdInterstitial", DoNotGenerateAcw=true)]
	public class PangleAdInterstitial : global::MoPub.MobileAds.BaseAd {

		/// <summary>
		/// Peer table for this class's Java name; all method lookups below go through it and are
		/// resolved at run time from the signature strings.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/mopub/mobileads/PangleAdInterstitial", typeof (PangleAdInterstitial));

		/// <summary>
		/// Raw JNI class handle from the peer table, declared new so it hides the base type's
		/// class_ref.
		/// </summary>
		internal new static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Together with ThresholdType, tells the Java.Lang.Object base which Java class and
		/// managed type this binding stands for, so it can detect managed subclasses.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Runtime path for wrapping a Java object created elsewhere; no new Java object is made.
		/// </summary>
		protected PangleAdInterstitial (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.mopub.mobileads']/class[@name='PangleAdInterstitial']/constructor[@name='PangleAdInterstitial' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe PangleAdInterstitial () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero handle means the Java side already created the object and is activating
			// this peer, so creation is skipped.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// Passing the runtime type lets a managed subclass get an instance of its own
				// registered Java class.
				global::Java.Interop.JniObjectReference peerReference = JniPeerMembers.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				// The peer takes over the new local reference and keeps a lasting reference of its
				// own.
				SetHandle (peerReference.Handle, JniHandleOwnership.TransferLocalRef);
				// Runs the Java constructor once the peer is attached, so constructor callbacks
				// into managed overrides can resolve it.
				JniPeerMembers.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		/// <summary>
		/// Lazily built delegate that lets Java reach a managed override of getAdNetworkId.
		/// </summary>
		static Delegate cb_getAdNetworkId;
#pragma warning disable 0169
		static Delegate GetGetAdNetworkIdHandler ()
		{
			if (cb_getAdNetworkId == null)
				cb_getAdNetworkId = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetAdNetworkId);
			return cb_getAdNetworkId;
		}

		/// <summary>
		/// Resolves native__this to its managed peer without taking over the reference, then
		/// returns the managed value as a new Java string.
		/// </summary>
		static IntPtr n_GetAdNetworkId (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Mopub.Mobileads.PangleAdInterstitial __this = global::Java.Lang.Object.GetObject<global::Com.Mopub.Mobileads.PangleAdInterstitial> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.NewString (__this.AdNetworkId);
		}
#pragma warning restore 0169

		protected override unsafe string AdNetworkId {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.mopub.mobileads']/class[@name='PangleAdInterstitial']/method[@name='getAdNetworkId' and count(parameter)=0]"
			[Register ("getAdNetworkId", "()Ljava/lang/String;", "GetGetAdNetworkIdHandler")]
			get {
				try {
					// Virtual call for a plain wrapper; a managed subclass gets a non-virtual call
					// to this class's Java method, which keeps base calls from recursing.
					global::Java.Interop.JniObjectReference __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getAdNetworkId.()Ljava/lang/String;", this, null);
					// A Java null string becomes a null managed string; the local reference is
					// released either way.
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}


		/// <summary>
		/// Lazily built delegate for Java calls to getLifecycleListener on managed subclasses.
		/// </summary>
		static Delegate cb_getLifecycleListener;
#pragma warning disable 0169
		static Delegate GetGetLifecycleListenerHandler ()
		{
			if (cb_getLifecycleListener == null)
				cb_getLifecycleListener = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetLifecycleListener);
			return cb_getLifecycleListener;
		}

		static IntPtr n_GetLifecycleListener (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Mopub.Mobileads.PangleAdInterstitial __this = global::Java.Lang.Object.GetObject<global::Com.Mopub.Mobileads.PangleAdInterstitial> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// A null listener is returned to Java as a zero handle.
			return JNIEnv.ToLocalJniHandle (__this.LifecycleListener);
		}
#pragma warning restore 0169

		protected override unsafe global::MoPub.Common.ILifecycleListener LifecycleListener {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.mopub.mobileads']/class[@name='PangleAdInterstitial']/method[@name='getLifecycleListener' and count(parameter)=0]"
			[Register ("getLifecycleListener", "()Lcom/mopub/common/LifecycleListener;", "GetGetLifecycleListenerHandler")]
			get {
				try {
					global::Java.Interop.JniObjectReference __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getLifecycleListener.()Lcom/mopub/common/LifecycleListener;", this, null);
					// Wraps the result as the managed listener interface, reusing an existing peer
					// if there is one; a Java null gives null.
					return global::Java.Lang.Object.GetObject<global::MoPub.Common.ILifecycleListener> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}


		static Delegate cb_checkAndInitializeSdk_Landroid_app_Activity_Lcom_mopub_mobileads_AdData_;
#pragma warning disable 0169
		static Delegate GetCheckAndInitializeSdk_Landroid_app_Activity_Lcom_mopub_mobileads_AdData_Handler ()
		{
			if (cb_checkAndInitializeSdk_Landroid_app_Activity_Lcom_mopub_mobileads_AdData_ == null)
				cb_checkAndInitializeSdk_Landroid_app_Activity_Lcom_mopub_mobileads_AdData_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, bool>) n_CheckAndInitializeSdk_Landroid_app_Activity_Lcom_mopub_mobileads_AdData_);
			return cb_checkAndInitializeSdk_Landroid_app_Activity_Lcom_mopub_mobileads_AdData_;
		}

		static bool n_CheckAndInitializeSdk_Landroid_app_Activity_Lcom_mopub_mobileads_AdData_ (IntPtr jnienv, IntPtr native__this, IntPtr native_launcherActivity, IntPtr native_adData)
		{
			global::Com.Mopub.Mobileads.PangleAdInterstitial __this = global::Java.Lang.Object.GetObject<global::Com.Mopub.Mobileads.PangleAdInterstitial> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// A Java null argument comes through as null here despite the ! operator, which
			// affects only nullability analysis.
			global::Android.App.Activity? launcherActivity = global::Java.Lang.Object.GetObject<global::Android.App.Activity> (native_launcherActivity, JniHandleOwnership.DoNotTransfer)!;
			global::MoPub.MobileAds.AdData adData = global::Java.Lang.Object.GetObject<global::MoPub.MobileAds.AdData> (native_adData, JniHandleOwnership.DoNotTransfer)!;
			return __this.CheckAndInitializeSdk (launcherActivity, adData);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mopub.mobileads']/class[@name='PangleAdInterstitial']/method[@name='checkAndInitializeSdk' and count(parameter)=2 and parameter[1][@type='android.app.Activity'] and parameter[2][@type='com.mopub.mobileads.AdData']]"
		[Register ("checkAndInitializeSdk", "(Landroid/app/Activity;Lcom/mopub/mobileads/AdData;)Z", "GetCheckAndInitializeSdk_Landroid_app_Activity_Lcom_mopub_mobileads_AdData_Handler")]
		protected override unsafe bool CheckAndInitializeSdk (global::Android.App.Activity? launcherActivity, global::MoPub.MobileAds.AdData? adData)
		{
			try {
				// One stack slot per Java parameter, in signature order.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// Null becomes a zero handle, which Java sees as null.
				__args [0] = new JniArgumentValue ((launcherActivity == null) ? IntPtr.Zero : launcherActivity.Handle);
				__args [1] = new JniArgumentValue ((adData == null) ? IntPtr.Zero : adData.Handle);
				// The Java boolean result is passed back unchanged.
				return _members.InstanceMethods.InvokeVirtualBooleanMethod ("checkAndInitializeSdk.(Landroid/app/Activity;Lcom/mopub/mobileads/AdData;)Z", this, __args);
			} finally {
				// Keeps both wrappers reachable until after the JNI call, since only their raw
				// handles were passed and a collection mid-call could release them.
				global::System.GC.KeepAlive (launcherActivity);
				global::System.GC.KeepAlive (adData);
			}
		}

		/// <summary>
		/// Delegate shape is an Action of four pointers: JNI environment, receiver, context and ad
		/// data.
		/// </summary>
		static Delegate cb_load_Landroid_content_Context_Lcom_mopub_mobileads_AdData_;
#pragma warning disable 0169
		static Delegate GetLoad_Landroid_content_Context_Lcom_mopub_mobileads_AdData_Handler ()
		{
			if (cb_load_Landroid_content_Context_Lcom_mopub_mobileads_AdData_ == null)
				cb_load_Landroid_content_Context_Lcom_mopub_mobileads_AdData_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_Load_Landroid_content_Context_Lcom_mopub_mobileads_AdData_);
			return cb_load_Landroid_content_Context_Lcom_mopub_mobileads_AdData_;
		}

		static void n_Load_Landroid_content_Context_Lcom_mopub_mobileads_AdData_ (IntPtr jnienv, IntPtr native__this, IntPtr native_context, IntPtr native_adData)
		{
			global::Com.Mopub.Mobileads.PangleAdInterstitial __this = global::Java.Lang.Object.GetObject<global::Com.Mopub.Mobileads.PangleAdInterstitial> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Android.Content.Context? context = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_context, JniHandleOwnership.DoNotTransfer)!;
			global::MoPub.MobileAds.AdData adData = global::Java.Lang.Object.GetObject<global::MoPub.MobileAds.AdData> (native_adData, JniHandleOwnership.DoNotTransfer)!;
			// Java calls land here only for a managed override of load; the Java arguments were
			// mapped to their managed peers without taking over their references.
			__this.Load (context, adData);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mopub.mobileads']/class[@name='PangleAdInterstitial']/method[@name='load' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='com.mopub.mobileads.AdData']]"
		[Register ("load", "(Landroid/content/Context;Lcom/mopub/mobileads/AdData;)V", "GetLoad_Landroid_content_Context_Lcom_mopub_mobileads_AdData_Handler")]
		protected override unsafe void Load (global::Android.Content.Context? context, global::MoPub.MobileAds.AdData? adData)
		{
			try {
				// Arguments are packed in the order of the load signature string.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : context.Handle);
				__args [1] = new JniArgumentValue ((adData == null) ? IntPtr.Zero : adData.Handle);
				// Load has no result; a Java exception from it is raised in managed code after the
				// finally block runs.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("load.(Landroid/content/Context;Lcom/mopub/mobileads/AdData;)V", this, __args);
			} finally {
				// Keeps the context and ad data wrappers alive until the Java call has finished
				// with their handles.
				global::System.GC.KeepAlive (context);
				global::System.GC.KeepAlive (adData);
			}
		}


		static Delegate cb_onInvalidate;
#pragma warning disable 0169
		static Delegate GetOnInvalidateHandler ()
		{
			if (cb_onInvalidate == null)
				cb_onInvalidate = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnInvalidate);
			return cb_onInvalidate;
		}

		static void n_OnInvalidate (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Mopub.Mobileads.PangleAdInterstitial __this = global::Java.Lang.Object.GetObject<global::Com.Mopub.Mobileads.PangleAdInterstitial> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.OnInvalidate ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mopub.mobileads']/class[@name='PangleAdInterstitial']/method[@name='onInvalidate' and count(parameter)=0]"
		[Register ("onInvalidate", "()V", "GetOnInvalidateHandler")]
		protected override unsafe void OnInvalidate ()
		{
			try {
				// Takes no arguments, so no argument buffer is passed.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("onInvalidate.()V", this, null);
			} finally {
			}
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.mopub.mobileads']/class[@name='PangleAdInterstitial.PangleAdInterstitialFullVideoLoader']"
		[Register ("com/mopub/mobileads/PangleAdInterstitial$PangleAdInterstitialFullVideoLoader", DoNotGenerateAcw=true)]
		public class PangleAdInterstitialFullVideoLoader : global::Java.Lang.Object {

			/// <summary>
			/// Separate peer table for the nested loader, named with '$' as Java binary names
			/// require; it hides the outer _members within this class.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/mopub/mobileads/PangleAdInterstitial$PangleAdInterstitialFullVideoLoader", typeof (PangleAdInterstitialFullVideoLoader));

			internal static new IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Only a handle constructor exists, so managed code can wrap a loader Java has created
			/// but cannot create one.
			/// </summary>
			protected PangleAdInterstitialFullVideoLoader (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			static Delegate cb_destroy;
#pragma warning disable 0169
			static Delegate GetDestroyHandler ()
			{
				if (cb_destroy == null)
					cb_destroy = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Destroy);
				return cb_destroy;
			}

			/// <summary>
			/// Java entry for a managed override of destroy; resolves the peer and calls its
			/// Destroy.
			/// </summary>
			static void n_Destroy (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Mopub.Mobileads.PangleAdInterstitial.PangleAdInterstitialFullVideoLoader __this = global::Java.Lang.Object.GetObject<global::Com.Mopub.Mobileads.PangleAdInterstitial.PangleAdInterstitialFullVideoLoader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				__this.Destroy ();
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.mopub.mobileads']/class[@name='PangleAdInterstitial.PangleAdInterstitialFullVideoLoader']/method[@name='destroy' and count(parameter)=0]"
			[Register ("destroy", "()V", "GetDestroyHandler")]
			public virtual unsafe void Destroy ()
			{
				try {
					// A managed override that calls base reaches the Java destroy through this
					// call.
					_members.InstanceMethods.InvokeVirtualVoidMethod ("destroy.()V", this, null);
				} finally {
				}
			}
		}
	}
}
