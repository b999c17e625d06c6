using System;
using System.Runtime.InteropServices;
using Brimeto.Brasatec.DriverProxy.Vision.Wrapper;

namespace Brimeto.Brasatec.DriverProxy.Common.Wrapper {

/// <summary>
/// Wraps the native event sent when a running calibration moves to another step. The native side
/// owns the event and its step; both are valid only while the callback runs.
/// </summary>
public class CalibrationStepChangedEventProxy : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal CalibrationStepChangedEventProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(CalibrationStepChangedEventProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~CalibrationStepChangedEventProxy() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          BrimetoBrasatecVisionPINVOKE.delete_CalibrationStepChangedEventProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public override bool Equals(object obj) {
    bool equal = false;
    if (obj is CalibrationStepChangedEventProxy)
      equal = (((CalibrationStepChangedEventProxy)obj).swigCPtr.Handle.ToInt64() == this.swigCPtr.Handle.ToInt64());
    return equal;
  }

  public override int GetHashCode() {
    return (int)this.swigCPtr.Handle.ToInt64();
  }

  public ICalibrationStepProxy getStep() {
    IntPtr cPtr = BrimetoBrasatecVisionPINVOKE.CalibrationStepChangedEventProxy_getStep(swigCPtr);
    // The event owns the step, so the returned wrapper frees nothing when disposed.
    ICalibrationStepProxy ret = (cPtr == IntPtr.Zero) ? null : new ICalibrationStepProxy(cPtr, false);
    if (BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
