/*
 * Wraps one native transducer record holding a position, an up vector and a multiplier. Each is
 * exposed as a float property whose get and set go straight to native memory through
 * oblanoPINVOKE, with nothing cached on the managed side. Instances made by the public
 * constructors own the record and free it in Dispose. Instances handed out by TransducerContainer
 * do not own it, so disposing them leaves the record in place.
 */
using System;
using System.Runtime.InteropServices;

namespace Oblano {

public class Transducer : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal Transducer(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public Transducer() : this(oblanoPINVOKE.new_Transducer__SWIG_0(), true) {
  }

  /// <summary>
  /// The seven values go to the native constructor in the order given: three position components,
  /// three up-vector components, then the multiplier.
  /// </summary>
  public Transducer(float xp, float yp, float zp, float xu, float yu, float zu, float m) : this(oblanoPINVOKE.new_Transducer__SWIG_1(xp, yp, zp, xu, yu, zu, m), true) {
  }

  internal static HandleRef getCPtr(Transducer obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~Transducer() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      // Zeroing the handle after release makes later Dispose calls, and the finalizer, do nothing.
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          oblanoPINVOKE.delete_Transducer(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// Each get and set is a separate native call, so reading a full position costs three calls, and
  /// a value read earlier may be stale after another wrapper writes the same record.
  /// </summary>
  public float x_position {
    set {
      oblanoPINVOKE.Transducer_x_position_set(swigCPtr, value);
    } 
    get {
      float ret = oblanoPINVOKE.Transducer_x_position_get(swigCPtr);
      return ret;
    } 
  }

  public float y_position {
    set {
      oblanoPINVOKE.Transducer_y_position_set(swigCPtr, value);
    } 
    get {
      float ret = oblanoPINVOKE.Transducer_y_position_get(swigCPtr);
      return ret;
    } 
  }

  public float z_position {
    set {
      oblanoPINVOKE.Transducer_z_position_set(swigCPtr, value);
    } 
    get {
      float ret = oblanoPINVOKE.Transducer_z_position_get(swigCPtr);
      return ret;
    } 
  }

  public float x_upvector {
    set {
      oblanoPINVOKE.Transducer_x_upvector_set(swigCPtr, value);
    } 
    get {
      float ret = oblanoPINVOKE.Transducer_x_upvector_get(swigCPtr);
      return ret;
    } 
  }

  public float y_upvector {
    set {
      oblanoPINVOKE.Transducer_y_upvector_set(swigCPtr, value);
    } 
    get {
      float ret = oblanoPINVOKE.Transducer_y_upvector_get(swigCPtr);
      return ret;
    } 
  }

  public float z_upvector {
    set {
      oblanoPINVOKE.Transducer_z_upvector_set(swigCPtr, value);
    } 
    get {
      float ret = oblanoPINVOKE.Transducer_z_upvector_get(swigCPtr);
      return ret;
    } 
  }

  public float multiplier {
    set {
      oblanoPINVOKE.Transducer_multiplier_set(swigCPtr, value);
    } 
    get {
      float ret = oblanoPINVOKE.Transducer_multiplier_get(swigCPtr);
      return ret;
    } 
  }

  /// <summary>
  /// The answer comes from the native side; this class has no member that sets it directly.
  /// </summary>
  public bool isEnabled() {
    bool ret = oblanoPINVOKE.Transducer_isEnabled(swigCPtr);
    return ret;
  }

}

}
