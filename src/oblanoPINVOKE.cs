/*
 * Declares the native entry points of the core types as static externs, each bound by its own name
 * to the oblano library when it is first called, and carries errors back from native code. Type
 * initialization stores a delegate in a static field, and the static constructor then hands it to
 * native code. When native code reports an error it calls that delegate, which builds the matching
 * argument exception and parks it in a per-thread slot that Pending and Retrieve expose. Objects
 * cross the boundary as HandleRef arguments and IntPtr results, and each wrapper shown decides
 * through its ownership flag whether its Dispose calls the matching delete_ entry.
 */
namespace Oblano {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// The native calls of the core classes. Loading this class registers the callback through which
/// native code sets the pending exception that the wrappers rethrow; the other two P/Invoke
/// classes derive from it, so that one SWIGPendingException serves all three.
/// </summary>
internal class oblanoPINVOKE {

  /// <summary>
  /// The kinds of exception that native code can set pending; the native side uses the same numbers.
  /// </summary>
  private enum ExceptionKind { ArgumentNull = 0, ArgumentOutOfRange = 1, Argument = 2 }

  /// <summary>
  /// The enum travels as its underlying int and the two strings are marshalled in from native text,
  /// so native code must call with exactly these three arguments in this order.
  /// </summary>
  private delegate void ExceptionCallback(ExceptionKind kind, string paramName, string message);

  // Held for as long as the process runs, so that native code may call it at any time.
  private static readonly ExceptionCallback exceptionCallback = SetPendingException;

  /// <summary>
  /// Its only argument is the delegate; native code keeps just a function pointer to it, which
  /// stays callable only while the delegate object is alive, hence the static readonly field above.
  /// </summary>
  [DllImport("oblano")]
  private static extern void SWIGRegisterExceptionCallbacks_oblano(ExceptionCallback callback);

  /// <summary>
  /// Runs once, before the first use of any static member of this class, including any extern
  /// below, and after the field initializers, so exceptionCallback is already set when it is
  /// registered.
  /// </summary>
  static oblanoPINVOKE() {
    RegisterExceptionCallbacks();
  }

  /// <summary>
  /// Protected so that the derived P/Invoke classes can call it from their own static constructors;
  /// because it is a member of this class, such a call first triggers this class's static
  /// constructor, so the same delegate is handed over twice.
  /// </summary>
  protected static void RegisterExceptionCallbacks() {
    SWIGRegisterExceptionCallbacks_oblano(exceptionCallback);
  }

  /// <summary>
  /// Maps each known kind to its exception type and sends any other number, including one outside
  /// the enum, to ArgumentException. For example, kind 1 with paramName "index" parks an
  /// ArgumentOutOfRangeException whose ParamName is index.
  /// </summary>
  private static void SetPendingException(ExceptionKind kind, string paramName, string message) {
    switch (kind) {
      case ExceptionKind.ArgumentNull:
        SWIGPendingException.Set(new ArgumentNullException(paramName, message));
        break;
      case ExceptionKind.ArgumentOutOfRange:
        SWIGPendingException.Set(new ArgumentOutOfRangeException(paramName, message));
        break;
      default:
        // ArgumentException takes the message first and the parameter name second, the reverse of
        // the two constructors above, so this swapped order is what keeps ParamName right.
        SWIGPendingException.Set(new ArgumentException(message, paramName));
        break;
    }
  }

  /// <summary>
  /// The exception that the last native call on this thread raised, until it is retrieved.
  /// </summary>
  public class SWIGPendingException {
    /// <summary>
    /// Each thread has its own slot, so an exception parked during a native call on one thread is
    /// invisible to Pending and Retrieve on any other; the slot starts null on every thread.
    /// </summary>
    [ThreadStatic]
    private static Exception pendingException;

    public static bool Pending {
      get {
        return pendingException != null;
      }
    }

    /// <summary>
    /// Overwrites without checking, so if two errors are set before a Retrieve, only the last
    /// survives.
    /// </summary>
    internal static void Set(Exception e) {
      pendingException = e;
    }

    /// <summary>
    /// Reads and then clears, so a second Retrieve with nothing new set returns null and Pending
    /// turns false; it throws nothing, and the caller decides whether to.
    /// </summary>
    public static Exception Retrieve() {
      Exception e = pendingException;
      pendingException = null;
      return e;
    }
  }

