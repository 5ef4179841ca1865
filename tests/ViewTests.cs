using System.Collections.Generic;
using Android.App;
using Android.Widget;
using Com.Mopub.Nativeads;
using Xunit;

public class ViewTests {
	[Fact]
	public void BuilderSetsEveryIdAndExtra ()
	{
		var binder = new PangleAdViewBinder.Builder (1).TitleId (2)!.DecriptionTextId (3)!.CallToActionId (4)!.IconImageId (5)!
			.MediaViewIdId (6)!.LogoViewId (7)!.SourceId (8)!.AddExtra ("star", 9)!
			.AddExtras (new Dictionary<string, Java.Lang.Integer> { ["price"] = new Java.Lang.Integer (10) })!.Build ()!;
		Assert.Equal (new [] { 1, 2, 3, 4, 5, 6, 7, 8 }, new [] { binder.MLayoutId, binder.MTitleId, binder.MDescriptionTextId, binder.MCallToActionId,
			binder.MIconImageId, binder.MMediaViewId, binder.MLogoViewId, binder.MSourceId });
		Assert.Equal (9, ((Java.Lang.Integer) binder.MExtras! ["star"]!).IntValue ());
		Assert.Equal (10, ((Java.Lang.Integer) binder.MExtras! ["price"]!).IntValue ());
		binder.MTitleId = 42;
		Assert.Equal (42, binder.MTitleId);
	}
}
