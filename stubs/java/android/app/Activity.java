// Stand-in for android.app.Activity: only the type is used.
package android.app;

import android.content.Context;

public class Activity extends Context {
}
