// Stand-in for the Java adapter library that the binding wraps, written from the binding's own
// members: a native adapter that answers its listener with the ad network's native ad.
package com.mopub.nativeads;

import adnetwork.AdNetwork;
import android.content.Context;
import com.mopub.mobileads.BaseAd;
import com.mopub.mobileads.PangleAdBanner;
import java.util.Map;

public class PangleAdNative extends CustomEventNative {
    public PangleAdNative() {
    }

    @Override
    protected void loadNativeAd(Context context, CustomEventNativeListener customEventNativeListener,
            Map<String, Object> localExtras, Map<String, String> serverExtras) {
        String placementId = serverExtras == null ? null : serverExtras.get(PangleAdBanner.KEY_PLACEMENT_ID);
        if (placementId == null || placementId.isEmpty()) {
            customEventNativeListener.onNativeAdFailed(BaseAd.ADAPTER_CONFIGURATION_ERROR);
            return;
        }
        AdNetwork.Ad ad = AdNetwork.load(context, "native", placementId, 0, 0);
        customEventNativeListener.onNativeAdLoaded(new BaseNativeAd(ad.title, ad.description, ad.callToAction));
    }
}
