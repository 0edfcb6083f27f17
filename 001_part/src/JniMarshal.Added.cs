using System;

using Java.Interop;


internal delegate void _JniMarshal_PPI_V (nint jnienv, nint klass, int p0);
