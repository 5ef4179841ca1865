/*
 * Lets managed code use a Java ad class that extends CustomEventNative. Calls run in both
 * directions through JNI. Constructing an instance creates the matching Java object. LoadNativeAd
 * passes its four arguments to the Java loadNativeAd method. When Java calls loadNativeAd on the
 * object, the handler named in the Register attribute routes the call through a static callback,
 * which finds the managed peer and calls the virtual LoadNativeAd, so a managed override runs.
 * Every JNI lookup goes through the one _members table for this Java class.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Com.Mopub.Nativeads
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.mopub.nativeads']/class[@name='PangleAdNative']"
	[global::Android.Runtime.Register ("com/mopub/nativeads/PangleAdNative", DoNotGenerateAcw=true)]
	public class PangleAdNative : global::Com.Mopub.Nativeads.CustomEventNative {
		/// <summary>
		/// The runtime uses this constructor to wrap a Java object that already exists, so no new
		/// Java instance is created. The transfer value says whether this peer takes ownership of
		/// the reference it receives.
		/// </summary>
		protected PangleAdNative (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.mopub.nativeads']/class[@name='PangleAdNative']/constructor[@name='PangleAdNative' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe PangleAdNative () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// If the base constructor has already bound a handle, a Java object exists for this
			// peer, and creating a second one would leave the first unreferenced.
			if (Handle != IntPtr.Zero)
				return;

			// The finally block is empty because none of these steps allocates anything the
			// constructor must release.
			try {
				// The "()V" signature selects the Java no-argument constructor. GetType() is the
				// runtime type, so a managed subclass gets a Java peer of its own type. SetHandle
				// takes over the local reference, and only then may FinishCreateInstance complete
				// construction, so these three calls must stay in this order.
				JniObjectReference peerReference = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				SetHandle (peerReference.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		/// <summary>
		/// Caches the delegate that Java calls for loadNativeAd. It is created on first request and
		/// reused for every call after that.
		/// </summary>
		static Delegate cb_loadNativeAd_Landroid_content_Context_Lcom_mopub_nativeads_CustomEventNative_CustomEventNativeListener_Ljava_util_Map_Ljava_util_Map_;
#pragma warning disable 0169
		/// <summary>
		/// The Register attribute on LoadNativeAd names this method, and the runtime calls it to
		/// obtain the native callback. The null check means JNINativeWrapper.CreateDelegate runs
		/// only when the cache is empty.
		/// </summary>
		static Delegate GetLoadNativeAd_Landroid_content_Context_Lcom_mopub_nativeads_CustomEventNative_CustomEventNativeListener_Ljava_util_Map_Ljava_util_Map_Handler ()
		{
			if (cb_loadNativeAd_Landroid_content_Context_Lcom_mopub_nativeads_CustomEventNative_CustomEventNativeListener_Ljava_util_Map_Ljava_util_Map_ == null)
				cb_loadNativeAd_Landroid_content_Context_Lcom_mopub_nativeads_CustomEventNative_CustomEventNativeListener_Ljava_util_Map_Ljava_util_Map_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLLL_V) n_LoadNativeAd_Landroid_content_Context_Lcom_mopub_nativeads_CustomEventNative_CustomEventNativeListener_Ljava_util_Map_Ljava_util_Map_);
			return cb_loadNativeAd_Landroid_content_Context_Lcom_mopub_nativeads_CustomEventNative_CustomEventNativeListener_Ljava_util_Map_Ljava_util_Map_;
		}

		/// <summary>
		/// Entry point when Java calls loadNativeAd. Each IntPtr is turned back into a managed
		/// object with DoNotTransfer, because the references still belong to the Java caller. The
		/// two Java maps are wrapped as typed dictionaries: object values for the local extras,
		/// string values for the server extras.
		/// </summary>
		static void n_LoadNativeAd_Landroid_content_Context_Lcom_mopub_nativeads_CustomEventNative_CustomEventNativeListener_Ljava_util_Map_Ljava_util_Map_ (IntPtr jnienv, IntPtr native__this, IntPtr native_context, IntPtr native_customEventNativeListener, IntPtr native_localExtras, IntPtr native_serverExtras)
		{
			global::Com.Mopub.Nativeads.PangleAdNative __this = global::Java.Lang.Object.GetObject<global::Com.Mopub.Nativeads.PangleAdNative> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Android.Content.Context? context = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_context, JniHandleOwnership.DoNotTransfer);
			global::Com.Mopub.Nativeads.CustomEventNative.ICustomEventNativeListener? customEventNativeListener = global::Java.Lang.Object.GetObject<global::Com.Mopub.Nativeads.CustomEventNative.ICustomEventNativeListener> (native_customEventNativeListener, JniHandleOwnership.DoNotTransfer);
			global::System.Collections.Generic.IDictionary<string, global::Java.Lang.Object>? localExtras = global::Android.Runtime.JavaDictionary<string, global::Java.Lang.Object>.FromJniHandle (native_localExtras, JniHandleOwnership.DoNotTransfer);
			global::System.Collections.Generic.IDictionary<string, string>? serverExtras = global::Android.Runtime.JavaDictionary<string, string>.FromJniHandle (native_serverExtras, JniHandleOwnership.DoNotTransfer);
			// The null-forgiving operators only silence the compiler, so a null context or
			// listener from Java reaches LoadNativeAd as null. The call is virtual, so a subclass
			// override runs instead of the forwarding body below.
			__this.LoadNativeAd (context!, customEventNativeListener!, localExtras, serverExtras);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mopub.nativeads']/class[@name='PangleAdNative']/method[@name='loadNativeAd' and count(parameter)=4 and parameter[1][@type='android.content.Context'] and parameter[2][@type='com.mopub.nativeads.CustomEventNative.CustomEventNativeListener'] and parameter[3][@type='java.util.Map&lt;java.lang.String, java.lang.Object&gt;'] and parameter[4][@type='java.util.Map&lt;java.lang.String, java.lang.String&gt;']]"
		[Register ("loadNativeAd", "(Landroid/content/Context;Lcom/mopub/nativeads/CustomEventNative$CustomEventNativeListener;Ljava/util/Map;Ljava/util/Map;)V", "GetLoadNativeAd_Landroid_content_Context_Lcom_mopub_nativeads_CustomEventNative_CustomEventNativeListener_Ljava_util_Map_Ljava_util_Map_Handler")]
		protected virtual unsafe void LoadNativeAd (global::Android.Content.Context? context, global::Com.Mopub.Nativeads.CustomEventNative.ICustomEventNativeListener? customEventNativeListener, global::System.Collections.Generic.IDictionary<string, global::Java.Lang.Object>? localExtras, global::System.Collections.Generic.IDictionary<string, string>? serverExtras)
		{
			// Holds the method's JNI name and signature, which _members uses to find the Java
			// method. It must match the Java declaration exactly.
			const string __id = "loadNativeAd.(Landroid/content/Context;Lcom/mopub/nativeads/CustomEventNative$CustomEventNativeListener;Ljava/util/Map;Ljava/util/Map;)V";
			// Both dictionaries become new local JNI references before the try block, and the
			// finally block deletes them. Context and listener are not converted, because their
			// existing handles are passed as they are.
			IntPtr native_localExtras = global::Android.Runtime.JavaDictionary<string, global::Java.Lang.Object>.ToLocalJniHandle (localExtras);
			IntPtr native_serverExtras = global::Android.Runtime.JavaDictionary<string, string>.ToLocalJniHandle (serverExtras);
			try {
				// Four stack-allocated argument slots, filled in the same order as the Java
				// parameters.
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				// A null argument is sent to Java as a null reference (IntPtr.Zero) rather than
				// raising an exception here.
				__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : context.Handle);
				__args [1] = new JniArgumentValue ((customEventNativeListener == null) ? IntPtr.Zero : ((global::Java.Lang.Object) customEventNativeListener).Handle);
				__args [2] = new JniArgumentValue (native_localExtras);
				__args [3] = new JniArgumentValue (native_serverExtras);
				// Calls loadNativeAd on this object's Java peer, passing the four packed
				// arguments.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// KeepAlive stops the managed wrappers from being collected while Java still uses
				// their handles during the call. The map references are deleted only after the
				// call returns, whether or not it threw.
				global::System.GC.KeepAlive (context);
				global::System.GC.KeepAlive (customEventNativeListener);
				global::System.GC.KeepAlive (localExtras);
				global::System.GC.KeepAlive (serverExtras);
				JNIEnv.DeleteLocalRef (native_localExtras);
				JNIEnv.DeleteLocalRef (native_serverExtras);
			}
		}

		/// <summary>
		/// This lookup table is keyed by this Java class name. `new` hides the base class's table,
		/// so methods called on this type are resolved against this class.
		/// </summary>
		static new readonly JniPeerMembers _members = new XAPeerMembers ("com/mopub/nativeads/PangleAdNative", typeof (PangleAdNative));

		/// <summary>
		/// Handle to the Java class object that this wrapper binds to.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// JniPeerMembers, ThresholdClass and ThresholdType all report this class's own values. The
		/// runtime compares them with an instance's real type to tell when it is handling a managed
		/// subclass.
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
