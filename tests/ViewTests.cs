/*
 * xUnit tests of the view classes of the binding. One test checks that the PangleAdViewBinder
 * builder carries every id and extra into the fields of the binder it builds, and that those
 * fields can be replaced. Another checks that the fields of a PangleAdNativeViewHolder read and
 * replace the views that its Java object holds. A third checks that a Java exception reaches
 * managed code with its message.
 */
using System.Collections.Generic;
using Android.App;
using Android.Runtime;
using Android.Widget;
using Com.Mopub.Mobileads;
using Com.Mopub.Nativeads;
using Java.Interop;
using Xunit;

public class ViewTests {
	[Fact]
	public void BuilderSetsEveryIdAndExtra ()
	{
		// Each setter returns the builder, which is nullable, hence the "!"; the layout id comes
		// from the constructor, and the ids 1 to 8 are all distinct, so two fields that are
		// swapped show up.
		var binder = new PangleAdViewBinder.Builder (1).TitleId (2)!.DecriptionTextId (3)!.CallToActionId (4)!.IconImageId (5)!
			.MediaViewIdId (6)!.LogoViewId (7)!.SourceId (8)!.AddExtra ("star", 9)!
			.AddExtras (new Dictionary<string, Java.Lang.Integer> { ["price"] = new Java.Lang.Integer (10) })!.Build ()!;
		Assert.Equal (new [] { 1, 2, 3, 4, 5, 6, 7, 8 }, new [] { binder.MLayoutId, binder.MTitleId, binder.MDescriptionTextId, binder.MCallToActionId,
			binder.MIconImageId, binder.MMediaViewId, binder.MLogoViewId, binder.MSourceId });
		Assert.Equal (9, ((Java.Lang.Integer) binder.MExtras! ["star"]!).IntValue ());
		Assert.Equal (10, ((Java.Lang.Integer) binder.MExtras! ["price"]!).IntValue ());
		binder.MTitleId = 42;
		// Assigning MExtras replaces the whole map, so only the new key remains.
		binder.MExtras = new Dictionary<string, Java.Lang.Integer> { ["only"] = new Java.Lang.Integer (1) };
		Assert.Equal (42, binder.MTitleId);
		Assert.Equal (new [] { "only" }, binder.MExtras.Keys);
	}

	[Fact]
	public void HolderFieldsReadAndReplaceTheViewsJavaHolds ()
	{
		var activity = new Activity ();
		// The holder is constructed on the Java side and only then wrapped by GetObject, so its
		// fields hold whatever the Java constructor put there.
		var holder = Java.Lang.Object.GetObject<PangleAdNativeViewHolder> (JNIEnv.CreateInstance ("com/mopub/nativeads/PangleAdNativeViewHolder",
			"(Landroid/content/Context;)V", new JniArgumentValue (activity.Handle)), JniHandleOwnership.TransferLocalRef)!;
		var held = new Java.Lang.Object? [] { holder.MTitleView, holder.MDescription, holder.MCallToActionView, holder.MAdvertiserNameView, holder.MIcon, holder.MLogoView };
		// Six distinct objects show that the constructor gave each field its own view.
		Assert.Equal (6, new HashSet<Java.Lang.Object?> (held).Count);
		// Reading a field again gives the same managed peer, not a new wrapper for the same Java
		// object.
		Assert.Same (held [0], holder.MTitleView);
		TextView title = new (activity), description = new (activity), callToAction = new (activity), advertiser = new (activity);
		ImageView icon = new (activity), logo = new (activity);
		(holder.MTitleView, holder.MDescription, holder.MCallToActionView, holder.MAdvertiserNameView, holder.MIcon, holder.MLogoView) = (title, description, callToAction, advertiser, icon, logo);
		Assert.Equal (new Java.Lang.Object [] { title, description, callToAction, advertiser, icon, logo },
			new Java.Lang.Object? [] { holder.MTitleView, holder.MDescription, holder.MCallToActionView, holder.MAdvertiserNameView, holder.MIcon, holder.MLogoView });
	}

	[Fact]
	public void JavaExceptionReachesManagedCodeWithItsMessage ()
	{
		// A null AdData makes the Java side throw, and the exception's message names getAdWidth.
		var e = Assert.Throws<Java.Lang.Throwable> (() => PangleAdBanner.GetAdSize (null));
		Assert.Contains ("getAdWidth", e.Message);
	}
}
