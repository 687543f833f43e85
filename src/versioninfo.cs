/*
 * Reads build and version facts from a native version record through read-only properties, each of
 * which fetches its value with a fresh oblanoPINVOKE call on every get. The public constructor
 * creates and owns the record, and Dispose frees it once. After Dispose, every get passes a zero
 * handle to native.
 */
using System;
using System.Runtime.InteropServices;

namespace Oblano {

public class VersionInfo : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal VersionInfo(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public VersionInfo() : this(oblanoPINVOKE.new_VersionInfo(), true) {
  }

  internal static HandleRef getCPtr(VersionInfo obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~VersionInfo() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        // Only an owning wrapper calls delete_VersionInfo. Clearing swigCMemOwn first stops a
        // second call from deleting the record again.
        if (swigCMemOwn) {
          swigCMemOwn = false;
          oblanoPINVOKE.delete_VersionInfo(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public string VersionString {
    get {
      string ret = oblanoPINVOKE.VersionInfo_VersionString_get(swigCPtr);
      return ret;
    } 
  }

  public string LongVersionString {
    get {
      string ret = oblanoPINVOKE.VersionInfo_LongVersionString_get(swigCPtr);
      return ret;
    } 
  }

  public string BuildDate {
    get {
      string ret = oblanoPINVOKE.VersionInfo_BuildDate_get(swigCPtr);
      return ret;
    } 
  }

  public string PlatformName {
    get {
      string ret = oblanoPINVOKE.VersionInfo_PlatformName_get(swigCPtr);
      return ret;
    } 
  }

  public string VariantName {
    get {
      string ret = oblanoPINVOKE.VersionInfo_VariantName_get(swigCPtr);
      return ret;
    } 
  }

  /// <summary>
  /// Unsigned here, while the oblano version constants are int; cast before comparing.
  /// </summary>
  public uint MajorVersion {
    get {
      uint ret = oblanoPINVOKE.VersionInfo_MajorVersion_get(swigCPtr);
      return ret;
    } 
  }

  public uint MinorVersion {
    get {
      uint ret = oblanoPINVOKE.VersionInfo_MinorVersion_get(swigCPtr);
      return ret;
    } 
  }

  public uint PatchVersion {
    get {
      uint ret = oblanoPINVOKE.VersionInfo_PatchVersion_get(swigCPtr);
      return ret;
    } 
  }

}

}
