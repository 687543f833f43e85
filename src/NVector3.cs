/*
 * Wraps a three-float vector held in native memory. Each instance keeps a handle to the native
 * object, and every property read or write and every arithmetic call goes through oblanoPINVOKE.
 * When a call returns a native vector, it is wrapped briefly and its x, y and z are copied into a
 * managed Vector3 before returning. The ownership flag decides whether Dispose or the finalizer
 * deletes the native vector: both public constructors create and own one, while the temporaries
 * built from returned pointers are created with ownership off.
 */
namespace Oblano {

using System;
using System.Runtime.InteropServices;

internal class NVector3 : IDisposable {
  /// <summary>
  /// Native address wrapped in a HandleRef so this wrapper stays reachable while a native call uses
  /// the pointer; it is reset to zero once disposed.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True only when this wrapper must delete the native vector. It is cleared before deletion so a
  /// repeated Dispose never deletes twice.
  /// </summary>
  protected bool swigCMemOwn;

  internal NVector3(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public NVector3() : this(oblanoPINVOKE.new_NVector3__SWIG_0(), true) {
  }

  public NVector3(float ix, float iy, float iz) : this(oblanoPINVOKE.new_NVector3__SWIG_1(ix, iy, iz), true) {
  }

  /// <summary>
  /// A null wrapper maps to a zero handle, which is what native calls receive for a missing
  /// argument.
  /// </summary>
  internal static HandleRef getCPtr(NVector3 obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~NVector3() {
    Dispose();
  }

  public virtual void Dispose() {
    // After the first Dispose the handle is zero, so later calls, including the finalizer's, only
    // suppress finalization again.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          oblanoPINVOKE.delete_NVector3(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// The operators, cross and normalize all follow one pattern: a zero result pointer gives null;
  /// otherwise the pointer is wrapped with ownership off, read through x, y and z, and copied into
  /// a new managed Vector3.
  /// </summary>
  private Vector3 operator_plus() {
    IntPtr _tmp = oblanoPINVOKE.NVector3_operator_plus__SWIG_0(swigCPtr);
    if (_tmp != System.IntPtr.Zero) {
      NVector3 _out = new NVector3(_tmp, false);
      return new Vector3(_out.x, _out.y, _out.z);
    }
    return null;
  }

  private Vector3 operator_plus(NVector3 rhs) {
    IntPtr _tmp = oblanoPINVOKE.NVector3_operator_plus__SWIG_1(swigCPtr, NVector3.getCPtr(rhs));
    // Only the methods that take another NVector3 check for a pending native exception. It is
    // rethrown here before the result pointer is looked at.
    if (oblanoPINVOKE.SWIGPendingException.Pending) throw oblanoPINVOKE.SWIGPendingException.Retrieve();
    if (_tmp != System.IntPtr.Zero) {
      NVector3 _out = new NVector3(_tmp, false);
      return new Vector3(_out.x, _out.y, _out.z);
    }
    return null;
  }

  private Vector3 operator_minus() {
    IntPtr _tmp = oblanoPINVOKE.NVector3_operator_minus__SWIG_0(swigCPtr);
    if (_tmp != System.IntPtr.Zero) {
      NVector3 _out = new NVector3(_tmp, false);
      return new Vector3(_out.x, _out.y, _out.z);
    }
    return null;
  }

  private Vector3 operator_minus(NVector3 rhs) {
    IntPtr _tmp = oblanoPINVOKE.NVector3_operator_minus__SWIG_1(swigCPtr, NVector3.getCPtr(rhs));
    if (oblanoPINVOKE.SWIGPendingException.Pending) throw oblanoPINVOKE.SWIGPendingException.Retrieve();
    if (_tmp != System.IntPtr.Zero) {
      NVector3 _out = new NVector3(_tmp, false);
      return new Vector3(_out.x, _out.y, _out.z);
     }
    return null;
  }

  private Vector3 operator_multiply(float scale) {
    IntPtr _tmp = oblanoPINVOKE.NVector3_operator_multiply(swigCPtr, scale);
    if (_tmp != System.IntPtr.Zero) {
      NVector3 _out = new NVector3(_tmp, false);
      return new Vector3(_out.x, _out.y, _out.z);
    }
    return null;
  }

  private Vector3 operator_divide(float denominator) {
    IntPtr _tmp = oblanoPINVOKE.NVector3_operator_divide(swigCPtr, denominator);
    if (_tmp != System.IntPtr.Zero) {
      NVector3 _out = new NVector3(_tmp, false);
      return new Vector3(_out.x, _out.y, _out.z);
    }
    return null;
  }

  public Vector3 cross(NVector3 rhs) {
    IntPtr _tmp = oblanoPINVOKE.NVector3_cross(swigCPtr, NVector3.getCPtr(rhs));
    if (oblanoPINVOKE.SWIGPendingException.Pending) throw oblanoPINVOKE.SWIGPendingException.Retrieve();
    if (_tmp != System.IntPtr.Zero) {
      NVector3 _out = new NVector3(_tmp, false);
      return new Vector3(_out.x, _out.y, _out.z);
    }
    return null;
  }

  /// <summary>
  /// Returns a plain float, so nothing is wrapped or copied.
  /// </summary>
  public float dot(NVector3 rhs) {
    float ret = oblanoPINVOKE.NVector3_dot(swigCPtr, NVector3.getCPtr(rhs));
    if (oblanoPINVOKE.SWIGPendingException.Pending) throw oblanoPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public float length() {
    float ret = oblanoPINVOKE.NVector3_length(swigCPtr);
    return ret;
  }

  public Vector3 normalize() {
    IntPtr _tmp = oblanoPINVOKE.NVector3_normalize(swigCPtr);
    if (_tmp != System.IntPtr.Zero) {
      NVector3 _out = new NVector3(_tmp, false);
      return new Vector3(_out.x, _out.y, _out.z);
    }
    return null;
  }


  /// <summary>
  /// The getter and setter go to the native field on every access; no value is cached on the
  /// managed side.
  /// </summary>
  public float x {
    set {
      oblanoPINVOKE.NVector3_x_set(swigCPtr, value);
    } 
    get {
      float ret = oblanoPINVOKE.NVector3_x_get(swigCPtr);
      return ret;
    } 
  }

  public float y {
    set {
      oblanoPINVOKE.NVector3_y_set(swigCPtr, value);
    } 
    get {
      float ret = oblanoPINVOKE.NVector3_y_get(swigCPtr);
      return ret;
    } 
  }

  public float z {
    set {
      oblanoPINVOKE.NVector3_z_set(swigCPtr, value);
    } 
    get {
      float ret = oblanoPINVOKE.NVector3_z_get(swigCPtr);
      return ret;
    } 
  }
}

}
