// Stand-in for the Java adapter library that the binding wraps, written from the binding's own
// members: an interstitial that loads a full-screen video ad through the ad network.
package com.mopub.mobileads;

import adnetwork.AdNetwork;
import android.app.Activity;
import android.content.Context;
import com.mopub.common.LifecycleListener;

public class PangleAdInterstitial extends BaseAd {
    private String mPlacementId = "";
    private PangleAdInterstitialFullVideoLoader mFullVideoLoader;

    public PangleAdInterstitial() {
    }

    @Override
    protected boolean checkAndInitializeSdk(Activity launcherActivity, AdData adData) {
        return PangleAdBanner.initialize(launcherActivity, adData);
    }

    @Override
    protected void load(Context context, AdData adData) {
        String placementId = adData.getExtras().get(PangleAdBanner.KEY_PLACEMENT_ID);
        if (placementId == null || placementId.isEmpty()) {
            mLoadListener.onAdLoadFailed(ADAPTER_CONFIGURATION_ERROR);
            return;
        }
        mPlacementId = placementId;
        mFullVideoLoader = new PangleAdInterstitialFullVideoLoader(
                AdNetwork.load(context, "interstitial", placementId, adData.getAdWidth(), adData.getAdHeight()));
        mLoadListener.onAdLoaded();
    }

    @Override
    protected String getAdNetworkId() {
        return mPlacementId;
    }

    @Override
    protected LifecycleListener getLifecycleListener() {
        return null;
    }

    @Override
    protected void onInvalidate() {
        if (mFullVideoLoader != null) {
            mFullVideoLoader.destroy();
        }
    }

    public static class PangleAdInterstitialFullVideoLoader {
        private AdNetwork.Ad mAd;

        PangleAdInterstitialFullVideoLoader(AdNetwork.Ad ad) {
            mAd = ad;
        }

        public void destroy() {
            if (mAd != null) {
                mAd.destroy();
                mAd = null;
            }
        }
    }
}
