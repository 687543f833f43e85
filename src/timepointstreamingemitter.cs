/*
 * Drives a native streaming emitter from managed code. The constructors create the native emitter,
 * and the plain methods forward sample rate, control-point count, start/stop and device queries
 * through oblano_timepointstreamingPINVOKE. Dispose frees the native emitter. A caller registers
 * an EmissionCallback with setEmissionCallback, and the native side then calls the wrapper's emit.
 * emit reads the last sample time, sampling interval and control-point count from the emitter,
 * turns the raw sample buffer into an OutputInterval of timestamped control points, and passes it
 * with the deadline to the user delegate. Suspend, resume and the suspended query act on the
 * registered wrapper.
 */
using System;
using System.Runtime.InteropServices;
using System.Collections.Generic;

namespace Oblano {
  public class TimePointStreamingEmitter: IDisposable, IEmitter {
    private HandleRef swigCPtr;
    protected bool swigCMemOwn;
    /// <summary>
    /// Holds the registered wrapper so it stays reachable from this emitter while native code can
    /// call it. It is null until setEmissionCallback runs, and until then suspendCallback,
    /// resumeCallback and isCallbackSuspended all return false.
    /// </summary>
    private CSEmissionCallbackWrapper managed_callback;

    internal TimePointStreamingEmitter(IntPtr cPtr, bool cMemoryOwn) {
      swigCMemOwn = cMemoryOwn;
      swigCPtr = new HandleRef(this, cPtr);
    }

    public TimePointStreamingEmitter() : this(oblano_timepointstreamingPINVOKE.new_TimePointStreamingEmitter__SWIG_0(), true) {
    }

    public TimePointStreamingEmitter(string idevice_identifier) : this(oblano_timepointstreamingPINVOKE.new_TimePointStreamingEmitter__SWIG_1(idevice_identifier), true) {
    }

