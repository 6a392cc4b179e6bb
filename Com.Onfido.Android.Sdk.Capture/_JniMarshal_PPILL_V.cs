// The JNI callback shape of Onfido.handleActivityResult(int, Intent, OnfidoResultListener): the JNI
// environment and the Java object, then an int and two object handles, with no result (the binding
// generator's delegate for this assembly, not in the first commit).
internal delegate void _JniMarshal_PPILL_V (nint jnienv, nint klass, int p0, nint p1, nint p2);
