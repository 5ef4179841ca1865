// Stand-in for the MoPub SDK (an ad service that hosts the adapters): managed peers of its Java
// stand-in, with only the members that the binding, the tests and the example use.
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace MoPub.Common {
	/// <summary>
	/// LifecycleListener declares no methods here, while the MoPub SDK's interface declares
	/// Activity lifecycle callbacks such as onCreate and onPause.
	/// </summary>
	[Register ("com/mopub/common/LifecycleListener", DoNotGenerateAcw = true)]
	public interface ILifecycleListener : IJavaObject {
	}
}

namespace MoPub.MobileAds {
	[Register ("com/mopub/mobileads/AdData", DoNotGenerateAcw = true)]
	public class AdData : Java.Lang.Object {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/mopub/mobileads/AdData", typeof (AdData));

		protected AdData (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[Register (".ctor", "(Ljava/util/Map;II)V", "")]
		public unsafe AdData (IDictionary<string, string> extras, int adWidth, int adHeight) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			IntPtr native_extras = JavaDictionary<string, string>.ToLocalJniHandle (extras);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (native_extras);
				__args [1] = new JniArgumentValue (adWidth);
				__args [2] = new JniArgumentValue (adHeight);
				SetHandle (_members.InstanceMethods.StartCreateInstance ("(Ljava/util/Map;II)V", GetType (), __args).Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/util/Map;II)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_extras);
			}
		}

		public override JniPeerMembers JniPeerMembers => _members;
	}

	[Register ("com/mopub/mobileads/BaseAd", DoNotGenerateAcw = true)]
	public abstract class BaseAd : Java.Lang.Object {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/mopub/mobileads/BaseAd", typeof (BaseAd));

		protected BaseAd (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		public override JniPeerMembers JniPeerMembers => _members;

		protected abstract string AdNetworkId { get; }

		protected virtual unsafe Android.Views.View? AdView =>
			GetObject<Android.Views.View> (_members.InstanceMethods.InvokeVirtualObjectMethod ("getAdView.()Landroid/view/View;", this, null).Handle, JniHandleOwnership.TransferLocalRef);

		protected abstract MoPub.Common.ILifecycleListener LifecycleListener { get; }

		protected abstract bool CheckAndInitializeSdk (Android.App.Activity? launcherActivity, AdData? adData);

		protected abstract void Load (Android.Content.Context? context, AdData? adData);

		protected abstract void OnInvalidate ();

		// The SDK's entry: keeps the listener, initialises the network for an Activity, then loads.
		[Register ("internalLoad", "(Landroid/content/Context;Lcom/mopub/mobileads/BaseAd$LoadListener;Lcom/mopub/mobileads/AdData;)V", "")]
		public unsafe void InternalLoad (Android.Content.Context context, ILoadListener loadListener, AdData adData)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [3];
			__args [0] = new JniArgumentValue (context.Handle);
			__args [1] = new JniArgumentValue (loadListener.Handle);
			__args [2] = new JniArgumentValue (adData.Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod ("internalLoad.(Landroid/content/Context;Lcom/mopub/mobileads/BaseAd$LoadListener;Lcom/mopub/mobileads/AdData;)V", this, __args);
			GC.KeepAlive (context);
			GC.KeepAlive (loadListener);
			GC.KeepAlive (adData);
		}

		[Register ("com/mopub/mobileads/BaseAd$LoadListener", DoNotGenerateAcw = true)]
		public interface ILoadListener : IJavaObject {
			[Register ("onAdLoaded", "()V", "GetOnAdLoadedHandler:MoPub.MobileAds.BaseAd+ILoadListenerInvoker, MoPub")]
			void OnAdLoaded ();

			[Register ("onAdLoadFailed", "(I)V", "GetOnAdLoadFailed_IHandler:MoPub.MobileAds.BaseAd+ILoadListenerInvoker, MoPub")]
			void OnAdLoadFailed (int errorCode);
		}

		internal sealed class ILoadListenerInvoker : Java.Lang.Object, ILoadListener {
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/mopub/mobileads/BaseAd$LoadListener", typeof (ILoadListenerInvoker));

			public ILoadListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}

			public override JniPeerMembers JniPeerMembers => _members;

			static Delegate? cb_onAdLoaded;
			static Delegate GetOnAdLoadedHandler () => cb_onAdLoaded ??= JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnAdLoaded);
			static void n_OnAdLoaded (IntPtr jnienv, IntPtr native__this)
				=> GetObject<ILoadListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.OnAdLoaded ();

			static Delegate? cb_onAdLoadFailed_I;
			static Delegate GetOnAdLoadFailed_IHandler () => cb_onAdLoadFailed_I ??= JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_OnAdLoadFailed_I);
			static void n_OnAdLoadFailed_I (IntPtr jnienv, IntPtr native__this, int errorCode)
				=> GetObject<ILoadListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.OnAdLoadFailed (errorCode);

			public unsafe void OnAdLoaded () => _members.InstanceMethods.InvokeVirtualVoidMethod ("onAdLoaded.()V", this, null);

			public unsafe void OnAdLoadFailed (int errorCode)
			{
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (errorCode);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("onAdLoadFailed.(I)V", this, __args);
			}
		}
	}
}

