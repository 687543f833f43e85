/*
 * Exposes the native library object. It holds a native handle and forwards device queries,
 * priority settings and configuration reloads to oblanoPINVOKE. Device lists come back as native
 * StringList or DeviceInfoList wrappers and are copied into managed arrays with LINQ ToArray. A
 * lookup by identifier returns null when the native record's identifier is empty. The logging
 * interface is fetched once and cached in a field. The native object is deleted on Dispose only
 * when the ownership flag is set, as it is for both public constructors.
 */
namespace Oblano {
using System;
using System.Runtime.InteropServices;
using System.Linq;


/*
 * This is a hand-written wrapper, using the native-to-C# wrapper
 * underneath.
 */

public class OblanoLibrary : IDisposable {

  private System.Runtime.InteropServices.HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal OblanoLibrary(IntPtr cPtr, bool cMemoryOwn)
  {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  public OblanoLibrary()
    : this(oblanoPINVOKE.new_OblanoLibrary__SWIG_0(), true)
  {
  }

  /// <summary>
  /// Copies another library object on the native side; a null argument is passed as a zero handle.
  /// Any exception the native copy records is rethrown once construction finishes.
  /// </summary>
  public OblanoLibrary(OblanoLibrary other)
    : this(oblanoPINVOKE.new_OblanoLibrary__SWIG_1(OblanoLibrary.getCPtr(other)), true)
  {
    if (oblanoPINVOKE.SWIGPendingException.Pending) {
      throw oblanoPINVOKE.SWIGPendingException.Retrieve();
    }
  }

   public string[] getDeviceIdentifiers()
   {
      // ToArray walks the native list through its enumerator, reading each identifier into a new
      // managed array.
      return getManagedDeviceIdentifiers().ToArray();
   }

   public DeviceInfo[] getDeviceInfos()
   {
      // Same as the identifier version, but enumerating the native DeviceInfoList and copying its
      // entries into an array.
      return getManagedDeviceInfos().ToArray();
   }

  internal static System.Runtime.InteropServices.HandleRef getCPtr(OblanoLibrary obj)
  {
    return (obj == null) ? new System.Runtime.InteropServices.HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

   ~OblanoLibrary() {
      Dispose();
   }

  public virtual void Dispose()
  {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          oblanoPINVOKE.delete_OblanoLibrary(swigCPtr);
        }
        swigCPtr = new System.Runtime.InteropServices.HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

   /// <summary>
   /// Filled on the first call to getLoggingInterface and returned unchanged afterwards. The
   /// wrapper is built with a false ownership argument.
   /// </summary>
   private LoggingExternalInterface _loggingInterface;
   public LoggingExternalInterface getLoggingInterface()
   {
      if (_loggingInterface == null)
      {
         _loggingInterface = getLoggingInterface_internal();
      }
      return _loggingInterface;
   }

   public DeviceInfo getDeviceInfoByIdentifier(string identifier)
   {
      DeviceInfo result = getDeviceInfoByIdentifier_internal(identifier);
      // The native lookup always yields a record. One whose identifier has zero length is treated
      // as not found, so callers get null.
      if (result.getDeviceIdentifier().Length > 0) return result;
      return null;
   }

  private uint getDeviceCount() {
    uint ret = oblanoPINVOKE.OblanoLibrary_getDeviceCount(swigCPtr);
    return ret;
  }

  private uint getDeviceIdentifier(uint device_index, string name_buffer, uint buffer_size) {
    uint ret = oblanoPINVOKE.OblanoLibrary_getDeviceIdentifier(swigCPtr, device_index, name_buffer, buffer_size);
    return ret;
  }

  /// <summary>
  /// Returns the raw native record even when nothing matched; getDeviceInfoByIdentifier adds the
  /// empty-identifier check.
  /// </summary>
  public DeviceInfo getDeviceInfoByIdentifier_internal(string device_identifier) {
    DeviceInfo ret = new DeviceInfo(oblanoPINVOKE.OblanoLibrary_getDeviceInfoByIdentifier_internal(swigCPtr, device_identifier), true);
    return ret;
  }

  private DeviceInfo getDeviceInfoByIndex(uint device_index) {
    DeviceInfo ret = new DeviceInfo(oblanoPINVOKE.OblanoLibrary_getDeviceInfoByIndex(swigCPtr, device_index), true);
    return ret;
  }

  public bool isDeviceConnected(string device_identifier) {
    bool ret = oblanoPINVOKE.OblanoLibrary_isDeviceConnected(swigCPtr, device_identifier);
    return ret;
  }

  public bool isDeviceClaimed(string device_identifier) {
    bool ret = oblanoPINVOKE.OblanoLibrary_isDeviceClaimed(swigCPtr, device_identifier);
    return ret;
  }

  private LoggingExternalInterface getLoggingInterface_internal() {
    // Ownership is passed as false here, unlike the device records and lists, which are wrapped as
    // owned.
    LoggingExternalInterface ret = new LoggingExternalInterface(oblanoPINVOKE.OblanoLibrary_getLoggingInterface_internal(swigCPtr), false);
    return ret;
  }

  public bool isProcessPriorityManagementAllowed() {
    bool ret = oblanoPINVOKE.OblanoLibrary_isProcessPriorityManagementAllowed(swigCPtr);
    return ret;
  }

  public bool isThreadPriorityManagementAllowed() {
    bool ret = oblanoPINVOKE.OblanoLibrary_isThreadPriorityManagementAllowed(swigCPtr);
    return ret;
  }

  public void setProcessPriorityManagementAllowed(bool allowed) {
    oblanoPINVOKE.OblanoLibrary_setProcessPriorityManagementAllowed(swigCPtr, allowed);
  }

  public void setThreadPriorityManagementAllowed(bool allowed) {
    oblanoPINVOKE.OblanoLibrary_setThreadPriorityManagementAllowed(swigCPtr, allowed);
  }

  /// <summary>
  /// Both overloads return the native success flag unchanged; the second passes a directory string
  /// through.
  /// </summary>
  public bool reloadHardwareConfigurations() {
    bool ret = oblanoPINVOKE.OblanoLibrary_reloadHardwareConfigurations__SWIG_0(swigCPtr);
    return ret;
  }

  public bool reloadHardwareConfigurations(string directory) {
    bool ret = oblanoPINVOKE.OblanoLibrary_reloadHardwareConfigurations__SWIG_1(swigCPtr, directory);
    return ret;
  }

  private StringList getManagedDeviceIdentifiers() {
    // The returned native list is wrapped as owned, so it is deleted when this wrapper is disposed
    // or finalized.
    StringList ret = new StringList(oblanoPINVOKE.OblanoLibrary_getManagedDeviceIdentifiers(swigCPtr), true);
    return ret;
  }

  private DeviceInfoList getManagedDeviceInfos() {
    DeviceInfoList ret = new DeviceInfoList(oblanoPINVOKE.OblanoLibrary_getManagedDeviceInfos(swigCPtr), true);
    return ret;
  }

}

}
