/*
 * Declares the native entry points that the time-point streaming emitter and its emission-callback
 * wrapper call into, all imported from the "oblano" library by exported symbol name. Native
 * objects are created by a new_ function that returns a raw pointer, used through the instance
 * calls, which take the object as a HandleRef, and released by the matching delete_ function. The
 * callback wrapper is also tied to a managed delegate through its director_connect call.
 */
namespace Oblano {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// The native calls of the time-point streaming classes; SWIGPendingException comes from
/// oblanoPINVOKE.
/// </summary>
internal class oblano_timepointstreamingPINVOKE : oblanoPINVOKE {

  /// <summary>
  /// An explicit static constructor runs before the first access to any static member of the class,
  /// so RegisterExceptionCallbacks has already been called when the first import below is reached.
  /// </summary>
  static oblano_timepointstreamingPINVOKE() {
    RegisterExceptionCallbacks();
  }

  /// <summary>
  /// Two constructor forms: __SWIG_0 takes no argument and __SWIG_1 takes a string. Each returns a
  /// raw native pointer that the managed side wraps and later passes to
  /// delete_TimePointStreamingEmitter.
  /// </summary>
  [DllImport("oblano")] public static extern IntPtr new_TimePointStreamingEmitter__SWIG_0();
  [DllImport("oblano")] public static extern IntPtr new_TimePointStreamingEmitter__SWIG_1(string jarg1);
  [DllImport("oblano")] public static extern void delete_TimePointStreamingEmitter(HandleRef jarg1);
  /// <summary>
  /// The setter returns a uint, the count actually applied. The streaming tests expect a request
  /// above getMaximumControlPointLimit to come back held at that limit.
  /// </summary>
  [DllImport("oblano")] public static extern uint TimePointStreamingEmitter_setMaximumControlPointCount(HandleRef jarg1, uint jarg2);
  [DllImport("oblano")] public static extern uint TimePointStreamingEmitter_getMaximumControlPointCount(HandleRef jarg1);
  [DllImport("oblano")] public static extern bool TimePointStreamingEmitter_start(HandleRef jarg1);
  [DllImport("oblano")] public static extern bool TimePointStreamingEmitter_stop(HandleRef jarg1);
  [DllImport("oblano")] public static extern void TimePointStreamingEmitter_initialize(HandleRef jarg1);
  [DllImport("oblano")] public static extern bool TimePointStreamingEmitter_isConnected(HandleRef jarg1);
  [DllImport("oblano")] public static extern float TimePointStreamingEmitter_arrayWidth(HandleRef jarg1);
  [DllImport("oblano")] public static extern float TimePointStreamingEmitter_arrayDepth(HandleRef jarg1);
  [DllImport("oblano")] public static extern float TimePointStreamingEmitter_interactionSpaceWidth(HandleRef jarg1);
  [DllImport("oblano")] public static extern float TimePointStreamingEmitter_interactionSpaceHeight(HandleRef jarg1);
  [DllImport("oblano")] public static extern float TimePointStreamingEmitter_interactionSpaceDepth(HandleRef jarg1);
  [DllImport("oblano")] public static extern uint TimePointStreamingEmitter_getMaximumControlPointLimit(HandleRef jarg1);
  [DllImport("oblano")] public static extern uint TimePointStreamingEmitter_setSampleRate(HandleRef jarg1, uint jarg2);
  [DllImport("oblano")] public static extern uint TimePointStreamingEmitter_getSampleRate(HandleRef jarg1);
  [DllImport("oblano")] public static extern uint TimePointStreamingEmitter_getSampleRateLimit(HandleRef jarg1);
  [DllImport("oblano")] public static extern bool TimePointStreamingEmitter_setExtendedOption(HandleRef jarg1, string jarg2, string jarg3);
  /// <summary>
  /// Extended options can be read in two ways. The _internal form takes two strings and a uint and
  /// returns a uint, while getManagedExtendedOption takes only the key and returns a string.
  /// </summary>
  [DllImport("oblano")] public static extern uint TimePointStreamingEmitter_getExtendedOption_internal(HandleRef jarg1, string jarg2, string jarg3, uint jarg4);
  [DllImport("oblano")] public static extern bool TimePointStreamingEmitter_reset(HandleRef jarg1);
  /// <summary>
  /// These return raw pointers to native objects that the managed caller wraps in its own types.
  /// </summary>
  [DllImport("oblano")] public static extern IntPtr TimePointStreamingEmitter_getDeviceInfo(HandleRef jarg1);
  [DllImport("oblano")] public static extern IntPtr TimePointStreamingEmitter_getStateEmitter(HandleRef jarg1);
  /// <summary>
  /// The callback is registered by passing the handle of a native EmissionCallbackWrapper object
  /// rather than a delegate. The managed interval and last-sample-time getters hand back raw
  /// pointers to native values.
  /// </summary>
  [DllImport("oblano")] public static extern bool TimePointStreamingEmitter_setManagedEmissionCallback(HandleRef jarg1, HandleRef jarg2);
  [DllImport("oblano")] public static extern IntPtr TimePointStreamingEmitter_getManagedSamplingInterval(HandleRef jarg1);
  [DllImport("oblano")] public static extern IntPtr TimePointStreamingEmitter_getManagedLastSampleTime(HandleRef jarg1);
  [DllImport("oblano")] public static extern string TimePointStreamingEmitter_getManagedExtendedOption(HandleRef jarg1, string jarg2);

  /// <summary>
  /// The wrapper's lifetime pair: it is built from one native handle and released by
  /// delete_EmissionCallbackWrapper. Its suspended flag is set and read through the two calls after
  /// it.
  /// </summary>
  [DllImport("oblano")] public static extern IntPtr new_EmissionCallbackWrapper(HandleRef jarg1);
  [DllImport("oblano")] public static extern void delete_EmissionCallbackWrapper(HandleRef jarg1);
  [DllImport("oblano")] public static extern void EmissionCallbackWrapper_setSuspended(HandleRef jarg1, bool jarg2);
  [DllImport("oblano")] public static extern bool EmissionCallbackWrapper_isSuspended(HandleRef jarg1);
  /// <summary>
  /// Hands native code a managed delegate of the nested SwigDelegateEmissionCallbackWrapper_0 type.
  /// The marshaller does not keep that delegate alive, so the managed side must hold a reference
  /// for as long as native code may call it.
  /// </summary>
  [DllImport("oblano")] public static extern void EmissionCallbackWrapper_director_connect(HandleRef jarg1, EmissionCallbackWrapper.SwigDelegateEmissionCallbackWrapper_0 delegate0);
}

}
