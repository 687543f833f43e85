/*
 * Wraps a native alignment object that converts positions and directions between the tracking and
 * device frames. Each instance holds a native pointer and an ownership flag. Dispose or the
 * finalizer deletes the native object only when that flag is set, and every other member forwards
 * the pointer to oblanoPINVOKE. The public Vector3 conversions copy their input into a temporary
 * NVector3 and call a private native-typed overload. They then copy the native result into a new
 * Vector3, so callers never handle native vectors.
 */
namespace Oblano {
  // This class describes the transform from the tracking to device frames of reference
  // Managed wrapper for return values to keep the standard API
  public class Alignment : System.IDisposable {
    /// <summary>
    /// HandleRef ties the native pointer to this wrapper, so the garbage collector cannot finalize
    /// the wrapper while a native call is still using the pointer. Dispose resets it to a zero
    /// handle.
    /// </summary>
    private System.Runtime.InteropServices.HandleRef swigCPtr;
    /// <summary>
    /// True when this wrapper must delete the native object. Every public constructor passes true.
    /// </summary>
    protected bool swigCMemOwn;

    /// <summary>
    /// Shared by every constructor: it records ownership and wraps cPtr. A wrapper made with false
    /// is a view that Dispose will not delete.
    /// </summary>
    internal Alignment(System.IntPtr cPtr, bool cMemoryOwn) {
      swigCMemOwn = cMemoryOwn;
      swigCPtr = new System.Runtime.InteropServices.HandleRef(this, cPtr);
    }
    public Alignment() : this(oblanoPINVOKE.new_Alignment__SWIG_0(), true) {
    }

    /// <summary>
    /// The twelve floats are passed to the native constructor in argument order, and this wrapper
    /// does not check them.
    /// </summary>
    public Alignment(float x00, float x01, float x02, float x03, float x04, float x05, float x06, float x07, float x08, float x09, float x10, float x11) : this(oblanoPINVOKE.new_Alignment__SWIG_1(x00, x01, x02, x03, x04, x05, x06, x07, x08, x09, x10, x11), true) {
    }

    /// <summary>
    /// Unlike the copy constructor, no pending-native-error check follows this call.
    /// </summary>
    public Alignment(string alignment_load) : this(oblanoPINVOKE.new_Alignment__SWIG_2(alignment_load), true) {
    }

    public Alignment(Alignment other) : this(oblanoPINVOKE.new_Alignment__SWIG_3(Alignment.getCPtr(other)), true) {
      // getCPtr turns a null other into a zero pointer. Any error the native copy recorded is
      // rethrown here as a managed exception, after the wrapper has been set up.
      if (oblanoPINVOKE.SWIGPendingException.Pending) throw oblanoPINVOKE.SWIGPendingException.Retrieve();
    }

    internal static System.Runtime.InteropServices.HandleRef getCPtr(Alignment obj) {
      // Null maps to a zero handle, so native code receives a null pointer instead of the caller
      // getting a NullReferenceException.
      return (obj == null) ? new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero) : obj.swigCPtr;
    }

    ~Alignment() {
      Dispose();
    }