  /// <summary>
  /// Each of these reads one library constant through a separate native call; a string result is
  /// copied into a new managed string, so every call yields a fresh string.
  /// </summary>
  [DllImport("oblano")] public static extern int UH_SDK_VERSION_INT_get();
  [DllImport("oblano")] public static extern string UH_SDK_VERSION_get();
  [DllImport("oblano")] public static extern string UH_SDK_VERSION_LONG_get();
  [DllImport("oblano")] public static extern int UH_SDK_VERSION_MAJOR_get();
  [DllImport("oblano")] public static extern int UH_SDK_VERSION_MINOR_get();
  [DllImport("oblano")] public static extern int UH_SDK_VERSION_PATCH_get();
  [DllImport("oblano")] public static extern string UH_SDK_BUILD_DATE_get();
  [DllImport("oblano")] public static extern string UH_SDK_PLATFORM_NAME_get();
  [DllImport("oblano")] public static extern string UH_SDK_VARIANT_get();

  /// <summary>
  /// new_VersionInfo returns a raw pointer with no wrapper; whoever wraps it must pass it to
  /// delete_VersionInfo once, and the HandleRef arguments keep that wrapper from being finalized
  /// while a call is still using its pointer.
  /// </summary>
  [DllImport("oblano")] public static extern IntPtr new_VersionInfo();
  [DllImport("oblano")] public static extern void delete_VersionInfo(HandleRef jarg1);
  [DllImport("oblano")] public static extern string VersionInfo_VersionString_get(HandleRef jarg1);
  [DllImport("oblano")] public static extern string VersionInfo_LongVersionString_get(HandleRef jarg1);
  [DllImport("oblano")] public static extern string VersionInfo_BuildDate_get(HandleRef jarg1);
  [DllImport("oblano")] public static extern string VersionInfo_PlatformName_get(HandleRef jarg1);
  [DllImport("oblano")] public static extern string VersionInfo_VariantName_get(HandleRef jarg1);
  [DllImport("oblano")] public static extern uint VersionInfo_MajorVersion_get(HandleRef jarg1);
  [DllImport("oblano")] public static extern uint VersionInfo_MinorVersion_get(HandleRef jarg1);
  [DllImport("oblano")] public static extern uint VersionInfo_PatchVersion_get(HandleRef jarg1);

  /// <summary>
  /// Overloads of one native function get numbered suffixes because every extern is bound by its
  /// own exported name; __SWIG_0 takes no arguments and __SWIG_1 takes the three components.
  /// </summary>
  [DllImport("oblano")] public static extern IntPtr new_NVector3__SWIG_0();
  [DllImport("oblano")] public static extern IntPtr new_NVector3__SWIG_1(float jarg1, float jarg2, float jarg3);
  [DllImport("oblano")] public static extern void delete_NVector3(HandleRef jarg1);
  /// <summary>
  /// Every operator, as well as cross and normalize, returns a pointer rather than a value, so each
  /// result reaches managed code as a native object whose wrapper must decide, through its
  /// ownership flag, whether delete_NVector3 frees it; dot and length return plain floats.
  /// </summary>
  [DllImport("oblano")] public static extern IntPtr NVector3_operator_plus__SWIG_0(HandleRef jarg1);
  [DllImport("oblano")] public static extern IntPtr NVector3_operator_plus__SWIG_1(HandleRef jarg1, HandleRef jarg2);
  [DllImport("oblano")] public static extern IntPtr NVector3_operator_minus__SWIG_0(HandleRef jarg1);
  [DllImport("oblano")] public static extern IntPtr NVector3_operator_minus__SWIG_1(HandleRef jarg1, HandleRef jarg2);
  [DllImport("oblano")] public static extern IntPtr NVector3_operator_multiply(HandleRef jarg1, float jarg2);
  [DllImport("oblano")] public static extern IntPtr NVector3_operator_divide(HandleRef jarg1, float jarg2);
  [DllImport("oblano")] public static extern IntPtr NVector3_cross(HandleRef jarg1, HandleRef jarg2);
  [DllImport("oblano")] public static extern float NVector3_dot(HandleRef jarg1, HandleRef jarg2);
  [DllImport("oblano")] public static extern float NVector3_length(HandleRef jarg1);
  [DllImport("oblano")] public static extern IntPtr NVector3_normalize(HandleRef jarg1);
  [DllImport("oblano")] public static extern void NVector3_x_set(HandleRef jarg1, float jarg2);
  [DllImport("oblano")] public static extern float NVector3_x_get(HandleRef jarg1);
  [DllImport("oblano")] public static extern void NVector3_y_set(HandleRef jarg1, float jarg2);
  [DllImport("oblano")] public static extern float NVector3_y_get(HandleRef jarg1);
  [DllImport("oblano")] public static extern void NVector3_z_set(HandleRef jarg1, float jarg2);
  [DllImport("oblano")] public static extern float NVector3_z_get(HandleRef jarg1);

