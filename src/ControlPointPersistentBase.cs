/*
 * Extends ControlPointBase with a uint identifier given at construction and read back with getID.
 * It holds two pointers to the same native object. The base class keeps the pointer after the
 * native upcast, and this class keeps the original pointer for its own calls and for deletion.
 * Dispose releases this level first and then calls base.Dispose.
 */
namespace Oblano
{
  // This class describes the extended base options for a control point.
  internal class ControlPointPersistentBase : ControlPointBase {
    /// <summary>
    /// Hides the base field of the same name. It holds the original pointer, while the base holds
    /// the upcast one.
    /// </summary>
    private System.Runtime.InteropServices.HandleRef swigCPtr;

    /// <summary>
    /// The upcast runs before this body, so the base is built with the base-typed pointer and the
    /// same ownership flag.
    /// </summary>
    internal ControlPointPersistentBase(System.IntPtr cPtr, bool cMemoryOwn) : base(oblanoPINVOKE.ControlPointPersistentBase_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new System.Runtime.InteropServices.HandleRef(this, cPtr);
    }

    public ControlPointPersistentBase(uint iid) : this(oblanoPINVOKE.new_ControlPointPersistentBase__SWIG_0(iid), true) {
    }

    public ControlPointPersistentBase(uint iid, ControlPointBase cp_base) : this(oblanoPINVOKE.new_ControlPointPersistentBase__SWIG_1(iid, ControlPointBase.getCPtr(cp_base)), true) {
      if (oblanoPINVOKE.SWIGPendingException.Pending) throw oblanoPINVOKE.SWIGPendingException.Retrieve();
    }

    public ControlPointPersistentBase(float x, float y, float z, float iintensity, uint iid) : this(oblanoPINVOKE.new_ControlPointPersistentBase__SWIG_2(x, y, z, iintensity, iid), true) {
    }

    public ControlPointPersistentBase(NVector3 iposition, float iintensity, uint iid) : this(oblanoPINVOKE.new_ControlPointPersistentBase__SWIG_3(NVector3.getCPtr(iposition), iintensity, iid), true) {
      if (oblanoPINVOKE.SWIGPendingException.Pending) throw oblanoPINVOKE.SWIGPendingException.Retrieve();
    }

    public ControlPointPersistentBase(float x, float y, float z, float iintensity, float iphase_angle, uint iid) : this(oblanoPINVOKE.new_ControlPointPersistentBase__SWIG_4(x, y, z, iintensity, iphase_angle, iid), true) {
    }

    public ControlPointPersistentBase(NVector3 iposition, float iintensity, float iphase_angle, uint iid) : this(oblanoPINVOKE.new_ControlPointPersistentBase__SWIG_5(NVector3.getCPtr(iposition), iintensity, iphase_angle, iid), true) {
      if (oblanoPINVOKE.SWIGPendingException.Pending) throw oblanoPINVOKE.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// Hides the base getCPtr, so this type's callers receive the original pointer rather than the
    /// upcast one.
    /// </summary>
    internal static new System.Runtime.InteropServices.HandleRef getCPtr(ControlPointPersistentBase obj) {
      return (obj == null) ? new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero) : obj.swigCPtr;
    }

    ~ControlPointPersistentBase() {
      Dispose();
    }

    public override void Dispose() {
      lock(this) {
        if (swigCPtr.Handle != System.IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            oblanoPINVOKE.delete_ControlPointPersistentBase(swigCPtr);
          }
          swigCPtr = new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero);
        }
        System.GC.SuppressFinalize(this);
        // By now swigCMemOwn has been cleared here, so the base skips its own native delete and
        // only zeroes its handle. The native object is therefore deleted once.
        base.Dispose();
      }
    }

    public uint getID() {
      uint ret = oblanoPINVOKE.ControlPointPersistentBase_getID(swigCPtr);
      return ret;
    }
  }

}
