/*
 * Provides the public amplitude-modulation API. AmplitudeModulationControlPoint describes one
 * point with position, intensity, frequency and phase angle. AmplitudeModulationEmitter sends sets
 * of such points to native code and exposes the device's sizes, limits and settings. Both wrap
 * native objects through oblano_amplitudemodulationPINVOKE, using the owned-pointer lifetime found
 * elsewhere in the namespace. Public members take managed Vector3 and IEnumerable values and
 * convert them to NVector3 and ControlPointCollection before each native call.
 */
namespace Oblano {
  // This class describes the basic control point properties
  // Managed wrapper for return values to keep the standard API
  public class AmplitudeModulationControlPoint : System.IDisposable {
    private System.Runtime.InteropServices.HandleRef swigCPtr;
    /// <summary>
    /// True for every public constructor. It is false for views, such as the one
    /// ControlPointCollection.data returns, which must not delete native memory.
    /// </summary>
    protected bool swigCMemOwn;

    internal AmplitudeModulationControlPoint(System.IntPtr cPtr, bool cMemoryOwn) {
      swigCMemOwn = cMemoryOwn;
      swigCPtr = new System.Runtime.InteropServices.HandleRef(this, cPtr);
    }

    /// <summary>
    /// The Vector3 overloads copy pos into an owning NVector3 and delegate to the internal NVector3
    /// constructors, which check for a pending native error.
    /// </summary>
    public AmplitudeModulationControlPoint(Vector3 pos, float intensity, float frequency) : this(new NVector3(pos.x, pos.y, pos.z), intensity, frequency) {
    }

    public AmplitudeModulationControlPoint(Vector3 pos, float intensity) : this(new NVector3(pos.x, pos.y, pos.z), intensity) {
    }

    public AmplitudeModulationControlPoint(float x, float y, float z, float intensity, float frequency) : this(oblano_amplitudemodulationPINVOKE.new_AmplitudeModulationControlPoint__SWIG_0(x, y, z, intensity, frequency), true) {
    }

    /// <summary>
    /// No frequency is passed; the native constructor decides it.
    /// </summary>
    public AmplitudeModulationControlPoint(float x, float y, float z, float intensity) : this(oblano_amplitudemodulationPINVOKE.new_AmplitudeModulationControlPoint__SWIG_1(x, y, z, intensity), true) {
    }

    internal AmplitudeModulationControlPoint(NVector3 position, float intensity, float frequency) : this(oblano_amplitudemodulationPINVOKE.new_AmplitudeModulationControlPoint__SWIG_2(NVector3.getCPtr(position), intensity, frequency), true) {
      if (oblano_amplitudemodulationPINVOKE.SWIGPendingException.Pending) throw oblano_amplitudemodulationPINVOKE.SWIGPendingException.Retrieve();
    }