  [DllImport("oblano")] public static extern IntPtr new_Alignment__SWIG_0();
  [DllImport("oblano")] public static extern IntPtr new_Alignment__SWIG_1(float jarg1, float jarg2, float jarg3, float jarg4, float jarg5, float jarg6, float jarg7, float jarg8, float jarg9, float jarg10, float jarg11, float jarg12);
  [DllImport("oblano")] public static extern IntPtr new_Alignment__SWIG_2(string jarg1);
  [DllImport("oblano")] public static extern IntPtr new_Alignment__SWIG_3(HandleRef jarg1);
  [DllImport("oblano")] public static extern void delete_Alignment(HandleRef jarg1);
  /// <summary>
  /// A bool result uses the default marshalling, a 4-byte value in which any non-zero value means
  /// true.
  /// </summary>
  [DllImport("oblano")] public static extern bool Alignment_saveAlignment(HandleRef jarg1, string jarg2);
  [DllImport("oblano")] public static extern bool Alignment_loadAlignment(HandleRef jarg1, string jarg2);
  [DllImport("oblano")] public static extern IntPtr Alignment_fromTrackingDirectionToDeviceDirection(HandleRef jarg1, HandleRef jarg2);
  [DllImport("oblano")] public static extern IntPtr Alignment_fromTrackingPositionToDevicePosition(HandleRef jarg1, HandleRef jarg2);
  [DllImport("oblano")] public static extern IntPtr Alignment_fromDeviceDirectionToTrackingDirection(HandleRef jarg1, HandleRef jarg2);
  [DllImport("oblano")] public static extern IntPtr Alignment_fromDevicePositionToTrackingPosition(HandleRef jarg1, HandleRef jarg2);
  /// <summary>
  /// These four return nothing, so whatever they produce reaches the caller only through the native
  /// objects behind the two handles; _0 and _1 have identical managed signatures and differ only in
  /// the native overload they reach.
  /// </summary>
  [DllImport("oblano")] public static extern void Alignment_fromTrackingToDeviceTransformToArray4x4__SWIG_0(HandleRef jarg1, HandleRef jarg2);
  [DllImport("oblano")] public static extern void Alignment_fromDeviceToTrackingTransformToArray4x4__SWIG_0(HandleRef jarg1, HandleRef jarg2);
  [DllImport("oblano")] public static extern void Alignment_fromTrackingToDeviceTransformToArray4x4__SWIG_1(HandleRef jarg1, HandleRef jarg2);
  [DllImport("oblano")] public static extern void Alignment_fromDeviceToTrackingTransformToArray4x4__SWIG_1(HandleRef jarg1, HandleRef jarg2);

  /// <summary>
  /// A control point can be read and changed both through methods such as getPosition and
  /// setPosition and through direct field entries such as position_get and position_set.
  /// </summary>
  [DllImport("oblano")] public static extern IntPtr new_ControlPointBase__SWIG_0();
  [DllImport("oblano")] public static extern IntPtr new_ControlPointBase__SWIG_1(float jarg1, float jarg2, float jarg3, float jarg4);
  [DllImport("oblano")] public static extern IntPtr new_ControlPointBase__SWIG_2(HandleRef jarg1, float jarg2);
  [DllImport("oblano")] public static extern IntPtr new_ControlPointBase__SWIG_3(float jarg1, float jarg2, float jarg3, float jarg4, float jarg5);
  [DllImport("oblano")] public static extern IntPtr new_ControlPointBase__SWIG_4(HandleRef jarg1, float jarg2, float jarg3);
  [DllImport("oblano")] public static extern void delete_ControlPointBase(HandleRef jarg1);
  /// <summary>
  /// getPosition returns a pointer, not three floats, and its ownership is left to the wrapper that
  /// takes it.
  /// </summary>
  [DllImport("oblano")] public static extern IntPtr ControlPointBase_getPosition(HandleRef jarg1);
  [DllImport("oblano")] public static extern void ControlPointBase_setPosition(HandleRef jarg1, HandleRef jarg2);
  [DllImport("oblano")] public static extern float ControlPointBase_getIntensity(HandleRef jarg1);
  [DllImport("oblano")] public static extern void ControlPointBase_setIntensity(HandleRef jarg1, float jarg2);
  [DllImport("oblano")] public static extern void ControlPointBase_setPhaseAngle(HandleRef jarg1, float jarg2);
  [DllImport("oblano")] public static extern void ControlPointBase_autoPhaseAngle(HandleRef jarg1);
  [DllImport("oblano")] public static extern float ControlPointBase_getPhaseAngle(HandleRef jarg1);
  [DllImport("oblano")] public static extern void ControlPointBase_position_set(HandleRef jarg1, HandleRef jarg2);
  [DllImport("oblano")] public static extern IntPtr ControlPointBase_position_get(HandleRef jarg1);
  [DllImport("oblano")] public static extern void ControlPointBase_intensity_set(HandleRef jarg1, float jarg2);
  [DllImport("oblano")] public static extern float ControlPointBase_intensity_get(HandleRef jarg1);
  [DllImport("oblano")] public static extern void ControlPointBase_phase_angle_set(HandleRef jarg1, float jarg2);
  [DllImport("oblano")] public static extern float ControlPointBase_phase_angle_get(HandleRef jarg1);

