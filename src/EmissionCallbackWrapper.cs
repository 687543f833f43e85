using System;
using System.Runtime.InteropServices;

namespace Oblano {

/// <summary>
/// The native side of an emission callback, made for one emitter. While the emitter streams, the
/// native output thread calls emit once for each interval, unless the wrapper is suspended.
/// </summary>
internal class EmissionCallbackWrapper : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;
  protected TimePointStreamingEmitter emitter;

  internal delegate void SwigDelegateEmissionCallbackWrapper_0(IntPtr samples, uint sample_count);
  // Held here, so that the native side's pointer to it stays valid while this wrapper lives.
  private SwigDelegateEmissionCallbackWrapper_0 swigDelegate0;

  internal EmissionCallbackWrapper(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public EmissionCallbackWrapper(TimePointStreamingEmitter emitter) : this(oblano_timepointstreamingPINVOKE.new_EmissionCallbackWrapper(TimePointStreamingEmitter.getCPtr(emitter)), true) {
    swigDelegate0 = new SwigDelegateEmissionCallbackWrapper_0(emit);
    oblano_timepointstreamingPINVOKE.EmissionCallbackWrapper_director_connect(swigCPtr, swigDelegate0);
  }

  internal static HandleRef getCPtr(EmissionCallbackWrapper obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~EmissionCallbackWrapper() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          oblano_timepointstreamingPINVOKE.delete_EmissionCallbackWrapper(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// samples holds sample_count samples of getMaximumControlPointCount() BControlPointPersistent
  /// each, sample by sample; what it holds when this returns is emitted.
  /// </summary>
  protected virtual void emit(IntPtr samples, uint sample_count) {
  }

  public void setSuspended(bool suspended) {
    oblano_timepointstreamingPINVOKE.EmissionCallbackWrapper_setSuspended(swigCPtr, suspended);
  }

  public bool isSuspended() {
    bool ret = oblano_timepointstreamingPINVOKE.EmissionCallbackWrapper_isSuspended(swigCPtr);
    return ret;
  }

}

}
