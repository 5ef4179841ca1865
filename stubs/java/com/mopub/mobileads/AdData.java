// Stand-in for the MoPub SDK's AdData: the extras of an ad request and the size it asks for.
package com.mopub.mobileads;

import java.util.Map;

public class AdData {
    private final Map<String, String> mExtras;
    private final int mAdWidth;
    private final int mAdHeight;

    public AdData(Map<String, String> extras, int adWidth, int adHeight) {
        mExtras = extras;
        mAdWidth = adWidth;
        mAdHeight = adHeight;
    }

    public Map<String, String> getExtras() {
        return mExtras;
    }

    public int getAdWidth() {
        return mAdWidth;
    }

    public int getAdHeight() {
        return mAdHeight;
    }
}
