/*
 * Wraps a native list of Transducer records behind a P/Invoke handle. The constructors create the
 * native object, and size, at, data, erase and insert act on it through oblanoPINVOKE. Dispose
 * frees it. An instance owns its native object unless it was built through the internal
 * constructor with cMemoryOwn false.
 */
using System;
using System.Runtime.InteropServices;

namespace Oblano {

public class TransducerContainer : IDisposable {
  /// <summary>
  /// HandleRef ties this wrapper to the pointer, so the wrapper stays reachable for the whole of
  /// each native call that receives it.
  /// </summary>
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal TransducerContainer(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public TransducerContainer() : this(oblanoPINVOKE.new_TransducerContainer__SWIG_0(), true) {
  }

  public TransducerContainer(uint n, Transducer iphysical_transducer_data) : this(oblanoPINVOKE.new_TransducerContainer__SWIG_1(n, Transducer.getCPtr(iphysical_transducer_data)), true) {
  }

  /// <summary>
  /// Only this constructor checks for an exception the native side left pending, and rethrows it so
  /// a failed copy surfaces as a managed exception.
  /// </summary>
  public TransducerContainer(TransducerContainer other) : this(oblanoPINVOKE.new_TransducerContainer__SWIG_2(TransducerContainer.getCPtr(other)), true) {
    if (oblanoPINVOKE.SWIGPendingException.Pending) throw oblanoPINVOKE.SWIGPendingException.Retrieve();
  }

  internal static HandleRef getCPtr(TransducerContainer obj) {
    // A null wrapper maps to a zero handle, so native calls receive a null pointer instead of the
    // call failing on the managed side.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~TransducerContainer() {
    Dispose();
  }

  public virtual void Dispose() {
    // The lock, clearing swigCMemOwn and zeroing the handle mean repeated Dispose calls, including
    // the finalizer's, free the native object at most once. A non-owning wrapper only drops its
    // handle.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          oblanoPINVOKE.delete_TransducerContainer(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public uint size() {
    uint ret = oblanoPINVOKE.TransducerContainer_size(swigCPtr);
    return ret;
  }

  public Transducer at(uint idx) {
    // false: the returned Transducer does not own the pointer, so disposing it frees nothing.
    Transducer ret = new Transducer(oblanoPINVOKE.TransducerContainer_at(swigCPtr, idx), false);
    return ret;
  }

  public Transducer data() {
    IntPtr cPtr = oblanoPINVOKE.TransducerContainer_data(swigCPtr);
    // A zero pointer from native becomes null rather than a wrapper around address zero.
    Transducer ret = (cPtr == IntPtr.Zero) ? null : new Transducer(cPtr, false);
    return ret;
  }

  public bool erase(uint i, uint n) {
    bool ret = oblanoPINVOKE.TransducerContainer_erase(swigCPtr, i, n);
    return ret;
  }

  public bool insert(uint i, uint n, Transducer iphysical_transducer_data) {
    bool ret = oblanoPINVOKE.TransducerContainer_insert(swigCPtr, i, n, Transducer.getCPtr(iphysical_transducer_data));
    return ret;
  }

}

}
