using System;
using System.Runtime.InteropServices;

namespace Oblano {

/// <summary>
/// Describes one array; the wrapper owns its native copy and frees it in Dispose.
/// </summary>
public class DeviceInfo : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal DeviceInfo(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  ~DeviceInfo() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          oblanoPINVOKE.delete_DeviceInfo(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// Empty when the info names no array.
  /// </summary>
  public string getDeviceIdentifier() {
    string ret = oblanoPINVOKE.DeviceInfo_getDeviceIdentifier(swigCPtr);
    return ret;
  }

}

}
