// Stand-in for android.widget.TextView: only the type is used.
package android.widget;

import android.content.Context;
import android.view.View;

public class TextView extends View {
    public TextView(Context context) {
        super(context);
    }
}