namespace Com.Mopub.Nativeads {
	[Register ("com/mopub/nativeads/BaseNativeAd", DoNotGenerateAcw = true)]
	public class BaseNativeAd : Java.Lang.Object {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/mopub/nativeads/BaseNativeAd", typeof (BaseNativeAd));

		protected BaseNativeAd (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		public override JniPeerMembers JniPeerMembers => _members;

		public unsafe string? Title =>
			JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod ("getTitle.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
	}

	[Register ("com/mopub/nativeads/CustomEventNative", DoNotGenerateAcw = true)]
	public abstract class CustomEventNative : Java.Lang.Object {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/mopub/nativeads/CustomEventNative", typeof (CustomEventNative));

		protected CustomEventNative (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		public override JniPeerMembers JniPeerMembers => _members;

		// The SDK's entry that hands a native adapter its request.
		[Register ("internalLoadNativeAd", "(Landroid/content/Context;Lcom/mopub/nativeads/CustomEventNative$CustomEventNativeListener;Ljava/util/Map;Ljava/util/Map;)V", "")]
		public unsafe void InternalLoadNativeAd (Android.Content.Context context, ICustomEventNativeListener listener, IDictionary<string, Java.Lang.Object>? localExtras, IDictionary<string, string>? serverExtras)
		{
			IntPtr native_localExtras = JavaDictionary<string, Java.Lang.Object>.ToLocalJniHandle (localExtras);
			IntPtr native_serverExtras = JavaDictionary<string, string>.ToLocalJniHandle (serverExtras);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue (context.Handle);
				__args [1] = new JniArgumentValue (listener.Handle);
				__args [2] = new JniArgumentValue (native_localExtras);
				__args [3] = new JniArgumentValue (native_serverExtras);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("internalLoadNativeAd.(Landroid/content/Context;Lcom/mopub/nativeads/CustomEventNative$CustomEventNativeListener;Ljava/util/Map;Ljava/util/Map;)V", this, __args);
			} finally {
				GC.KeepAlive (context);
				GC.KeepAlive (listener);
				JNIEnv.DeleteLocalRef (native_localExtras);
				JNIEnv.DeleteLocalRef (native_serverExtras);
			}
		}

		[Register ("com/mopub/nativeads/CustomEventNative$CustomEventNativeListener", DoNotGenerateAcw = true)]
		public interface ICustomEventNativeListener : IJavaObject {
			[Register ("onNativeAdLoaded", "(Lcom/mopub/nativeads/BaseNativeAd;)V", "GetOnNativeAdLoaded_Lcom_mopub_nativeads_BaseNativeAd_Handler:Com.Mopub.Nativeads.CustomEventNative+ICustomEventNativeListenerInvoker, MoPub")]
			void OnNativeAdLoaded (BaseNativeAd? nativeAd);

			[Register ("onNativeAdFailed", "(I)V", "GetOnNativeAdFailed_IHandler:Com.Mopub.Nativeads.CustomEventNative+ICustomEventNativeListenerInvoker, MoPub")]
			void OnNativeAdFailed (int errorCode);
		}

		internal sealed class ICustomEventNativeListenerInvoker : Java.Lang.Object, ICustomEventNativeListener {
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/mopub/nativeads/CustomEventNative$CustomEventNativeListener", typeof (ICustomEventNativeListenerInvoker));

			public ICustomEventNativeListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}

			public override JniPeerMembers JniPeerMembers => _members;

			static Delegate? cb_onNativeAdLoaded;
			static Delegate GetOnNativeAdLoaded_Lcom_mopub_nativeads_BaseNativeAd_Handler ()
				=> cb_onNativeAdLoaded ??= JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnNativeAdLoaded);
			static void n_OnNativeAdLoaded (IntPtr jnienv, IntPtr native__this, IntPtr native_nativeAd)
				=> GetObject<ICustomEventNativeListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!
					.OnNativeAdLoaded (GetObject<BaseNativeAd> (native_nativeAd, JniHandleOwnership.DoNotTransfer));

			static Delegate? cb_onNativeAdFailed_I;
			static Delegate GetOnNativeAdFailed_IHandler () => cb_onNativeAdFailed_I ??= JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_OnNativeAdFailed_I);
			static void n_OnNativeAdFailed_I (IntPtr jnienv, IntPtr native__this, int errorCode)
				=> GetObject<ICustomEventNativeListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.OnNativeAdFailed (errorCode);

			public unsafe void OnNativeAdLoaded (BaseNativeAd? nativeAd)
			{
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (nativeAd == null ? IntPtr.Zero : nativeAd.Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("onNativeAdLoaded.(Lcom/mopub/nativeads/BaseNativeAd;)V", this, __args);
			}

			public unsafe void OnNativeAdFailed (int errorCode)
			{
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (errorCode);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("onNativeAdFailed.(I)V", this, __args);
			}
		}
	}
}
