// Stand-in for the MoPub SDK's LifecycleListener: only the type is used.
package com.mopub.common;

public interface LifecycleListener {
}
