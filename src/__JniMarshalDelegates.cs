using System;

// Emitted by the binding generator: a non-generic delegate type, so that a handler can be marshalled.
delegate void _JniMarshal_PPLLLL_V (IntPtr jnienv, IntPtr klass, IntPtr p0, IntPtr p1, IntPtr p2, IntPtr p3);
