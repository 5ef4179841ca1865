// Stand-in for the MoPub SDK's native ad: the texts that an ad network answered with.
package com.mopub.nativeads;

public class BaseNativeAd {
    private final String mTitle;
    private final String mText;
    private final String mCallToAction;

    public BaseNativeAd(String title, String text, String callToAction) {
        mTitle = title;
        mText = text;
        mCallToAction = callToAction;
    }

    public String getTitle() {
        return mTitle;
    }

    public String getText() {
        return mText;
    }

    public String getCallToAction() {
        return mCallToAction;
    }
}