    internal static HandleRef getCPtr(TimePointStreamingEmitter obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    ~TimePointStreamingEmitter() {
      Dispose();
    }

    public virtual void Dispose() {
      lock(this) {
        if(swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            oblano_timepointstreamingPINVOKE.delete_TimePointStreamingEmitter(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        GC.SuppressFinalize(this);
      }
    }

    public delegate void EmissionCallback(Oblano.TimePointStreamingEmitter emitter, Oblano.OutputInterval interval, Oblano.TimePoint deadline, object user_obj);
    private class CSEmissionCallbackWrapper : EmissionCallbackWrapper
    {
      private EmissionCallback callback_func;
      private object user_ptr;
      /// <summary>
      /// _interval and _deadline are built once per wrapper and refilled on every emit, so the
      /// callback receives the same objects each time and their contents are overwritten on the
      /// next interval.
      /// </summary>
      private OutputInterval _interval;
      private TimePoint _deadline;

      internal CSEmissionCallbackWrapper(TimePointStreamingEmitter emitter, EmissionCallback callback, object user_obj) : base(emitter)
      {
        // The capacity of 6 only presizes the list; emit clears it and adds one entry per sample,
        // whatever the sample count.
        this.emitter = emitter; this.callback_func = callback; this.user_ptr = user_obj; _interval =  new OutputInterval(new List<TimePointOnOutputInterval>(6)); _deadline = new TimePoint(0,0); 
      }

      /// <summary>
      /// Called from the native output thread once an interval. The interval's time points go on
      /// from the last sample time with no gap, one sampling interval apart, each over
      /// getMaximumControlPointCount() points of the native buffer; the deadline is that last
      /// sample time, before the interval's first sample.
      /// </summary>
      protected override unsafe void emit(IntPtr samples, uint sample_count)
      {
        // Time is carried as a running fraction counted in units of uint.MaxValue. The sampling
        // interval becomes seconds * unit + fractional, and each sample's second and fractional
        // part come from dividing the running fraction by unit.
        const ulong unit = uint.MaxValue;
        IntPtr last = emitter.getManagedLastSampleTime(), step = emitter.getManagedSamplingInterval();
        // Both native time values are read as an int64 second count at offset 0 and a 32-bit
        // fractional part at offset 8. The fractional part is cast through uint, so a set high bit
        // reads as a large positive value, not a negative one.
        long seconds = Marshal.ReadInt64(last);
        ulong fraction = (uint)Marshal.ReadInt32(last, 8);
        ulong interval = (ulong)Marshal.ReadInt64(step) * unit + (uint)Marshal.ReadInt32(step, 8);
        // The buffer holds count structs per sample, read in order by advancing point one struct
        // at a time, so emit consumes sample_count * count structs.
        int count = (int)emitter.getMaximumControlPointCount();
        BControlPointPersistent* point = (BControlPointPersistent*)samples;
        _deadline.sec = seconds;
        _deadline.fractional = (uint)fraction;
        _interval.tpoints.Clear();
        for (uint s = 0; s < sample_count; ++s)
        {
          // fraction advances before the time point is built, so the first sample lands one
          // interval after the last sample time. Example: with fraction = unit - 10 and an
          // interval of 20, fraction becomes unit + 10, which gives seconds + 1 and a fractional
          // part of 10.
          fraction += interval;
          var points = new List<TimePointStreamingControlPoint>(count);
          for (int c = 0; c < count; ++c)
            points.Add(new TimePointStreamingControlPoint(point++));
          _interval.tpoints.Add(new TimePointOnOutputInterval(seconds + (long)(fraction / unit), (uint)(fraction % unit), points));
        }
        // The user delegate runs synchronously inside emit; after it returns, the next emit may
        // clear and refill _interval.
        callback_func(emitter, _interval, _deadline, user_ptr);
      }

    }

    public bool setEmissionCallback(EmissionCallback callback, object user_obj)
    {
       CSEmissionCallbackWrapper oldWrapper = managed_callback;
       managed_callback = new CSEmissionCallbackWrapper(this, callback, user_obj);
       // The new wrapper is registered before the old one is let go. GC.KeepAlive keeps the old
       // wrapper reachable until the native side has been switched, so it cannot be collected
       // while still registered.
       bool ret = setManagedEmissionCallback(managed_callback);
       if (oldWrapper != null)
         GC.KeepAlive(oldWrapper);
       return ret;
    }
   public bool suspendCallback()
    {
      // With no registered wrapper there is nothing to suspend, so this returns false and changes
      // no state; resumeCallback behaves the same way.
      if (managed_callback != null)
      {
         managed_callback.setSuspended(true);
         return true;
      }
      else
         return false;
    }

    public bool resumeCallback()
    {
      if (managed_callback != null)
      {
         managed_callback.setSuspended(false);
         return true;
      }
      else
         return false;
    }

    public bool isCallbackSuspended()
    {
      if (managed_callback != null)
         return managed_callback.isSuspended();
      else
         return false;
    }
    public string getExtendedOption(string name)
    {
       string ret = getManagedExtendedOption (name);
       // An empty string from native is returned as null, so callers test for null to detect an
       // unset option.
       if (ret.Length > 0)
         return ret;
       else
         return null;
     }

    /// <summary>
    /// emit queries getMaximumControlPointCount on every interval, so a change here alters how many
    /// structs per sample the next emit reads from the buffer.
    /// </summary>
    public uint setMaximumControlPointCount(uint maximum_number_of_control_points) {
      uint ret = oblano_timepointstreamingPINVOKE.TimePointStreamingEmitter_setMaximumControlPointCount(swigCPtr, maximum_number_of_control_points);
      return ret;
    }

    public uint getMaximumControlPointCount() {
      uint ret = oblano_timepointstreamingPINVOKE.TimePointStreamingEmitter_getMaximumControlPointCount(swigCPtr);
      return ret;
    }

    public bool start() {
      bool ret = oblano_timepointstreamingPINVOKE.TimePointStreamingEmitter_start(swigCPtr);
      return ret;
    }

    public bool stop() {
      bool ret = oblano_timepointstreamingPINVOKE.TimePointStreamingEmitter_stop(swigCPtr);
      return ret;
    }

    public virtual void initialize() {
      oblano_timepointstreamingPINVOKE.TimePointStreamingEmitter_initialize(swigCPtr);
    }

    public bool isConnected() {
      bool ret = oblano_timepointstreamingPINVOKE.TimePointStreamingEmitter_isConnected(swigCPtr);
      return ret;
    }

    public float arrayWidth() {
      float ret = oblano_timepointstreamingPINVOKE.TimePointStreamingEmitter_arrayWidth(swigCPtr);
      return ret;
    }

    public float arrayDepth() {
      float ret = oblano_timepointstreamingPINVOKE.TimePointStreamingEmitter_arrayDepth(swigCPtr);
      return ret;
    }

    public float interactionSpaceWidth() {
      float ret = oblano_timepointstreamingPINVOKE.TimePointStreamingEmitter_interactionSpaceWidth(swigCPtr);
      return ret;
    }

    public float interactionSpaceHeight() {
      float ret = oblano_timepointstreamingPINVOKE.TimePointStreamingEmitter_interactionSpaceHeight(swigCPtr);
      return ret;
    }

    public float interactionSpaceDepth() {
      float ret = oblano_timepointstreamingPINVOKE.TimePointStreamingEmitter_interactionSpaceDepth(swigCPtr);
      return ret;
    }

    public uint getMaximumControlPointLimit() {
      uint ret = oblano_timepointstreamingPINVOKE.TimePointStreamingEmitter_getMaximumControlPointLimit(swigCPtr);
      return ret;
    }

    public uint setSampleRate(uint rate_hz) {
      uint ret = oblano_timepointstreamingPINVOKE.TimePointStreamingEmitter_setSampleRate(swigCPtr, rate_hz);
      return ret;
    }

    public uint getSampleRate() {
      uint ret = oblano_timepointstreamingPINVOKE.TimePointStreamingEmitter_getSampleRate(swigCPtr);
      return ret;
    }

    public uint getSampleRateLimit() {
      uint ret = oblano_timepointstreamingPINVOKE.TimePointStreamingEmitter_getSampleRateLimit(swigCPtr);
      return ret;
    }

    public bool setExtendedOption(string configuration_option, string configuration_value) {
      bool ret = oblano_timepointstreamingPINVOKE.TimePointStreamingEmitter_setExtendedOption(swigCPtr, configuration_option, configuration_value);
      return ret;
    }

    private uint getExtendedOption_internal(string configuration_option, string buffer, uint length) {
      uint ret = oblano_timepointstreamingPINVOKE.TimePointStreamingEmitter_getExtendedOption_internal(swigCPtr, configuration_option, buffer, length);
      return ret;
    }

    public bool reset()
    {
      bool ret = oblano_timepointstreamingPINVOKE.TimePointStreamingEmitter_reset(swigCPtr);
      return ret;
    }

    public DeviceInfo getDeviceInfo() {
      // true: the caller owns the returned DeviceInfo, and disposing it releases its native
      // object.
      DeviceInfo ret = new DeviceInfo(oblano_timepointstreamingPINVOKE.TimePointStreamingEmitter_getDeviceInfo(swigCPtr), true);
      return ret;
    }

    public IntPtr getStateEmitter()
    {
      // Returns the raw native pointer with no wrapper and no ownership taken.
      return oblano_timepointstreamingPINVOKE.TimePointStreamingEmitter_getStateEmitter(swigCPtr);
    }


    internal bool setManagedEmissionCallback(EmissionCallbackWrapper wrapper) {
      bool ret = oblano_timepointstreamingPINVOKE.TimePointStreamingEmitter_setManagedEmissionCallback(swigCPtr, EmissionCallbackWrapper.getCPtr(wrapper));
      return ret;
    }

    /// <summary>
    /// This and getManagedLastSampleTime return pointers into native memory that emit reads with
    /// Marshal, not managed structs.
    /// </summary>
    private IntPtr getManagedSamplingInterval() {
      IntPtr ret = oblano_timepointstreamingPINVOKE.TimePointStreamingEmitter_getManagedSamplingInterval(swigCPtr);
      return ret;
    }

    private IntPtr getManagedLastSampleTime() {
      IntPtr ret = oblano_timepointstreamingPINVOKE.TimePointStreamingEmitter_getManagedLastSampleTime(swigCPtr);
      return ret;
    }

    private string getManagedExtendedOption(string option) {
      string ret = oblano_timepointstreamingPINVOKE.TimePointStreamingEmitter_getManagedExtendedOption(swigCPtr, option);
      return ret;
    }

  }

}
