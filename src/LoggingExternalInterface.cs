using System;
using System.Runtime.InteropServices;

namespace Oblano {

/// <summary>
/// The library's logging interface. OblanoLibrary hands it out without ownership, so its Dispose
/// frees nothing.
/// </summary>
public class LoggingExternalInterface : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal LoggingExternalInterface(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  ~LoggingExternalInterface() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          oblanoPINVOKE.delete_LoggingExternalInterface(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

}

}