    internal AmplitudeModulationControlPoint(NVector3 position, float intensity) : this(oblano_amplitudemodulationPINVOKE.new_AmplitudeModulationControlPoint__SWIG_3(NVector3.getCPtr(position), intensity), true) {
      if (oblano_amplitudemodulationPINVOKE.SWIGPendingException.Pending) throw oblano_amplitudemodulationPINVOKE.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// Only the six-argument forms set a phase angle at construction.
    /// </summary>
    public AmplitudeModulationControlPoint(float x, float y, float z, float intensity, float frequency, float phase_angle) : this(oblano_amplitudemodulationPINVOKE.new_AmplitudeModulationControlPoint__SWIG_4(x, y, z, intensity, frequency, phase_angle), true) {
    }

    internal AmplitudeModulationControlPoint(NVector3 position, float intensity, float frequency, float phase_angle) : this(oblano_amplitudemodulationPINVOKE.new_AmplitudeModulationControlPoint__SWIG_5(NVector3.getCPtr(position), intensity, frequency, phase_angle), true) {
      if (oblano_amplitudemodulationPINVOKE.SWIGPendingException.Pending) throw oblano_amplitudemodulationPINVOKE.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// Creates a separate native point owned by the new wrapper. A null other becomes a zero
    /// pointer, and any native error is rethrown.
    /// </summary>
    public AmplitudeModulationControlPoint(AmplitudeModulationControlPoint other) : this(oblano_amplitudemodulationPINVOKE.new_AmplitudeModulationControlPoint__SWIG_6(AmplitudeModulationControlPoint.getCPtr(other)), true) {
      if (oblano_amplitudemodulationPINVOKE.SWIGPendingException.Pending) throw oblano_amplitudemodulationPINVOKE.SWIGPendingException.Retrieve();
    }

    internal static System.Runtime.InteropServices.HandleRef getCPtr(AmplitudeModulationControlPoint obj) {
      return (obj == null) ? new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero) : obj.swigCPtr;
    }

    ~AmplitudeModulationControlPoint() {
      Dispose();
    }

    /// <summary>
    /// A repeat call does nothing: ownership is cleared before the native delete and the handle is
    /// zeroed under the lock.
    /// </summary>
    public virtual void Dispose() {
      lock(this) {
        if (swigCPtr.Handle != System.IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            oblano_amplitudemodulationPINVOKE.delete_AmplitudeModulationControlPoint(swigCPtr);
          }
          swigCPtr = new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero);
        }
        System.GC.SuppressFinalize(this);
      }
    }

    /// <summary>
    /// Copies pos into an owning NVector3 and calls the internal overload, which rethrows any
    /// native error.
    /// </summary>
    public void setPosition(Vector3 pos) {
      setPosition(new NVector3(pos.x, pos.y, pos.z));
    }

    public Vector3 getPosition() {
      System.IntPtr cPtr = oblano_amplitudemodulationPINVOKE.AmplitudeModulationControlPoint_getPosition(swigCPtr);
      // Returns null for a zero pointer. Otherwise x, y and z are read through three non-owning
      // views of the native vector into a new Vector3.
      return (cPtr == System.IntPtr.Zero) ? null : new Vector3(new NVector3(cPtr, false).x, new NVector3(cPtr, false).y, new NVector3(cPtr, false).z);
    }

    internal void setPosition(NVector3 position) {
      oblano_amplitudemodulationPINVOKE.AmplitudeModulationControlPoint_setPosition(swigCPtr, NVector3.getCPtr(position));
      if (oblano_amplitudemodulationPINVOKE.SWIGPendingException.Pending) throw oblano_amplitudemodulationPINVOKE.SWIGPendingException.Retrieve();
    }

    public float getIntensity() {
      float ret = oblano_amplitudemodulationPINVOKE.AmplitudeModulationControlPoint_getIntensity(swigCPtr);
      return ret;
    }

    public void setIntensity(float intensity) {
      oblano_amplitudemodulationPINVOKE.AmplitudeModulationControlPoint_setIntensity(swigCPtr, intensity);
    }

    public float getFrequency() {
      float ret = oblano_amplitudemodulationPINVOKE.AmplitudeModulationControlPoint_getFrequency(swigCPtr);
      return ret;
    }

    public void setFrequency(float frequency) {
      oblano_amplitudemodulationPINVOKE.AmplitudeModulationControlPoint_setFrequency(swigCPtr, frequency);
    }

    public void setPhaseAngle(float phase_angle) {
      oblano_amplitudemodulationPINVOKE.AmplitudeModulationControlPoint_setPhaseAngle(swigCPtr, phase_angle);
    }

    /// <summary>
    /// Has native code set the phase angle itself, rather than taking one from setPhaseAngle.
    /// </summary>
    public void autoPhaseAngle() {
      oblano_amplitudemodulationPINVOKE.AmplitudeModulationControlPoint_autoPhaseAngle(swigCPtr);
    }