    /// <summary>
    /// A repeat call does nothing, because the ownership flag is cleared before the native delete
    /// and the handle is zeroed. This also covers the finalizer running after an explicit Dispose.
    /// The lock stops two concurrent calls from both deleting. After Dispose, other methods pass a
    /// zero handle to native code.
    /// </summary>
    public virtual void Dispose() {
      lock(this) {
        if (swigCPtr.Handle != System.IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            oblanoPINVOKE.delete_Alignment(swigCPtr);
          }
          swigCPtr = new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero);
        }
        System.GC.SuppressFinalize(this);
      }
    }

    public bool saveAlignment(string alignment_save) {
      // Returns the native call's boolean unchanged, with no pending-error check.
      bool ret = oblanoPINVOKE.Alignment_saveAlignment(swigCPtr, alignment_save);
      return ret;
    }

    public bool loadAlignment(string alignment_load) {
      bool ret = oblanoPINVOKE.Alignment_loadAlignment(swigCPtr, alignment_load);
      return ret;
    }

    private Vector3 fromTrackingDirectionToDeviceDirection(NVector3 tracking_direction) {
      System.IntPtr cPtr = oblanoPINVOKE.Alignment_fromTrackingDirectionToDeviceDirection(swigCPtr, NVector3.getCPtr(tracking_direction));
      if (oblanoPINVOKE.SWIGPendingException.Pending) throw oblanoPINVOKE.SWIGPendingException.Retrieve();
      // A zero pointer becomes null. Otherwise three non-owning NVector3 views over the same
      // native vector supply x, y and z. Because they do not own it, they free nothing when
      // collected.
      return (cPtr == System.IntPtr.Zero) ? null : new Vector3(new NVector3(cPtr, false).x, new NVector3(cPtr, false).y, new NVector3(cPtr, false).z);
    }

    private Vector3 fromTrackingPositionToDevicePosition(NVector3 tracking_position) {
      System.IntPtr cPtr = oblanoPINVOKE.Alignment_fromTrackingPositionToDevicePosition(swigCPtr, NVector3.getCPtr(tracking_position));
      if (oblanoPINVOKE.SWIGPendingException.Pending) throw oblanoPINVOKE.SWIGPendingException.Retrieve();
      return (cPtr == System.IntPtr.Zero) ? null : new Vector3(new NVector3(cPtr, false).x, new NVector3(cPtr, false).y, new NVector3(cPtr, false).z);
    }

    private Vector3 fromDeviceDirectionToTrackingDirection(NVector3 device_direction) {
      System.IntPtr cPtr = oblanoPINVOKE.Alignment_fromDeviceDirectionToTrackingDirection(swigCPtr, NVector3.getCPtr(device_direction));
      if (oblanoPINVOKE.SWIGPendingException.Pending) throw oblanoPINVOKE.SWIGPendingException.Retrieve();
      return (cPtr == System.IntPtr.Zero) ? null : new Vector3(new NVector3(cPtr, false).x, new NVector3(cPtr, false).y, new NVector3(cPtr, false).z);
    }

    private Vector3 fromDevicePositionToTrackingPosition(NVector3 device_position) {
      System.IntPtr cPtr = oblanoPINVOKE.Alignment_fromDevicePositionToTrackingPosition(swigCPtr, NVector3.getCPtr(device_position));
      if (oblanoPINVOKE.SWIGPendingException.Pending) throw oblanoPINVOKE.SWIGPendingException.Retrieve();
      return (cPtr == System.IntPtr.Zero) ? null : new Vector3(new NVector3(cPtr, false).x, new NVector3(cPtr, false).y, new NVector3(cPtr, false).z);
    }

    /// <summary>
    /// The native side writes into the buffer behind output_array, which the caller allocates and
    /// keeps. The float and double overloads differ only in element type and native entry point.
    /// </summary>
    public void fromTrackingToDeviceTransformToArray4x4(SWIGTYPE_p_float output_array) {
      oblanoPINVOKE.Alignment_fromTrackingToDeviceTransformToArray4x4__SWIG_0(swigCPtr, SWIGTYPE_p_float.getCPtr(output_array));
    }

    public void fromDeviceToTrackingTransformToArray4x4(SWIGTYPE_p_float output_array) {
      oblanoPINVOKE.Alignment_fromDeviceToTrackingTransformToArray4x4__SWIG_0(swigCPtr, SWIGTYPE_p_float.getCPtr(output_array));
    }

    public void fromTrackingToDeviceTransformToArray4x4(SWIGTYPE_p_double output_array) {
      oblanoPINVOKE.Alignment_fromTrackingToDeviceTransformToArray4x4__SWIG_1(swigCPtr, SWIGTYPE_p_double.getCPtr(output_array));
    }

    public void fromDeviceToTrackingTransformToArray4x4(SWIGTYPE_p_double output_array) {
      oblanoPINVOKE.Alignment_fromDeviceToTrackingTransformToArray4x4__SWIG_1(swigCPtr, SWIGTYPE_p_double.getCPtr(output_array));
    }

    /// <summary>
    /// Copies vec into a new owning NVector3 and converts it through the private overload. Position
    /// and direction conversions each use their own native call.
    /// </summary>
    public Vector3 fromTrackingPositionToDevicePosition(Vector3 vec) {
      return fromTrackingPositionToDevicePosition(new NVector3(vec.x, vec.y, vec.z));
    }

    public Vector3 fromDevicePositionToTrackingPosition(Vector3 vec) {
      return fromDevicePositionToTrackingPosition(new NVector3(vec.x, vec.y, vec.z));
    }

    public Vector3 fromTrackingDirectionToDeviceDirection(Vector3 vec) {
      return fromTrackingDirectionToDeviceDirection(new NVector3(vec.x, vec.y, vec.z));
    }

    public Vector3 fromDeviceDirectionToTrackingDirection(Vector3 vec) {
      return fromDeviceDirectionToTrackingDirection(new NVector3(vec.x, vec.y, vec.z));
    }
  }

}
