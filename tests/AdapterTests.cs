/*
 * xUnit tests that drive the Pangle adapter classes through their internal load entry points with
 * listeners written in C#. Each test records the listener callbacks in order and checks protected
 * state by reflection, the way the SDK reaches it. Managed subclasses check that an override is
 * entered once per load and that the base call still completes it. The last tests check that an
 * exception thrown in a managed callback comes back to the caller as a Java.Lang.Throwable, and
 * that every [Register]ed type in the binding resolves back to itself by its JNI name.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using Android.App;
using Android.Content;
using Android.Runtime;
using Com.Mopub.Mobileads;
using Com.Mopub.Nativeads;
using Java.Interop;
using MoPub.MobileAds;
using Xunit;

// A load listener written in C#, as the host's SDK side would give it.
class LoadListener : Java.Lang.Object, BaseAd.ILoadListener {
	/// <summary>
	/// Callbacks in arrival order, as "loaded" or "failed N"; tests compare the whole list, so a
	/// second or unexpected callback fails them.
	/// </summary>
	public readonly List<string> Events = new ();
	/// <summary>
	/// Runs after "loaded" is recorded, so a test can throw from inside the Java-to-managed
	/// callback.
	/// </summary>
	public Action? OnLoaded;
	public void OnAdLoaded () { Events.Add ("loaded"); OnLoaded?.Invoke (); }
	public void OnAdLoadFailed (int errorCode) => Events.Add ("failed " + errorCode);
}

class NativeListener : Java.Lang.Object, CustomEventNative.ICustomEventNativeListener {
	public readonly List<string?> Events = new ();
	/// <summary>
	/// Records the ad's Title, or null when no ad is passed, so a loaded ad shows up as its title
	/// string.
	/// </summary>
	public void OnNativeAdLoaded (BaseNativeAd? nativeAd) => Events.Add (nativeAd?.Title);
	public void OnNativeAdFailed (int errorCode) => Events.Add ("failed " + errorCode);
}

class CountingBanner : PangleAdBanner {
	public int Loads;
	protected override void Load (Context? context, AdData? adData)
	{
		// The counter lets a test prove that the override ran exactly once per load, and the base
		// call lets the load finish so the listener still hears "loaded".
		Loads++;
		base.Load (context, adData);
	}
}

// A managed type with a letter beyond ASCII in its name: its Java callable wrapper builds in any locale.
class ZählenderBanner : CountingBanner {}

class RecordingNative : PangleAdNative {
	public IDictionary<string, Java.Lang.Object>? LocalExtras;
	protected override void LoadNativeAd (Context? context, CustomEventNative.ICustomEventNativeListener? listener, IDictionary<string, Java.Lang.Object>? localExtras, IDictionary<string, string>? serverExtras)
	{
		// Keeps the local extras map exactly as the override received it, for the test to read
		// back.
		LocalExtras = localExtras;
		base.LoadNativeAd (context, listener, localExtras, serverExtras);
	}
}

public class AdapterTests {
	/// <summary>
	/// Every ad gets app id "app-7" and size 320 by 50; the view-size and GetAdSize assertions rely
	/// on these two numbers.
	/// </summary>
	static AdData Data (string placementId) => new AdData (new Dictionary<string, string> { ["app_id"] = "app-7", ["ad_placement_id"] = placementId }, 320, 50);

	// The SDK calls these protected members; the tests call them the same way.
	static object? Protected (object target, string name, params object? [] args)
	{
		// Looks for a non-public instance property first and otherwise invokes a non-public method
		// of that name with args; a public member or an unknown name is not found and fails on the
		// null.
		var property = target.GetType ().GetProperty (name, BindingFlags.Instance | BindingFlags.NonPublic);
		return property != null ? property.GetValue (target) : target.GetType ().GetMethod (name, BindingFlags.Instance | BindingFlags.NonPublic)!.Invoke (target, args);
	}

	[Fact]
	public void BannerLoadsThroughTheSdkAndInvalidates ()
	{
		var banner = new PangleAdBanner ();
		var listener = new LoadListener ();
		banner.InternalLoad (new Activity (), listener, Data ("banner-1"));
		Assert.Equal (new [] { "loaded" }, listener.Events);
		var view = (Android.Views.View) Protected (banner, "AdView")!;
		// The banner view takes its size from the AdData, 320 by 50.
		Assert.Equal ((320, 50), (view.Width, view.Height));
		Assert.Equal ("banner-1", Protected (banner, "AdNetworkId"));
		Assert.Null (Protected (banner, "LifecycleListener"));
		Protected (banner, "OnInvalidate");
		// Invalidating drops the banner view, so the same property now reads null.
		Assert.Null (Protected (banner, "AdView"));
	}

	[Fact]
	public void OverriddenLoadIsCalledFromJavaAndBaseReachesJava ()
	{
		// Each banner gets a fresh listener, so the single "loaded" and the count of 1 belong to
		// that banner alone.
		foreach (var banner in new [] { new CountingBanner (), new ZählenderBanner () }) {
			var listener = new LoadListener ();
			banner.InternalLoad (new Activity (), listener, Data ("banner-2"));
			Assert.Equal (1, banner.Loads);
			Assert.Equal (new [] { "loaded" }, listener.Events);
			Assert.Equal ("banner-2", Protected (banner, "AdNetworkId"));
		}
	}

	[Fact]
	public void InterstitialLoadsAndInvalidates ()
	{
		var interstitial = new PangleAdInterstitial ();
		var listener = new LoadListener ();
		interstitial.InternalLoad (new Activity (), listener, Data ("inter-1"));
		Assert.Equal (new [] { "loaded" }, listener.Events);
		Assert.Equal ("inter-1", Protected (interstitial, "AdNetworkId"));
		Protected (interstitial, "OnInvalidate");
	}

	[Fact]
	public void EmptyPlacementIdFailsTheLoad ()
	{
		var listener = new LoadListener ();
		new PangleAdBanner ().InternalLoad (new Activity (), listener, Data (""));
		// A placement id that is empty does not load; the listener gets error code 1 instead of
		// "loaded".
		Assert.Equal (new [] { "failed 1" }, listener.Events);
	}

	[Fact]
	public void AdSizeComesFromTheAdData ()
	{
		Assert.Equal (new [] { 320, 50 }, PangleAdBanner.GetAdSize (Data ("x")));
	}

	[Fact]
	public void NativeAdLoadsForTheListenerOrFailsWithoutPlacement ()
	{
		var listener = new NativeListener ();
		var native = new PangleAdNative ();
		native.InternalLoadNativeAd (new Activity (), listener, null, new Dictionary<string, string> { ["ad_placement_id"] = "native-1" });
		// The second call has no "ad_placement_id" entry, so it fails with code 1; the events list
		// keeps the order of the two calls.
		native.InternalLoadNativeAd (new Activity (), listener, null, new Dictionary<string, string> ());
		Assert.Equal (new [] { "native ad native-1", "failed 1" }, listener.Events);
	}

	[Fact]
	public void OverriddenLoadNativeAdIsCalledFromJavaAndBaseGetsBothExtras ()
	{
		var listener = new NativeListener ();
		var native = new RecordingNative ();
		// The Integer is created on the Java side, so reading 3 back through IntValue shows the
		// same Java object reached the managed override.
		native.InternalLoadNativeAd (new Activity (), listener, new Dictionary<string, Java.Lang.Object> { ["n"] = new Java.Lang.Integer (3) }, new Dictionary<string, string> { ["ad_placement_id"] = "native-2" });
		Assert.Equal (3, ((Java.Lang.Integer) native.LocalExtras! ["n"]).IntValue ());
		Assert.Equal (new [] { "native ad native-2" }, listener.Events);
	}

	[Fact]
	public void ExceptionInAManagedListenerReachesTheCaller ()
	{
		// The second message holds a character outside the Basic Multilingual Plane, which is a
		// surrogate pair in UTF-16, so it checks that the message survives the trip through Java
		// intact.
		foreach (string message in new [] { "host refused", "host refused \U0001F389 sale" }) {
			var listener = new LoadListener { OnLoaded = () => throw new InvalidOperationException (message) };
			// The InvalidOperationException thrown in the listener reaches the caller as
			// Java.Lang.Throwable, not as its own type, yet still carries the same message.
			var e = Assert.Throws<Java.Lang.Throwable> (() => new PangleAdInterstitial ().InternalLoad (new Activity (), listener, Data ("inter-2")));
			Assert.Equal (message, e.Message);
		}
	}

	[Fact]
	public void RuntimeRegisteredTheBindingAndEveryTypeResolvesByItsJniName ()
	{
		// Creates a Java object first, so the runtime is running before RegisteredAssemblies is
		// read.
		new Activity ();
		Assert.Contains (typeof (PangleAdBanner).Assembly, TypeManager.RegisteredAssemblies);
		foreach (var type in typeof (PangleAdBanner).Assembly.GetTypes ()) {
			if (type.GetCustomAttribute<RegisterAttribute> (false) is not { } register)
				continue;
			// Fails if two types share a JNI name, because the lookup keeps only one type per
			// name.
			Assert.Equal (type, TypeManager.GetJavaToManagedType (register.Name));
			// Each bound type's non-public static class_ref has to be non-zero, that is, its Java
			// class was found.
			Assert.NotEqual (IntPtr.Zero, type.GetProperty ("class_ref", BindingFlags.Static | BindingFlags.NonPublic)!.GetValue (null));
		}
	}
}
