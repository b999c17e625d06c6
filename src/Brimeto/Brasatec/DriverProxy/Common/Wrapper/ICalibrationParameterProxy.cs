/*
 * Gives managed code a handle on a native calibration parameter and a way to read its type.
 * Whether Dispose deletes the native object depends on the ownership flag given at construction,
 * which createParameter sets to true.
 */
using System;
using System.Runtime.InteropServices;
using Brimeto.Brasatec.DriverProxy.Vision.Wrapper;

namespace Brimeto.Brasatec.DriverProxy.Common.Wrapper {

/// <summary>
/// Wraps one native calibration parameter created by a calibration container.
/// </summary>
public class ICalibrationParameterProxy : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal ICalibrationParameterProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ICalibrationParameterProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ICalibrationParameterProxy() {
    Dispose();
  }

  /// <summary>
  /// Clearing the flag before the delete stops a second Dispose or the finalizer from deleting
  /// again.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          BrimetoBrasatecVisionPINVOKE.delete_ICalibrationParameterProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// Equality compares native addresses, so two wrappers over one parameter are equal, and any two
  /// disposed wrappers, both with zero handles, are equal too.
  /// </summary>
  public override bool Equals(object obj) {
    bool equal = false;
    if (obj is ICalibrationParameterProxy)
      equal = (((ICalibrationParameterProxy)obj).swigCPtr.Handle.ToInt64() == this.swigCPtr.Handle.ToInt64());
    return equal;
  }

  /// <summary>
  /// Keeps the low 32 bits of the address, so equal wrappers hash alike.
  /// </summary>
  public override int GetHashCode() {
    return (int)this.swigCPtr.Handle.ToInt64();
  }

  public virtual CalibrationParameterTypeProxy getType() {
    // The native int is cast to the enum without a range check.
    CalibrationParameterTypeProxy ret = (CalibrationParameterTypeProxy)BrimetoBrasatecVisionPINVOKE.ICalibrationParameterProxy_getType(swigCPtr);
    if (BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