  /// <summary>
  /// Takes and returns a raw IntPtr instead of a HandleRef, so it can convert a pointer that no
  /// wrapper holds yet.
  /// </summary>
  [DllImport("oblano")] public static extern IntPtr ControlPointPersistentBase_SWIGUpcast(IntPtr jarg1);
  /// <summary>
  /// Each constructor overload here takes a uint. All but __SWIG_1 put it last, after arguments
  /// that match one ControlPointBase overload, while __SWIG_1 takes it before a handle.
  /// </summary>
  [DllImport("oblano")] public static extern IntPtr new_ControlPointPersistentBase__SWIG_0(uint jarg1);
  [DllImport("oblano")] public static extern IntPtr new_ControlPointPersistentBase__SWIG_1(uint jarg1, HandleRef jarg2);
  [DllImport("oblano")] public static extern IntPtr new_ControlPointPersistentBase__SWIG_2(float jarg1, float jarg2, float jarg3, float jarg4, uint jarg5);
  [DllImport("oblano")] public static extern IntPtr new_ControlPointPersistentBase__SWIG_3(HandleRef jarg1, float jarg2, uint jarg3);
  [DllImport("oblano")] public static extern IntPtr new_ControlPointPersistentBase__SWIG_4(float jarg1, float jarg2, float jarg3, float jarg4, float jarg5, uint jarg6);
  [DllImport("oblano")] public static extern IntPtr new_ControlPointPersistentBase__SWIG_5(HandleRef jarg1, float jarg2, float jarg3, uint jarg4);
  [DllImport("oblano")] public static extern void delete_ControlPointPersistentBase(HandleRef jarg1);
  [DllImport("oblano")] public static extern uint ControlPointPersistentBase_getID(HandleRef jarg1);

  /// <summary>
  /// Indexes are int while size and capacity come back as uint, so callers convert between the two.
  /// </summary>
  [DllImport("oblano")] public static extern IntPtr new_StringList__SWIG_0();
  [DllImport("oblano")] public static extern IntPtr new_StringList__SWIG_1(HandleRef jarg1);
  [DllImport("oblano")] public static extern IntPtr new_StringList__SWIG_2(int jarg1);
  [DllImport("oblano")] public static extern void delete_StringList(HandleRef jarg1);
  [DllImport("oblano")] public static extern void StringList_Clear(HandleRef jarg1);
  [DllImport("oblano")] public static extern void StringList_Add(HandleRef jarg1, string jarg2);
  [DllImport("oblano")] public static extern uint StringList_size(HandleRef jarg1);
  [DllImport("oblano")] public static extern uint StringList_capacity(HandleRef jarg1);
  [DllImport("oblano")] public static extern void StringList_reserve(HandleRef jarg1, uint jarg2);
  /// <summary>
  /// getitemcopy and getitem both return string, and marshalling turns either into a new managed
  /// string, so neither gives managed code a reference into the native list.
  /// </summary>
  [DllImport("oblano")] public static extern string StringList_getitemcopy(HandleRef jarg1, int jarg2);
  [DllImport("oblano")] public static extern string StringList_getitem(HandleRef jarg1, int jarg2);
  [DllImport("oblano")] public static extern void StringList_setitem(HandleRef jarg1, int jarg2, string jarg3);
  [DllImport("oblano")] public static extern void StringList_AddRange(HandleRef jarg1, HandleRef jarg2);
  [DllImport("oblano")] public static extern IntPtr StringList_GetRange(HandleRef jarg1, int jarg2, int jarg3);
  [DllImport("oblano")] public static extern void StringList_Insert(HandleRef jarg1, int jarg2, string jarg3);
  [DllImport("oblano")] public static extern void StringList_InsertRange(HandleRef jarg1, int jarg2, HandleRef jarg3);
  [DllImport("oblano")] public static extern void StringList_RemoveAt(HandleRef jarg1, int jarg2);
  [DllImport("oblano")] public static extern void StringList_RemoveRange(HandleRef jarg1, int jarg2, int jarg3);
  /// <summary>
  /// Repeat is the only list entry that takes no list handle; it gets a string and a count and
  /// returns a pointer.
  /// </summary>
  [DllImport("oblano")] public static extern IntPtr StringList_Repeat(string jarg1, int jarg2);
  [DllImport("oblano")] public static extern void StringList_Reverse__SWIG_0(HandleRef jarg1);
  [DllImport("oblano")] public static extern void StringList_Reverse__SWIG_1(HandleRef jarg1, int jarg2, int jarg3);
  [DllImport("oblano")] public static extern void StringList_SetRange(HandleRef jarg1, int jarg2, HandleRef jarg3);
  [DllImport("oblano")] public static extern bool StringList_Contains(HandleRef jarg1, string jarg2);
  [DllImport("oblano")] public static extern int StringList_IndexOf(HandleRef jarg1, string jarg2);
  [DllImport("oblano")] public static extern int StringList_LastIndexOf(HandleRef jarg1, string jarg2);
  [DllImport("oblano")] public static extern bool StringList_Remove(HandleRef jarg1, string jarg2);

