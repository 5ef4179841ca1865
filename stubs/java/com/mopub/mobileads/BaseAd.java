// Stand-in for the MoPub SDK's BaseAd, the base of banner and interstitial adapters. The SDK's
// entry keeps the load listener, initialises the ad network when it has an Activity, then loads.
package com.mopub.mobileads;

import android.app.Activity;
import android.content.Context;
import android.view.View;
import com.mopub.common.LifecycleListener;

public abstract class BaseAd {
    public static final int ADAPTER_CONFIGURATION_ERROR = 1;

    public interface LoadListener {
        void onAdLoaded();

        void onAdLoadFailed(int errorCode);
    }

    protected LoadListener mLoadListener;

    public final void internalLoad(Context context, LoadListener loadListener, AdData adData) {
        mLoadListener = loadListener;
        if (context instanceof Activity) {
            checkAndInitializeSdk((Activity) context, adData);
        }
        load(context, adData);
    }

    protected abstract boolean checkAndInitializeSdk(Activity launcherActivity, AdData adData);

    protected abstract void load(Context context, AdData adData);

    protected abstract String getAdNetworkId();

    protected abstract LifecycleListener getLifecycleListener();

    protected abstract void onInvalidate();

    protected View getAdView() {
        return null;
    }
}
