/*
 * Exposes a Java banner ad class and its nested loader to C# as managed peers, with every call
 * crossing the JNI boundary in one of two directions. Managed-to-Java calls go through the static
 * _members table, which resolves the Java class and its methods by exact name-and-signature
 * strings, packs arguments into a stack buffer of JniArgumentValue and converts the result back.
 * Java-to-managed calls exist only for overridable members: each Register attribute names a
 * Get...Handler that lazily builds and caches a delegate to an n_ method, which finds the managed
 * peer of the Java object and runs the managed member. An instance either creates its Java object
 * through the public constructor or wraps an existing one through the protected handle
 * constructor.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Mopub.Mobileads {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.mopub.mobileads']/class[@name='PangleAdBanner']"
	[global::Android.Runtime.Register ("com/mopub/mobileads/PangleAdBanner", DoNotGenerateAcw=true)]
	public class PangleAdBanner : global::MoPub.MobileAds.BaseAd {

		/// <summary>
		/// Binds this type to its Java class by JNI name; every method call below is looked up
		/// through this one table, so a signature string that does not match the Java method fails
		/// only at run time, when it is first looked up.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/mopub/mobileads/PangleAdBanner", typeof (PangleAdBanner));

		/// <summary>
		/// Raw JNI handle of the Java class, read from the shared peer table; declared new to hide
		/// the base type's own class_ref.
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
		/// ThresholdClass and ThresholdType report this binding's Java class and managed type to
		/// the Java.Lang.Object base, which uses them to tell a plain wrapper from a managed
		/// subclass.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used by the runtime to wrap a Java object that already exists; transfer says whether
		/// this peer takes over the given reference.
		/// </summary>
		protected PangleAdBanner (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.mopub.mobileads']/class[@name='PangleAdBanner']/constructor[@name='PangleAdBanner' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe PangleAdBanner () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// The handle is already set when the Java side built the object first and is
			// activating its managed peer, and in that case no second Java object may be created.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// GetType() is passed instead of this class, so for a managed subclass the Java
				// class registered for that subclass is instantiated rather than the plain binding
				// class.
				global::Java.Interop.JniObjectReference peerReference = JniPeerMembers.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				// The new local reference is handed over to the peer, which keeps its own lasting
				// reference to the Java object from here on.
				SetHandle (peerReference.Handle, JniHandleOwnership.TransferLocalRef);
				// For a managed subclass the object was only allocated above and its Java
				// constructor runs here, after SetHandle has attached the peer, so callbacks made
				// from that constructor can find it.
				JniPeerMembers.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		/// <summary>
		/// Cached delegate for Java-to-managed calls of getAdNetworkId; built on first request and
		/// reused afterwards.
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
		/// Entry point Java calls for getAdNetworkId when a managed subclass overrides it:
		/// native__this is resolved to its managed peer without taking ownership of the reference,
		/// then the managed property is read.
		/// </summary>
		static IntPtr n_GetAdNetworkId (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Mopub.Mobileads.PangleAdBanner __this = global::Java.Lang.Object.GetObject<global::Com.Mopub.Mobileads.PangleAdBanner> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.NewString (__this.AdNetworkId);
		}
#pragma warning restore 0169

		protected override unsafe string AdNetworkId {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.mopub.mobileads']/class[@name='PangleAdBanner']/method[@name='getAdNetworkId' and count(parameter)=0]"
			[Register ("getAdNetworkId", "()Ljava/lang/String;", "GetGetAdNetworkIdHandler")]
			get {
				try {
					// Calls the Java getter virtually; for a managed subclass the call is made
					// non-virtually on this class's Java method, so an override that calls base
					// does not loop back into itself.
					global::Java.Interop.JniObjectReference __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getAdNetworkId.()Ljava/lang/String;", this, null);
					// Turns the returned Java string into a managed string and frees the local
					// reference; a Java null gives null.
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}


		static Delegate cb_getAdView;
#pragma warning disable 0169
		static Delegate GetGetAdViewHandler ()
		{
			if (cb_getAdView == null)
				cb_getAdView = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetAdView);
			return cb_getAdView;
		}

		static IntPtr n_GetAdView (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Mopub.Mobileads.PangleAdBanner __this = global::Java.Lang.Object.GetObject<global::Com.Mopub.Mobileads.PangleAdBanner> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Hands JNI a new local reference to the view's Java object, or a zero handle when the
			// property is null.
			return JNIEnv.ToLocalJniHandle (__this.AdView);
		}
#pragma warning restore 0169

		protected override unsafe global::Android.Views.View? AdView {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.mopub.mobileads']/class[@name='PangleAdBanner']/method[@name='getAdView' and count(parameter)=0]"
			[Register ("getAdView", "()Landroid/view/View;", "GetGetAdViewHandler")]
			get {
				try {
					global::Java.Interop.JniObjectReference __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getAdView.()Landroid/view/View;", this, null);
					// Maps the returned Java view to its managed wrapper, reusing an existing peer
					// when there is one; a Java null gives null.
					return global::Java.Lang.Object.GetObject<global::Android.Views.View> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}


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
			global::Com.Mopub.Mobileads.PangleAdBanner __this = global::Java.Lang.Object.GetObject<global::Com.Mopub.Mobileads.PangleAdBanner> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.LifecycleListener);
		}
#pragma warning restore 0169

		protected override unsafe global::MoPub.Common.ILifecycleListener LifecycleListener {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.mopub.mobileads']/class[@name='PangleAdBanner']/method[@name='getLifecycleListener' and count(parameter)=0]"
			[Register ("getLifecycleListener", "()Lcom/mopub/common/LifecycleListener;", "GetGetLifecycleListenerHandler")]
			get {
				try {
					global::Java.Interop.JniObjectReference __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getLifecycleListener.()Lcom/mopub/common/LifecycleListener;", this, null);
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
			global::Com.Mopub.Mobileads.PangleAdBanner __this = global::Java.Lang.Object.GetObject<global::Com.Mopub.Mobileads.PangleAdBanner> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The ! only quiets nullability analysis; a null Java argument still arrives here as a
			// null managed reference.
			global::Android.App.Activity? launcherActivity = global::Java.Lang.Object.GetObject<global::Android.App.Activity> (native_launcherActivity, JniHandleOwnership.DoNotTransfer)!;
			global::MoPub.MobileAds.AdData adData = global::Java.Lang.Object.GetObject<global::MoPub.MobileAds.AdData> (native_adData, JniHandleOwnership.DoNotTransfer)!;
			return __this.CheckAndInitializeSdk (launcherActivity, adData);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mopub.mobileads']/class[@name='PangleAdBanner']/method[@name='checkAndInitializeSdk' and count(parameter)=2 and parameter[1][@type='android.app.Activity'] and parameter[2][@type='com.mopub.mobileads.AdData']]"
		[Register ("checkAndInitializeSdk", "(Landroid/app/Activity;Lcom/mopub/mobileads/AdData;)Z", "GetCheckAndInitializeSdk_Landroid_app_Activity_Lcom_mopub_mobileads_AdData_Handler")]
		protected override unsafe bool CheckAndInitializeSdk (global::Android.App.Activity? launcherActivity, global::MoPub.MobileAds.AdData? adData)
		{
			try {
				// The stack buffer holds one slot per Java parameter, in the order of the
				// signature string, and is freed when the method returns.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// A null managed argument is sent as a zero handle, which Java receives as null.
				__args [0] = new JniArgumentValue ((launcherActivity == null) ? IntPtr.Zero : launcherActivity.Handle);
				__args [1] = new JniArgumentValue ((adData == null) ? IntPtr.Zero : adData.Handle);
				return _members.InstanceMethods.InvokeVirtualBooleanMethod ("checkAndInitializeSdk.(Landroid/app/Activity;Lcom/mopub/mobileads/AdData;)Z", this, __args);
			} finally {
				// Only raw handles reached JNI, so both wrappers are kept reachable until the call
				// returns; without this a collection during the call could finalize them and
				// release Java references still in use.
				global::System.GC.KeepAlive (launcherActivity);
				global::System.GC.KeepAlive (adData);
			}
		}


		// Metadata.xml XPath method reference: path="/api/package[@name='com.mopub.mobileads']/class[@name='PangleAdBanner']/method[@name='getAdSize' and count(parameter)=1 and parameter[1][@type='com.mopub.mobileads.AdData']]"
		[Register ("getAdSize", "(Lcom/mopub/mobileads/AdData;)[I", "")]
		public static unsafe int[]? GetAdSize (global::MoPub.MobileAds.AdData? adData)
		{
			// Registered with an empty connector and static, so there is no handler: Java calls to
			// getAdSize never reach managed code, and this method only forwards to the Java static
			// method.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((adData == null) ? IntPtr.Zero : adData.Handle);
				// Invoked as a static Java method on the class itself, with no receiver object.
				global::Java.Interop.JniObjectReference __rm = _members.StaticMethods.InvokeObjectMethod ("getAdSize.(Lcom/mopub/mobileads/AdData;)[I", __args);
				// Copies the returned Java int array into a new managed int[] and frees the local
				// reference; a Java null gives null.
				return (int[]?) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (int));
			} finally {
				global::System.GC.KeepAlive (adData);
			}
		}

		/// <summary>
		/// Load returns void, so its delegate is an Action whose four pointers are the JNI
		/// environment, the Java receiver and the two arguments.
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
			global::Com.Mopub.Mobileads.PangleAdBanner __this = global::Java.Lang.Object.GetObject<global::Com.Mopub.Mobileads.PangleAdBanner> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Android.Content.Context? context = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_context, JniHandleOwnership.DoNotTransfer)!;
			global::MoPub.MobileAds.AdData adData = global::Java.Lang.Object.GetObject<global::MoPub.MobileAds.AdData> (native_adData, JniHandleOwnership.DoNotTransfer)!;
			__this.Load (context, adData);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mopub.mobileads']/class[@name='PangleAdBanner']/method[@name='load' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='com.mopub.mobileads.AdData']]"
		[Register ("load", "(Landroid/content/Context;Lcom/mopub/mobileads/AdData;)V", "GetLoad_Landroid_content_Context_Lcom_mopub_mobileads_AdData_Handler")]
		protected override unsafe void Load (global::Android.Content.Context? context, global::MoPub.MobileAds.AdData? adData)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : context.Handle);
				__args [1] = new JniArgumentValue ((adData == null) ? IntPtr.Zero : adData.Handle);
				// A Java exception thrown by load surfaces in managed code, with the finally block
				// still keeping both arguments alive until then.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("load.(Landroid/content/Context;Lcom/mopub/mobileads/AdData;)V", this, __args);
			} finally {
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
			global::Com.Mopub.Mobileads.PangleAdBanner __this = global::Java.Lang.Object.GetObject<global::Com.Mopub.Mobileads.PangleAdBanner> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.OnInvalidate ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mopub.mobileads']/class[@name='PangleAdBanner']/method[@name='onInvalidate' and count(parameter)=0]"
		[Register ("onInvalidate", "()V", "GetOnInvalidateHandler")]
		protected override unsafe void OnInvalidate ()
		{
			try {
				// No arguments, so null is passed in place of an argument buffer.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("onInvalidate.()V", this, null);
			} finally {
			}
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.mopub.mobileads']/class[@name='PangleAdBanner.PangleAdBannerExpressLoader']"
		[Register ("com/mopub/mobileads/PangleAdBanner$PangleAdBannerExpressLoader", DoNotGenerateAcw=true)]
		public class PangleAdBannerExpressLoader : global::Java.Lang.Object {

			/// <summary>
			/// The nested loader keeps its own peer table under the Java binary name with '$',
			/// which hides the outer _members inside this class.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/mopub/mobileads/PangleAdBanner$PangleAdBannerExpressLoader", typeof (PangleAdBannerExpressLoader));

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
			/// The only constructor takes an existing handle, so managed code can wrap loader
			/// objects that Java has created but cannot create one itself.
			/// </summary>
			protected PangleAdBannerExpressLoader (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			static Delegate cb_destroy;
#pragma warning disable 0169
			static Delegate GetDestroyHandler ()
			{
				if (cb_destroy == null)
					cb_destroy = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Destroy);
				return cb_destroy;
			}

			/// <summary>
			/// Called from Java when destroy is overridden in a managed subclass; forwards to the
			/// managed Destroy.
			/// </summary>
			static void n_Destroy (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Mopub.Mobileads.PangleAdBanner.PangleAdBannerExpressLoader __this = global::Java.Lang.Object.GetObject<global::Com.Mopub.Mobileads.PangleAdBanner.PangleAdBannerExpressLoader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				__this.Destroy ();
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.mopub.mobileads']/class[@name='PangleAdBanner.PangleAdBannerExpressLoader']/method[@name='destroy' and count(parameter)=0]"
			[Register ("destroy", "()V", "GetDestroyHandler")]
			public virtual unsafe void Destroy ()
			{
				try {
					// Because Destroy is public virtual, a managed override that calls base
					// reaches the Java destroy through this call.
					_members.InstanceMethods.InvokeVirtualVoidMethod ("destroy.()V", this, null);
				} finally {
				}
			}

		}
	}
}
