/*
 * Gives managed code a handle on a native calibration step, reading its name and index from native
 * code on each call. The wrappers handed out by ICalibrationStepVector.getitem and
 * CalibrationStepChangedEventProxy.getStep pass false for ownership, so disposing them frees
 * nothing.
 */
using System;
using System.Runtime.InteropServices;
using Brimeto.Brasatec.DriverProxy.Vision.Wrapper;

namespace Brimeto.Brasatec.DriverProxy.Common.Wrapper {

/// <summary>
/// Wraps one native calibration step: its name and its position in the calibration.
/// </summary>
public class ICalibrationStepProxy : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal ICalibrationStepProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ICalibrationStepProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ICalibrationStepProxy() {
    Dispose();
  }

  /// <summary>
  /// With the flag false, as for every wrapper from getitem or getStep, this only clears the
  /// handle.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          BrimetoBrasatecVisionPINVOKE.delete_ICalibrationStepProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// Equality by native address: a step reached through the vector and again through a step-changed
  /// event gives two wrappers that compare equal.
  /// </summary>
  public override bool Equals(object obj) {
    bool equal = false;
    if (obj is ICalibrationStepProxy)
      equal = (((ICalibrationStepProxy)obj).swigCPtr.Handle.ToInt64() == this.swigCPtr.Handle.ToInt64());
    return equal;
  }

  /// <summary>
  /// Low 32 bits of the native address; equal wrappers hash alike.
  /// </summary>
  public override int GetHashCode() {
    return (int)this.swigCPtr.Handle.ToInt64();
  }

  public virtual string getName() {
    // Each call fetches the name again from native code; nothing is cached.
    string ret = BrimetoBrasatecVisionPINVOKE.ICalibrationStepProxy_getName(swigCPtr);
    if (BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual int getIndex() {
    // Read from native code on every call; any pending native exception is rethrown instead of
    // returning the value.
    int ret = BrimetoBrasatecVisionPINVOKE.ICalibrationStepProxy_getIndex(swigCPtr);
    if (BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
