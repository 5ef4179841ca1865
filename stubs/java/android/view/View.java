// Stand-in for android.view.View: a view with the size it was laid out to.
package android.view;

import android.content.Context;

public class View {
    private int mWidth;
    private int mHeight;

    public View(Context context) {
    }

    public void layout(int left, int top, int right, int bottom) {
        mWidth = right - left;
        mHeight = bottom - top;
    }

    public int getWidth() {
        return mWidth;
    }

    public int getHeight() {
        return mHeight;
    }
}
