/*
 * Declares the native entry points of the amplitude-modulation control point, its collection and
 * its emitter, bound by name to the same oblano library as the core calls. Deriving from
 * oblanoPINVOKE puts errors from these calls into the same per-thread slot, and the static
 * constructor registers the exception callback before the first extern here runs.
 */
namespace Oblano {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// The native calls of the amplitude-modulation classes; SWIGPendingException comes from
/// oblanoPINVOKE.
/// </summary>
internal class oblano_amplitudemodulationPINVOKE : oblanoPINVOKE {

  /// <summary>
  /// Runs before the first extern of this class is used. Calling the inherited
  /// RegisterExceptionCallbacks first triggers oblanoPINVOKE's static constructor, which registers
  /// the delegate, and then the call itself registers the same delegate again.
  /// </summary>
  static oblano_amplitudemodulationPINVOKE() {
    RegisterExceptionCallbacks();
  }

  /// <summary>
  /// There are seven constructor overloads, told apart by their numbered suffixes: four, five or
  /// six loose floats, a handle with one to three floats, or a handle alone.
  /// </summary>
  [DllImport("oblano")] public static extern IntPtr new_AmplitudeModulationControlPoint__SWIG_0(float jarg1, float jarg2, float jarg3, float jarg4, float jarg5);
  [DllImport("oblano")] public static extern IntPtr new_AmplitudeModulationControlPoint__SWIG_1(float jarg1, float jarg2, float jarg3, float jarg4);
  [DllImport("oblano")] public static extern IntPtr new_AmplitudeModulationControlPoint__SWIG_2(HandleRef jarg1, float jarg2, float jarg3);
  [DllImport("oblano")] public static extern IntPtr new_AmplitudeModulationControlPoint__SWIG_3(HandleRef jarg1, float jarg2);
  [DllImport("oblano")] public static extern IntPtr new_AmplitudeModulationControlPoint__SWIG_4(float jarg1, float jarg2, float jarg3, float jarg4, float jarg5, float jarg6);
  [DllImport("oblano")] public static extern IntPtr new_AmplitudeModulationControlPoint__SWIG_5(HandleRef jarg1, float jarg2, float jarg3, float jarg4);
  [DllImport("oblano")] public static extern IntPtr new_AmplitudeModulationControlPoint__SWIG_6(HandleRef jarg1);
  [DllImport("oblano")] public static extern void delete_AmplitudeModulationControlPoint(HandleRef jarg1);
  /// <summary>
  /// The position comes back as a pointer, while intensity, frequency and phase angle come back as
  /// plain floats.
  /// </summary>
  [DllImport("oblano")] public static extern IntPtr AmplitudeModulationControlPoint_getPosition(HandleRef jarg1);
  [DllImport("oblano")] public static extern void AmplitudeModulationControlPoint_setPosition(HandleRef jarg1, HandleRef jarg2);
  [DllImport("oblano")] public static extern float AmplitudeModulationControlPoint_getIntensity(HandleRef jarg1);
  [DllImport("oblano")] public static extern void AmplitudeModulationControlPoint_setIntensity(HandleRef jarg1, float jarg2);
  [DllImport("oblano")] public static extern float AmplitudeModulationControlPoint_getFrequency(HandleRef jarg1);
  [DllImport("oblano")] public static extern void AmplitudeModulationControlPoint_setFrequency(HandleRef jarg1, float jarg2);
  [DllImport("oblano")] public static extern void AmplitudeModulationControlPoint_setPhaseAngle(HandleRef jarg1, float jarg2);
  [DllImport("oblano")] public static extern void AmplitudeModulationControlPoint_autoPhaseAngle(HandleRef jarg1);
  [DllImport("oblano")] public static extern float AmplitudeModulationControlPoint_getPhaseAngle(HandleRef jarg1);

