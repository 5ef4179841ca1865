// Stand-in for the Java adapter library that the binding wraps, written from the binding's own
// members: the ids of a native ad's views, made by a builder whose setters chain.
package com.mopub.nativeads;

import java.util.HashMap;
import java.util.Map;

public class PangleAdViewBinder {
    public int mLayoutId;
    public int mTitleId;
    public int mDescriptionTextId;
    public int mCallToActionId;
    public int mIconImageId;
    public int mMediaViewId;
    public int mLogoViewId;
    public int mSourceId;
    public Map<String, Integer> mExtras;

    private PangleAdViewBinder(Builder builder) {
        mLayoutId = builder.mLayoutId;
        mTitleId = builder.mTitleId;
        mDescriptionTextId = builder.mDescriptionTextId;
        mCallToActionId = builder.mCallToActionId;
        mIconImageId = builder.mIconImageId;
        mMediaViewId = builder.mMediaViewId;
        mLogoViewId = builder.mLogoViewId;
        mSourceId = builder.mSourceId;
        mExtras = new HashMap<>(builder.mExtras);
    }

    public static final class Builder {
        private final int mLayoutId;
        private int mTitleId;
        private int mDescriptionTextId;
        private int mCallToActionId;
        private int mIconImageId;
        private int mMediaViewId;
        private int mLogoViewId;
        private int mSourceId;
        private final Map<String, Integer> mExtras = new HashMap<>();

        public Builder(int layoutId) {
            mLayoutId = layoutId;
        }

        public Builder titleId(int titleId) {
            mTitleId = titleId;
            return this;
        }

        public Builder decriptionTextId(int textId) {
            mDescriptionTextId = textId;
            return this;
        }

        public Builder callToActionId(int callToActionId) {
            mCallToActionId = callToActionId;
            return this;
        }

        public Builder iconImageId(int iconImageId) {
            mIconImageId = iconImageId;
            return this;
        }

        public Builder mediaViewIdId(int mediaViewId) {
            mMediaViewId = mediaViewId;
            return this;
        }

        public Builder logoViewId(int logoViewId) {
            mLogoViewId = logoViewId;
            return this;
        }

        public Builder sourceId(int sourceId) {
            mSourceId = sourceId;
            return this;
        }

        public Builder addExtra(String key, int resourceId) {
            mExtras.put(key, resourceId);
            return this;
        }

        public Builder addExtras(Map<String, Integer> resourceIds) {
            mExtras.putAll(resourceIds);
            return this;
        }

        public PangleAdViewBinder build() {
            return new PangleAdViewBinder(this);
        }
    }
}
