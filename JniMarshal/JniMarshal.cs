/*
 * Declares delegate types for native JNI callbacks, each taking the environment and class handles
 * plus up to three pointer-sized arguments.
 */
using System;

using Java.Interop;


/// <summary>
/// Letters before the underscore give one per parameter, the letter after gives the return: L is
/// nint, V is void.
/// </summary>
internal delegate nint _JniMarshal_PP_L (nint jnienv, nint klass);

internal delegate void _JniMarshal_PP_V (nint jnienv, nint klass);

internal delegate void _JniMarshal_PPLLL_V (nint jnienv, nint klass, nint p0, nint p1, nint p2);

internal delegate void _JniMarshal_PPLL_V (nint jnienv, nint klass, nint p0, nint p1);

internal delegate void _JniMarshal_PPL_V (nint jnienv, nint klass, nint p0);
