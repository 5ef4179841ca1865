// Stand-in for the Java adapter library that the binding wraps, written from the binding's own
// members: the views of a native ad's layout.
package com.mopub.nativeads;

import android.content.Context;
import android.widget.ImageView;
import android.widget.TextView;

public class PangleAdNativeViewHolder {
    public TextView mTitleView;
    public TextView mDescription;
    public TextView mCallToActionView;
    public TextView mAdvertiserNameView;
    public ImageView mIcon;
    public ImageView mLogoView;

    public PangleAdNativeViewHolder(Context context) {
        mTitleView = new TextView(context);
        mDescription = new TextView(context);
        mCallToActionView = new TextView(context);
        mAdvertiserNameView = new TextView(context);
        mIcon = new ImageView(context);
        mLogoView = new ImageView(context);
    }
}
