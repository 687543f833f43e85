/*
 * Wraps a native list of AmplitudeModulationControlPoint objects.
 * AmplitudeModulationEmitter.update fills one and hands it to native code in a single call.
 * Elements are addressed by a uint index, and add and set rethrow any native error recorded during
 * the call. Lifetime follows the same owned-pointer scheme as the other wrappers.
 */
namespace Oblano {
  // This class describes a collection of amplitudePoints
  internal class ControlPointCollection : System.IDisposable {
    private System.Runtime.InteropServices.HandleRef swigCPtr;
    protected bool swigCMemOwn;

    internal ControlPointCollection(System.IntPtr cPtr, bool cMemoryOwn) {
      swigCMemOwn = cMemoryOwn;
      swigCPtr = new System.Runtime.InteropServices.HandleRef(this, cPtr);
    }

    /// <summary>
    /// Creation and deletion go through oblano_amplitudemodulationPINVOKE, not oblanoPINVOKE.
    /// </summary>
    public ControlPointCollection() : this(oblano_amplitudemodulationPINVOKE.new_ControlPointCollection(), true) {
    }

    internal static System.Runtime.InteropServices.HandleRef getCPtr(ControlPointCollection obj) {
      return (obj == null) ? new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero) : obj.swigCPtr;
    }

    ~ControlPointCollection() {
      Dispose();
    }

    /// <summary>
    /// A repeat call does nothing, since ownership is cleared before the native delete and the
    /// handle is zeroed under the lock.
    /// </summary>
    public virtual void Dispose() {
      lock(this) {
        if (swigCPtr.Handle != System.IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            oblano_amplitudemodulationPINVOKE.delete_ControlPointCollection(swigCPtr);
          }
          swigCPtr = new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero);
        }
        System.GC.SuppressFinalize(this);
      }
    }

    public uint length() {
      uint ret = oblano_amplitudemodulationPINVOKE.ControlPointCollection_length(swigCPtr);
      return ret;
    }

    public AmplitudeModulationControlPoint get(uint num) {
      // The returned wrapper is created with ownership true, so disposing or finalizing it deletes
      // the native object this getter returned. num is passed to native code as given; nothing is
      // checked on this side.
      AmplitudeModulationControlPoint ret = new AmplitudeModulationControlPoint(oblano_amplitudemodulationPINVOKE.ControlPointCollection_get(swigCPtr, num), true);
      return ret;
    }

    public void add(AmplitudeModulationControlPoint point) {
      // getCPtr turns a null point into a zero pointer. A native error recorded during the add is
      // rethrown here.
      oblano_amplitudemodulationPINVOKE.ControlPointCollection_add(swigCPtr, AmplitudeModulationControlPoint.getCPtr(point));
      if (oblano_amplitudemodulationPINVOKE.SWIGPendingException.Pending) throw oblano_amplitudemodulationPINVOKE.SWIGPendingException.Retrieve();
    }

    public void set(uint num, AmplitudeModulationControlPoint point) {
      oblano_amplitudemodulationPINVOKE.ControlPointCollection_set(swigCPtr, num, AmplitudeModulationControlPoint.getCPtr(point));
      if (oblano_amplitudemodulationPINVOKE.SWIGPendingException.Pending) throw oblano_amplitudemodulationPINVOKE.SWIGPendingException.Retrieve();
    }

    public void remove(uint num) {
      oblano_amplitudemodulationPINVOKE.ControlPointCollection_remove(swigCPtr, num);
    }

    public void clear() {
      oblano_amplitudemodulationPINVOKE.ControlPointCollection_clear(swigCPtr);
    }

    /// <summary>
    /// Returns a non-owning wrapper for the pointer that the native data call gives back, or null
    /// for a zero pointer. Disposing it frees nothing.
    /// </summary>
    public AmplitudeModulationControlPoint data() {
      System.IntPtr cPtr = oblano_amplitudemodulationPINVOKE.ControlPointCollection_data(swigCPtr);
      AmplitudeModulationControlPoint ret = (cPtr == System.IntPtr.Zero) ? null : new AmplitudeModulationControlPoint(cPtr, false);
      return ret;
    }

  }

}
