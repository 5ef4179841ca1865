// Does the host's part: an app's Activity and ad data, and the SDK driving each adapter.
using System;
using System.Collections.Generic;
using System.Reflection;
using Android.App;
using Android.Runtime;
using Android.Widget;
using Com.Mopub.Mobileads;
using Com.Mopub.Nativeads;
using Java.Interop;
using MoPub.MobileAds;

// Drives the banner, interstitial and native adapters as the hosting SDK would and prints each
// outcome. One Activity serves every call and Data makes fresh ad data each time. Public entry
// points are called directly, protected members go through the reflective Sdk helper, and loads
// report back through the listener classes below.
var activity = new Activity ();
// Each call makes a new AdData object with the fixed app id, the given placement id and a 320 by
// 50 size.
AdData Data (string placementId) => new (new Dictionary<string, string> { ["app_id"] = "app-42", ["ad_placement_id"] = placementId }, 320, 50);

// The SDK calls the adapters' protected members; so does this host.
object? Sdk (object adapter, string member, params object? [] args)
{
	// A non-public property of that name wins and ignores args. Otherwise the method of that name
	// is invoked, and a name matching neither throws at the null-forgiven GetMethod result.
	var property = adapter.GetType ().GetProperty (member, BindingFlags.Instance | BindingFlags.NonPublic);
	return property != null ? property.GetValue (adapter) : adapter.GetType ().GetMethod (member, BindingFlags.Instance | BindingFlags.NonPublic)!.Invoke (adapter, args);
}

var banner = new PangleAdBanner ();
var size = PangleAdBanner.GetAdSize (Data ("banner-1"))!;
Console.WriteLine ($"banner ad size: {size [0]}x{size [1]}");
Console.WriteLine ($"banner SDK initialised: {Sdk (banner, "CheckAndInitializeSdk", activity, Data ("banner-1"))}");
banner.InternalLoad (activity, new Listener ("banner"), Data ("banner-1"));
var view = (Android.Views.View) Sdk (banner, "AdView")!;
Console.WriteLine ($"banner view: {view.Width}x{view.Height}, network id: {Sdk (banner, "AdNetworkId")}");
Sdk (banner, "OnInvalidate");
Console.WriteLine ($"banner invalidated, view: {Sdk (banner, "AdView") ?? "none"}");

var interstitial = new PangleAdInterstitial ();
interstitial.InternalLoad (activity, new Listener ("interstitial"), Data ("interstitial-1"));
Sdk (interstitial, "OnInvalidate");
Console.WriteLine ("interstitial invalidated");

// Local extras are null and the server extras hold only the placement id, so the native adapter
// gets no app_id.
new PangleAdNative ().InternalLoadNativeAd (activity, new NativeListener (), null, new Dictionary<string, string> { ["ad_placement_id"] = "native-1" });

// The ids 100 to 108 all differ, so the printout shows which setter filled which field.
var binder = new PangleAdViewBinder.Builder (100).TitleId (101)!.DecriptionTextId (102)!.CallToActionId (103)!.IconImageId (104)!
	.MediaViewIdId (105)!.LogoViewId (106)!.SourceId (107)!.AddExtra ("rating", 108)!.Build ()!;
Console.WriteLine ($"view binder: layout {binder.MLayoutId}, title {binder.MTitleId}, description {binder.MDescriptionTextId}, call to action {binder.MCallToActionId}, "
	+ $"icon {binder.MIconImageId}, media {binder.MMediaViewId}, logo {binder.MLogoViewId}, source {binder.MSourceId}, extras {binder.MExtras!.Count}");

// A view holder as the adapter hands it over, made in Java with its own views.
var holder = Java.Lang.Object.GetObject<PangleAdNativeViewHolder> (JNIEnv.CreateInstance ("com/mopub/nativeads/PangleAdNativeViewHolder",
	"(Landroid/content/Context;)V", new JniArgumentValue (activity.Handle)), JniHandleOwnership.TransferLocalRef)!;
Console.WriteLine ($"view holder from Java: title view {holder.MTitleView?.GetType ().Name}, icon {holder.MIcon?.GetType ().Name}");
var title = new TextView (activity);
holder.MTitleView = title;
// True only if reading MTitleView back gives the very object just assigned.
Console.WriteLine ($"view holder title view replaced: {ReferenceEquals (holder.MTitleView, title)}");

new PangleAdBanner ().InternalLoad (activity, new Listener ("banner with an empty placement id"), Data (""));

/// <summary>
/// Deriving from Java.Lang.Object gives each listener the Java handle that InternalLoad passes on.
/// </summary>
class Listener : Java.Lang.Object, BaseAd.ILoadListener {
	readonly string name;
	public Listener (string name) { this.name = name; }
	public void OnAdLoaded () => Console.WriteLine ($"{name} loaded");
	public void OnAdLoadFailed (int errorCode) => Console.WriteLine ($"{name} failed to load, error {errorCode}");
}

class NativeListener : Java.Lang.Object, CustomEventNative.ICustomEventNativeListener {
	public void OnNativeAdLoaded (BaseNativeAd? nativeAd) => Console.WriteLine ($"native ad loaded: {nativeAd?.Title}");
	public void OnNativeAdFailed (int errorCode) => Console.WriteLine ($"native ad failed, error {errorCode}");
}
