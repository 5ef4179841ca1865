// Stand-in for the Pangle ad network SDK: no network; it answers each request with an ad made
// from that request and the app id it was initialised with.
package adnetwork;

import android.content.Context;
import android.view.View;

public final class AdNetwork {
    private static String sAppId;

    private AdNetwork() {
    }

    public static void init(Context context, String appId) {
        sAppId = appId;
    }

    public static Ad load(Context context, String kind, String placementId, int width, int height) {
        View view = new View(context);
        view.layout(0, 0, width, height);
        return new Ad(kind + " ad " + placementId, kind + " " + width + "x" + height + " for app " + sAppId,
                "Open " + placementId, view);
    }

    public static final class Ad {
        public final String title;
        public final String description;
        public final String callToAction;
        private View mView;

        Ad(String title, String description, String callToAction, View view) {
            this.title = title;
            this.description = description;
            this.callToAction = callToAction;
            mView = view;
        }

        public View getView() {
            return mView;
        }

        public void destroy() {
            mView = null;
        }
    }
}