  [DllImport("oblano")] public static extern IntPtr new_Transducer__SWIG_0();
  [DllImport("oblano")] public static extern IntPtr new_Transducer__SWIG_1(float jarg1, float jarg2, float jarg3, float jarg4, float jarg5, float jarg6, float jarg7);
  [DllImport("oblano")] public static extern void delete_Transducer(HandleRef jarg1);
  [DllImport("oblano")] public static extern void Transducer_x_position_set(HandleRef jarg1, float jarg2);
  [DllImport("oblano")] public static extern float Transducer_x_position_get(HandleRef jarg1);
  [DllImport("oblano")] public static extern void Transducer_y_position_set(HandleRef jarg1, float jarg2);
  [DllImport("oblano")] public static extern float Transducer_y_position_get(HandleRef jarg1);
  [DllImport("oblano")] public static extern void Transducer_z_position_set(HandleRef jarg1, float jarg2);
  [DllImport("oblano")] public static extern float Transducer_z_position_get(HandleRef jarg1);
  [DllImport("oblano")] public static extern void Transducer_x_upvector_set(HandleRef jarg1, float jarg2);
  [DllImport("oblano")] public static extern float Transducer_x_upvector_get(HandleRef jarg1);
  [DllImport("oblano")] public static extern void Transducer_y_upvector_set(HandleRef jarg1, float jarg2);
  [DllImport("oblano")] public static extern float Transducer_y_upvector_get(HandleRef jarg1);
  [DllImport("oblano")] public static extern void Transducer_z_upvector_set(HandleRef jarg1, float jarg2);
  [DllImport("oblano")] public static extern float Transducer_z_upvector_get(HandleRef jarg1);
  [DllImport("oblano")] public static extern void Transducer_multiplier_set(HandleRef jarg1, float jarg2);
  [DllImport("oblano")] public static extern float Transducer_multiplier_get(HandleRef jarg1);
  [DllImport("oblano")] public static extern bool Transducer_isEnabled(HandleRef jarg1);

  [DllImport("oblano")] public static extern IntPtr new_TransducerContainer__SWIG_0();
  [DllImport("oblano")] public static extern IntPtr new_TransducerContainer__SWIG_1(uint jarg1, HandleRef jarg2);
  [DllImport("oblano")] public static extern IntPtr new_TransducerContainer__SWIG_2(HandleRef jarg1);
  [DllImport("oblano")] public static extern void delete_TransducerContainer(HandleRef jarg1);
  [DllImport("oblano")] public static extern uint TransducerContainer_size(HandleRef jarg1);
  [DllImport("oblano")] public static extern IntPtr TransducerContainer_at(HandleRef jarg1, uint jarg2);
  [DllImport("oblano")] public static extern IntPtr TransducerContainer_data(HandleRef jarg1);
  /// <summary>
  /// erase and insert each take two uint arguments and report their outcome as a bool; insert also
  /// takes a handle.
  /// </summary>
  [DllImport("oblano")] public static extern bool TransducerContainer_erase(HandleRef jarg1, uint jarg2, uint jarg3);
  [DllImport("oblano")] public static extern bool TransducerContainer_insert(HandleRef jarg1, uint jarg2, uint jarg3, HandleRef jarg4);