    public float getPhaseAngle() {
      float ret = oblano_amplitudemodulationPINVOKE.AmplitudeModulationControlPoint_getPhaseAngle(swigCPtr);
      return ret;
    }
  }

  // This class enables a user to update the control point based amplitude modulation in the interaction space.
  // Managed wrapper for return values to keep the standard API
  public class AmplitudeModulationEmitter : System.IDisposable, IEmitter {
    private System.Runtime.InteropServices.HandleRef swigCPtr;
    protected bool swigCMemOwn;

    internal AmplitudeModulationEmitter(System.IntPtr cPtr, bool cMemoryOwn) {
      swigCMemOwn = cMemoryOwn;
      swigCPtr = new System.Runtime.InteropServices.HandleRef(this, cPtr);
    }

    public AmplitudeModulationEmitter() : this(oblano_amplitudemodulationPINVOKE.new_AmplitudeModulationEmitter__SWIG_0(), true) {
    }

    /// <summary>
    /// Hands idevice_identifier to the native constructor. The parameterless overload omits it.
    /// </summary>
    public AmplitudeModulationEmitter(string idevice_identifier) : this(oblano_amplitudemodulationPINVOKE.new_AmplitudeModulationEmitter__SWIG_1(idevice_identifier), true) {
    }

    internal static System.Runtime.InteropServices.HandleRef getCPtr(AmplitudeModulationEmitter obj) {
      return (obj == null) ? new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero) : obj.swigCPtr;
    }

    ~AmplitudeModulationEmitter() {
      Dispose();
    }

    /// <summary>
    /// Same guarded, repeat-safe release as the point wrapper. After it runs, every native forward
    /// receives a zero handle.
    /// </summary>
    public virtual void Dispose() {
      lock(this) {
        if (swigCPtr.Handle != System.IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            oblano_amplitudemodulationPINVOKE.delete_AmplitudeModulationEmitter(swigCPtr);
          }
          swigCPtr = new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero);
        }
        System.GC.SuppressFinalize(this);
      }
    }

    /// <summary>
    /// Copies the points, in enumeration order, into a new native ControlPointCollection and sends
    /// it in one native call. An empty sequence sends an empty collection, and a null sequence
    /// throws at foreach. A native error in add stops the copy and propagates before anything is
    /// sent. Each call builds its own collection and makes one native add per point.
    /// </summary>
    public bool update(System.Collections.Generic.IEnumerable<AmplitudeModulationControlPoint> points) {
      ControlPointCollection collection = new ControlPointCollection();
      foreach (AmplitudeModulationControlPoint point in points) {
        collection.add(point);
      }
      return update_internal(collection);
    }

    public string getExtendedOption(string name) {
      // An empty native result is mapped to null, so callers cannot tell an empty value from an
      // absent one.
      string s = getManagedExtendedOption(name);
      if (s.Length > 0)
        return s;
      else
        return null;
    }

    /// <summary>
    /// Virtual, unlike the other native forwards, so a subclass can change initialization.
    /// </summary>
    public virtual void initialize() {
      oblano_amplitudemodulationPINVOKE.AmplitudeModulationEmitter_initialize(swigCPtr);
    }

    public bool isConnected() {
      bool ret = oblano_amplitudemodulationPINVOKE.AmplitudeModulationEmitter_isConnected(swigCPtr);
      return ret;
    }

    public bool stop() {
      bool ret = oblano_amplitudemodulationPINVOKE.AmplitudeModulationEmitter_stop(swigCPtr);
      return ret;
    }

    public float arrayWidth() {
      float ret = oblano_amplitudemodulationPINVOKE.AmplitudeModulationEmitter_arrayWidth(swigCPtr);
      return ret;
    }

    public float arrayDepth() {
      float ret = oblano_amplitudemodulationPINVOKE.AmplitudeModulationEmitter_arrayDepth(swigCPtr);
      return ret;
    }

    public float interactionSpaceWidth() {
      float ret = oblano_amplitudemodulationPINVOKE.AmplitudeModulationEmitter_interactionSpaceWidth(swigCPtr);
      return ret;
    }

    public float interactionSpaceHeight() {
      float ret = oblano_amplitudemodulationPINVOKE.AmplitudeModulationEmitter_interactionSpaceHeight(swigCPtr);
      return ret;
    }

    public float interactionSpaceDepth() {
      float ret = oblano_amplitudemodulationPINVOKE.AmplitudeModulationEmitter_interactionSpaceDepth(swigCPtr);
      return ret;
    }

    public uint getMaximumControlPointLimit() {
      uint ret = oblano_amplitudemodulationPINVOKE.AmplitudeModulationEmitter_getMaximumControlPointLimit(swigCPtr);
      return ret;
    }

    /// <summary>
    /// Returns whatever uint the native setter reports. This wrapper does not compare rate_hz with
    /// getSampleRateLimit.
    /// </summary>
    public uint setSampleRate(uint rate_hz) {
      uint ret = oblano_amplitudemodulationPINVOKE.AmplitudeModulationEmitter_setSampleRate(swigCPtr, rate_hz);
      return ret;
    }

    public uint getSampleRate() {
      uint ret = oblano_amplitudemodulationPINVOKE.AmplitudeModulationEmitter_getSampleRate(swigCPtr);
      return ret;
    }

    public uint getSampleRateLimit() {
      uint ret = oblano_amplitudemodulationPINVOKE.AmplitudeModulationEmitter_getSampleRateLimit(swigCPtr);
      return ret;
    }

    public bool setExtendedOption(string configuration_option, string configuration_value) {
      bool ret = oblano_amplitudemodulationPINVOKE.AmplitudeModulationEmitter_setExtendedOption(swigCPtr, configuration_option, configuration_value);
      return ret;
    }

    /// <summary>
    /// Buffer-and-length form of the option query. The public getExtendedOption goes through
    /// getManagedExtendedOption instead.
    /// </summary>
    private uint getExtendedOption_internal(string configuration_option, string buffer, uint length) {
      uint ret = oblano_amplitudemodulationPINVOKE.AmplitudeModulationEmitter_getExtendedOption_internal(swigCPtr, configuration_option, buffer, length);
      return ret;
    }

    public bool reset() {
      bool ret = oblano_amplitudemodulationPINVOKE.AmplitudeModulationEmitter_reset(swigCPtr);
      return ret;
    }

    public DeviceInfo getDeviceInfo() {
      // The DeviceInfo is created with ownership true, so disposing it deletes the native object
      // it wraps.
      DeviceInfo ret = new DeviceInfo(oblano_amplitudemodulationPINVOKE.AmplitudeModulationEmitter_getDeviceInfo(swigCPtr), true);
      return ret;
    }

    public SWIGTYPE_p_void getStateEmitter() {
      System.IntPtr cPtr = oblano_amplitudemodulationPINVOKE.AmplitudeModulationEmitter_getStateEmitter(swigCPtr);
      // Returns a non-owning wrapper around the untyped pointer, or null for zero. Disposing it
      // frees nothing.
      SWIGTYPE_p_void ret = (cPtr == System.IntPtr.Zero) ? null : new SWIGTYPE_p_void(cPtr, false);
      return ret;
    }

    /// <summary>
    /// Called by update with a filled collection. Native errors recorded during the send are
    /// rethrown before the boolean result is returned.
    /// </summary>
    internal bool update_internal(ControlPointCollection points) {
      bool ret = oblano_amplitudemodulationPINVOKE.AmplitudeModulationEmitter_update_internal(swigCPtr, ControlPointCollection.getCPtr(points));
      if (oblano_amplitudemodulationPINVOKE.SWIGPendingException.Pending) throw oblano_amplitudemodulationPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    private string getManagedExtendedOption(string option) {
      string ret = oblano_amplitudemodulationPINVOKE.AmplitudeModulationEmitter_getManagedExtendedOption(swigCPtr, option);
      return ret;
    }
  }

}
