// Stand-in for the MoPub SDK's CustomEventNative, the base of native adapters, and its listener.
package com.mopub.nativeads;

import android.content.Context;
import java.util.Map;

public abstract class CustomEventNative {
    public interface CustomEventNativeListener {
        void onNativeAdLoaded(BaseNativeAd nativeAd);

        void onNativeAdFailed(int errorCode);
    }

    public final void internalLoadNativeAd(Context context, CustomEventNativeListener listener,
            Map<String, Object> localExtras, Map<String, String> serverExtras) {
        loadNativeAd(context, listener, localExtras, serverExtras);
    }

    protected abstract void loadNativeAd(Context context, CustomEventNativeListener customEventNativeListener,
            Map<String, Object> localExtras, Map<String, String> serverExtras);
}