  /// <summary>
  /// This class has no new_ entry for DeviceInfo, DeviceInfoList or LoggingExternalInterface, so
  /// their pointers come from other native calls. DeviceInfoList passes each
  /// DeviceInfoList_getitemcopy result to DeviceInfo with ownership, so every yielded item frees
  /// its own copy.
  /// </summary>
  [DllImport("oblano")] public static extern void delete_DeviceInfo(HandleRef jarg1);
  [DllImport("oblano")] public static extern string DeviceInfo_getDeviceIdentifier(HandleRef jarg1);
  [DllImport("oblano")] public static extern void delete_DeviceInfoList(HandleRef jarg1);
  /// <summary>
  /// The enumerator reads this count once before yielding, so any items added natively during
  /// enumeration are not visited.
  /// </summary>
  [DllImport("oblano")] public static extern uint DeviceInfoList_size(HandleRef jarg1);
  [DllImport("oblano")] public static extern IntPtr DeviceInfoList_getitemcopy(HandleRef jarg1, uint jarg2);
  [DllImport("oblano")] public static extern void delete_LoggingExternalInterface(HandleRef jarg1);

  [DllImport("oblano")] public static extern IntPtr new_OblanoLibrary__SWIG_0();
  [DllImport("oblano")] public static extern IntPtr new_OblanoLibrary__SWIG_1(HandleRef jarg1);
  [DllImport("oblano")] public static extern void delete_OblanoLibrary(HandleRef jarg1);
  [DllImport("oblano")] public static extern uint OblanoLibrary_getDeviceCount(HandleRef jarg1);
  [DllImport("oblano")] public static extern uint OblanoLibrary_getDeviceIdentifier(HandleRef jarg1, uint jarg2, string jarg3, uint jarg4);
  [DllImport("oblano")] public static extern IntPtr OblanoLibrary_getDeviceInfoByIdentifier_internal(HandleRef jarg1, string jarg2);
  [DllImport("oblano")] public static extern IntPtr OblanoLibrary_getDeviceInfoByIndex(HandleRef jarg1, uint jarg2);
  [DllImport("oblano")] public static extern bool OblanoLibrary_isDeviceConnected(HandleRef jarg1, string jarg2);
  [DllImport("oblano")] public static extern bool OblanoLibrary_isDeviceClaimed(HandleRef jarg1, string jarg2);
  /// <summary>
  /// The LoggingExternalInterface summary says the library hands this object out without ownership,
  /// so a wrapper for this pointer is made with cMemoryOwn false, leaving
  /// delete_LoggingExternalInterface uncalled.
  /// </summary>
  [DllImport("oblano")] public static extern IntPtr OblanoLibrary_getLoggingInterface_internal(HandleRef jarg1);
  [DllImport("oblano")] public static extern bool OblanoLibrary_isProcessPriorityManagementAllowed(HandleRef jarg1);
  [DllImport("oblano")] public static extern bool OblanoLibrary_isThreadPriorityManagementAllowed(HandleRef jarg1);
  /// <summary>
  /// These setters pass their bool as a 4-byte value, the same default that applies to the bool
  /// results.
  /// </summary>
  [DllImport("oblano")] public static extern void OblanoLibrary_setProcessPriorityManagementAllowed(HandleRef jarg1, bool jarg2);
  [DllImport("oblano")] public static extern void OblanoLibrary_setThreadPriorityManagementAllowed(HandleRef jarg1, bool jarg2);
  [DllImport("oblano")] public static extern bool OblanoLibrary_reloadHardwareConfigurations__SWIG_0(HandleRef jarg1);
  [DllImport("oblano")] public static extern bool OblanoLibrary_reloadHardwareConfigurations__SWIG_1(HandleRef jarg1, string jarg2);
  /// <summary>
  /// Both return a raw pointer rather than a managed collection, so the contents must be read
  /// through further native calls.
  /// </summary>
  [DllImport("oblano")] public static extern IntPtr OblanoLibrary_getManagedDeviceIdentifiers(HandleRef jarg1);
  [DllImport("oblano")] public static extern IntPtr OblanoLibrary_getManagedDeviceInfos(HandleRef jarg1);
}

}