  /// <summary>
  /// The collection's indexes are uint, unlike StringList's int indexes, and get and data return
  /// raw pointers whose ownership is left to the caller's wrapper.
  /// </summary>
  [DllImport("oblano")] public static extern IntPtr new_ControlPointCollection();
  [DllImport("oblano")] public static extern void delete_ControlPointCollection(HandleRef jarg1);
  [DllImport("oblano")] public static extern uint ControlPointCollection_length(HandleRef jarg1);
  [DllImport("oblano")] public static extern IntPtr ControlPointCollection_get(HandleRef jarg1, uint jarg2);
  [DllImport("oblano")] public static extern void ControlPointCollection_add(HandleRef jarg1, HandleRef jarg2);
  [DllImport("oblano")] public static extern void ControlPointCollection_set(HandleRef jarg1, uint jarg2, HandleRef jarg3);
  [DllImport("oblano")] public static extern void ControlPointCollection_remove(HandleRef jarg1, uint jarg2);
  [DllImport("oblano")] public static extern void ControlPointCollection_clear(HandleRef jarg1);
  [DllImport("oblano")] public static extern IntPtr ControlPointCollection_data(HandleRef jarg1);

  /// <summary>
  /// One constructor takes no arguments and the other takes a string; both return a raw pointer
  /// that delete_AmplitudeModulationEmitter frees when its owning wrapper is disposed.
  /// </summary>
  [DllImport("oblano")] public static extern IntPtr new_AmplitudeModulationEmitter__SWIG_0();
  [DllImport("oblano")] public static extern IntPtr new_AmplitudeModulationEmitter__SWIG_1(string jarg1);
  [DllImport("oblano")] public static extern void delete_AmplitudeModulationEmitter(HandleRef jarg1);
  [DllImport("oblano")] public static extern void AmplitudeModulationEmitter_initialize(HandleRef jarg1);
  [DllImport("oblano")] public static extern bool AmplitudeModulationEmitter_isConnected(HandleRef jarg1);
  /// <summary>
  /// stop reports a bool; the example calls stop through its wrapper and makes no use of a result.
  /// </summary>
  [DllImport("oblano")] public static extern bool AmplitudeModulationEmitter_stop(HandleRef jarg1);
  [DllImport("oblano")] public static extern float AmplitudeModulationEmitter_arrayWidth(HandleRef jarg1);
  [DllImport("oblano")] public static extern float AmplitudeModulationEmitter_arrayDepth(HandleRef jarg1);
  [DllImport("oblano")] public static extern float AmplitudeModulationEmitter_interactionSpaceWidth(HandleRef jarg1);
  [DllImport("oblano")] public static extern float AmplitudeModulationEmitter_interactionSpaceHeight(HandleRef jarg1);
  [DllImport("oblano")] public static extern float AmplitudeModulationEmitter_interactionSpaceDepth(HandleRef jarg1);
  [DllImport("oblano")] public static extern uint AmplitudeModulationEmitter_getMaximumControlPointLimit(HandleRef jarg1);
  [DllImport("oblano")] public static extern uint AmplitudeModulationEmitter_setSampleRate(HandleRef jarg1, uint jarg2);
  [DllImport("oblano")] public static extern uint AmplitudeModulationEmitter_getSampleRate(HandleRef jarg1);
  [DllImport("oblano")] public static extern uint AmplitudeModulationEmitter_getSampleRateLimit(HandleRef jarg1);
  [DllImport("oblano")] public static extern bool AmplitudeModulationEmitter_setExtendedOption(HandleRef jarg1, string jarg2, string jarg3);
  /// <summary>
  /// The _internal getter takes a key, a string and a length and returns a uint, while
  /// getManagedExtendedOption below takes only the key and returns a string.
  /// </summary>
  [DllImport("oblano")] public static extern uint AmplitudeModulationEmitter_getExtendedOption_internal(HandleRef jarg1, string jarg2, string jarg3, uint jarg4);
  [DllImport("oblano")] public static extern bool AmplitudeModulationEmitter_reset(HandleRef jarg1);
  [DllImport("oblano")] public static extern IntPtr AmplitudeModulationEmitter_getDeviceInfo(HandleRef jarg1);
  [DllImport("oblano")] public static extern IntPtr AmplitudeModulationEmitter_getStateEmitter(HandleRef jarg1);
  /// <summary>
  /// Takes the emitter handle and one more handle rather than an array, so the control points must
  /// already sit in a native object; the outcome comes back as a 4-byte bool.
  /// </summary>
  [DllImport("oblano")] public static extern bool AmplitudeModulationEmitter_update_internal(HandleRef jarg1, HandleRef jarg2);
  [DllImport("oblano")] public static extern string AmplitudeModulationEmitter_getManagedExtendedOption(HandleRef jarg1, string jarg2);
}

}
