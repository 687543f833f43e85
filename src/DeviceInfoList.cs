using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Oblano {

/// <summary>
/// A native list of device infos. Each item that enumeration yields owns a native copy of its own,
/// so the items outlive the list.
/// </summary>
internal class DeviceInfoList : IDisposable, IEnumerable<DeviceInfo> {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal DeviceInfoList(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  ~DeviceInfoList() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          oblanoPINVOKE.delete_DeviceInfoList(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public IEnumerator<DeviceInfo> GetEnumerator() {
    uint count = oblanoPINVOKE.DeviceInfoList_size(swigCPtr);
    for (uint i = 0; i < count; ++i) {
      yield return new DeviceInfo(oblanoPINVOKE.DeviceInfoList_getitemcopy(swigCPtr, i), true);
    }
  }

  IEnumerator IEnumerable.GetEnumerator() {
    return GetEnumerator();
  }

}

}
