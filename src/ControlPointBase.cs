/*
 * Wraps a native control point that holds a position, an intensity and a phase angle. It uses the
 * same pointer-and-ownership lifetime scheme as the other wrappers here. Values can be read and
 * written through the get/set methods or through the position, intensity and phase_angle
 * properties, and each has its own native entry point. Constructors taking an NVector3 check for a
 * pending native error afterwards; the float-only ones do not.
 */
namespace Oblano {
  // This class describes the basic control point properties
  internal class ControlPointBase : System.IDisposable {
    private System.Runtime.InteropServices.HandleRef swigCPtr;
    /// <summary>
    /// Protected so that ControlPointPersistentBase can clear it in its own Dispose, before calling
    /// this class's Dispose.
    /// </summary>
    protected bool swigCMemOwn;

    internal ControlPointBase(System.IntPtr cPtr, bool cMemoryOwn) {
      swigCMemOwn = cMemoryOwn;
      swigCPtr = new System.Runtime.InteropServices.HandleRef(this, cPtr);
    }

    public ControlPointBase() : this(oblanoPINVOKE.new_ControlPointBase__SWIG_0(), true) {
    }

    public ControlPointBase(float x, float y, float z, float iintensity) : this(oblanoPINVOKE.new_ControlPointBase__SWIG_1(x, y, z, iintensity), true) {
    }

    /// <summary>
    /// getCPtr maps a null iposition to a zero pointer. Any error the native constructor records is
    /// rethrown once construction finishes.
    /// </summary>
    public ControlPointBase(NVector3 iposition, float iintensity) : this(oblanoPINVOKE.new_ControlPointBase__SWIG_2(NVector3.getCPtr(iposition), iintensity), true) {
      if (oblanoPINVOKE.SWIGPendingException.Pending) throw oblanoPINVOKE.SWIGPendingException.Retrieve();
    }

    public ControlPointBase(float x, float y, float z, float iintensity, float iphase_angle) : this(oblanoPINVOKE.new_ControlPointBase__SWIG_3(x, y, z, iintensity, iphase_angle), true) {
    }

    public ControlPointBase(NVector3 iposition, float iintensity, float iphase_angle) : this(oblanoPINVOKE.new_ControlPointBase__SWIG_4(NVector3.getCPtr(iposition), iintensity, iphase_angle), true) {
      if (oblanoPINVOKE.SWIGPendingException.Pending) throw oblanoPINVOKE.SWIGPendingException.Retrieve();
    }

    internal static System.Runtime.InteropServices.HandleRef getCPtr(ControlPointBase obj) {
      return (obj == null) ? new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero) : obj.swigCPtr;
    }

    ~ControlPointBase() {
      Dispose();
    }

    /// <summary>
    /// A repeat call does nothing: the flag is cleared before the delete and the handle is zeroed.
    /// The lock keeps concurrent calls from deleting twice.
    /// </summary>
    public virtual void Dispose() {
      lock(this) {
        if (swigCPtr.Handle != System.IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            oblanoPINVOKE.delete_ControlPointBase(swigCPtr);
          }
          swigCPtr = new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero);
        }
        System.GC.SuppressFinalize(this);
      }
    }

    public Vector3 getPosition() {
      System.IntPtr cPtr = oblanoPINVOKE.ControlPointBase_getPosition(swigCPtr);
      // Returns a fresh managed Vector3 copied from the native position, so changing it does not
      // move the point. To move it, use setPosition or the position property.
      return (cPtr == System.IntPtr.Zero) ? null : new Vector3(new NVector3(cPtr, false).x, new NVector3(cPtr, false).y, new NVector3(cPtr, false).z);
    }

    public void setPosition(NVector3 iposition) {
      oblanoPINVOKE.ControlPointBase_setPosition(swigCPtr, NVector3.getCPtr(iposition));
      if (oblanoPINVOKE.SWIGPendingException.Pending) throw oblanoPINVOKE.SWIGPendingException.Retrieve();
    }

    public float getIntensity() {
      float ret = oblanoPINVOKE.ControlPointBase_getIntensity(swigCPtr);
      return ret;
    }

    public void setIntensity(float iintensity) {
      oblanoPINVOKE.ControlPointBase_setIntensity(swigCPtr, iintensity);
    }

    public void setPhaseAngle(float arg0) {
      oblanoPINVOKE.ControlPointBase_setPhaseAngle(swigCPtr, arg0);
    }

    /// <summary>
    /// Has the native side set the phase angle itself, rather than taking a caller value as
    /// setPhaseAngle does.
    /// </summary>
    public void autoPhaseAngle() {
      oblanoPINVOKE.ControlPointBase_autoPhaseAngle(swigCPtr);
    }

    public float getPhaseAngle() {
      float ret = oblanoPINVOKE.ControlPointBase_getPhaseAngle(swigCPtr);
      return ret;
    }

    public NVector3 position {
      set {
        oblanoPINVOKE.ControlPointBase_position_set(swigCPtr, NVector3.getCPtr(value));
      } 
      get {
        System.IntPtr cPtr = oblanoPINVOKE.ControlPointBase_position_get(swigCPtr);
        // Unlike getPosition, this returns a non-owning NVector3 over the pointer the native
        // getter gives back, not a copied Vector3. Disposing it frees nothing.
        NVector3 ret = (cPtr == System.IntPtr.Zero) ? null : new NVector3(cPtr, false);
        return ret;
      } 
    }

    public float intensity {
      set {
        oblanoPINVOKE.ControlPointBase_intensity_set(swigCPtr, value);
      } 
      get {
        float ret = oblanoPINVOKE.ControlPointBase_intensity_get(swigCPtr);
        return ret;
      } 
    }

    public float phase_angle {
      set {
        oblanoPINVOKE.ControlPointBase_phase_angle_set(swigCPtr, value);
      } 
      get {
        float ret = oblanoPINVOKE.ControlPointBase_phase_angle_get(swigCPtr);
        return ret;
      } 
    }

  }
}
