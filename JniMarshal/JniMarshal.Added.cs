/*
 * Declares internal delegate types for native calls. Each takes a JNI environment handle and a
 * class handle as nint, then up to eight more arguments of int, long, float, bool or nint, and
 * returns void, int, bool or nint.
 */
using System;

using Java.Interop;


internal delegate void _JniMarshal_PPI_V (nint jnienv, nint klass, int p0);

internal delegate void _JniMarshal_PPFJI_V (nint jnienv, nint klass, float p0, long p1, int p2);

internal delegate void _JniMarshal_PPILL_V (nint jnienv, nint klass, int p0, nint p1, nint p2);

/// <summary>
/// Matches the delegate above, except that its last argument is bool rather than nint.
/// </summary>
internal delegate void _JniMarshal_PPILZ_V (nint jnienv, nint klass, int p0, nint p1, bool p2);

internal delegate void _JniMarshal_PPIL_V (nint jnienv, nint klass, int p0, nint p1);

internal delegate void _JniMarshal_PPIZ_V (nint jnienv, nint klass, int p0, bool p1);

internal delegate nint _JniMarshal_PPI_L (nint jnienv, nint klass, int p0);

/// <summary>
/// The only delegate here taking a single long; it returns nint.
/// </summary>
internal delegate nint _JniMarshal_PPJ_L (nint jnienv, nint klass, long p0);

internal delegate void _JniMarshal_PPLIIL_V (nint jnienv, nint klass, nint p0, int p1, int p2, nint p3);

internal delegate void _JniMarshal_PPLII_V (nint jnienv, nint klass, nint p0, int p1, int p2);

internal delegate void _JniMarshal_PPLIL_V (nint jnienv, nint klass, nint p0, int p1, nint p2);

internal delegate void _JniMarshal_PPLI_V (nint jnienv, nint klass, nint p0, int p1);

internal delegate void _JniMarshal_PPLLIJ_V (nint jnienv, nint klass, nint p0, nint p1, int p2, long p3);

/// <summary>
/// Has the same parameters as the delegate above; only the return type differs, bool instead of
/// void.
/// </summary>
internal delegate bool _JniMarshal_PPLLIJ_Z (nint jnienv, nint klass, nint p0, nint p1, int p2, long p3);

internal delegate void _JniMarshal_PPLLI_V (nint jnienv, nint klass, nint p0, nint p1, int p2);

internal delegate nint _JniMarshal_PPLLLL_L (nint jnienv, nint klass, nint p0, nint p1, nint p2, nint p3);

internal delegate void _JniMarshal_PPLLLZ_V (nint jnienv, nint klass, nint p0, nint p1, nint p2, bool p3);

internal delegate nint _JniMarshal_PPLLL_L (nint jnienv, nint klass, nint p0, nint p1, nint p2);

internal delegate void _JniMarshal_PPLLZ_V (nint jnienv, nint klass, nint p0, nint p1, bool p2);

internal delegate nint _JniMarshal_PPLL_L (nint jnienv, nint klass, nint p0, nint p1);

internal delegate void _JniMarshal_PPLZI_V (nint jnienv, nint klass, nint p0, bool p1, int p2);

/// <summary>
/// The widest signature here, with eight arguments after the two handles.
/// </summary>
internal delegate void _JniMarshal_PPLZLLLIZI_V (nint jnienv, nint klass, nint p0, bool p1, nint p2, nint p3, nint p4, int p5, bool p6, int p7);

internal delegate void _JniMarshal_PPLZL_V (nint jnienv, nint klass, nint p0, bool p1, nint p2);

internal delegate nint _JniMarshal_PPL_L (nint jnienv, nint klass, nint p0);

internal delegate bool _JniMarshal_PPL_Z (nint jnienv, nint klass, nint p0);

internal delegate nint _JniMarshal_PPZ_L (nint jnienv, nint klass, bool p0);

internal delegate void _JniMarshal_PPZ_V (nint jnienv, nint klass, bool p0);

/// <summary>
/// Takes nothing beyond the two handles, as does the next delegate, which returns bool instead of
/// int.
/// </summary>
internal delegate int _JniMarshal_PP_I (nint jnienv, nint klass);

internal delegate bool _JniMarshal_PP_Z (nint jnienv, nint klass);
