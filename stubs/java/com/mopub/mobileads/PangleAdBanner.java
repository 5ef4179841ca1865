// Stand-in for the Java adapter library that the binding wraps, written from the binding's own
// members: a banner that takes the app and placement ids from the ad data and loads an express
// banner of the requested size through the ad network.
package com.mopub.mobileads;

import adnetwork.AdNetwork;
import android.app.Activity;
import android.content.Context;
import android.view.View;
import com.mopub.common.LifecycleListener;

public class PangleAdBanner extends BaseAd {
    public static final String KEY_APP_ID = "app_id";
    public static final String KEY_PLACEMENT_ID = "ad_placement_id";

    private String mPlacementId = "";
    private PangleAdBannerExpressLoader mExpressLoader;

    public PangleAdBanner() {
    }

    static boolean initialize(Activity launcherActivity, AdData adData) {
        String appId = adData.getExtras().get(KEY_APP_ID);
        if (appId == null || appId.isEmpty()) {
            return false;
        }
        AdNetwork.init(launcherActivity, appId);
        return true;
    }

    @Override
    protected boolean checkAndInitializeSdk(Activity launcherActivity, AdData adData) {
        return initialize(launcherActivity, adData);
    }

    public static int[] getAdSize(AdData adData) {
        return new int[] { adData.getAdWidth(), adData.getAdHeight() };
    }

    @Override
    protected void load(Context context, AdData adData) {
        String placementId = adData.getExtras().get(KEY_PLACEMENT_ID);
        if (placementId == null || placementId.isEmpty()) {
            mLoadListener.onAdLoadFailed(ADAPTER_CONFIGURATION_ERROR);
            return;
        }
        mPlacementId = placementId;
        int[] size = getAdSize(adData);
        mExpressLoader = new PangleAdBannerExpressLoader(AdNetwork.load(context, "banner", placementId, size[0], size[1]));
        mLoadListener.onAdLoaded();
    }

    @Override
    protected View getAdView() {
        return mExpressLoader == null ? null : mExpressLoader.getView();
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
        if (mExpressLoader != null) {
            mExpressLoader.destroy();
        }
    }

    public static class PangleAdBannerExpressLoader {
        private AdNetwork.Ad mAd;

        PangleAdBannerExpressLoader(AdNetwork.Ad ad) {
            mAd = ad;
        }

        View getView() {
            return mAd == null ? null : mAd.getView();
        }

        public void destroy() {
            if (mAd != null) {
                mAd.destroy();
                mAd = null;
            }
        }
    }
}
