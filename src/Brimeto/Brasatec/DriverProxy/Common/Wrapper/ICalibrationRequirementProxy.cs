/*
 * Gives managed code a handle on a native calibration requirement and a way to read its type.
 * getCalibrationRequirement passes false for ownership, so those wrappers never delete the
 * requirement; Dispose then only zeroes the handle.
 */
using System;
using System.Runtime.InteropServices;
using Brimeto.Brasatec.DriverProxy.Vision.Wrapper;

namespace Brimeto.Brasatec.DriverProxy.Common.Wrapper {

/// <summary>
/// Wraps one native calibration requirement of a calibration container.
/// </summary>
public class ICalibrationRequirementProxy : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal ICalibrationRequirementProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ICalibrationRequirementProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ICalibrationRequirementProxy() {
    Dispose();
  }

  /// <summary>
  /// With the flag false only the handle is cleared; with it true the flag is cleared first so the
  /// delete runs at most once.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          BrimetoBrasatecVisionPINVOKE.delete_ICalibrationRequirementProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// Equality is by native address: two wrappers returned for the same requirement compare equal.
  /// </summary>
  public override bool Equals(object obj) {
    bool equal = false;
    if (obj is ICalibrationRequirementProxy)
      equal = (((ICalibrationRequirementProxy)obj).swigCPtr.Handle.ToInt64() == this.swigCPtr.Handle.ToInt64());
    return equal;
  }

  /// <summary>
  /// Truncates the address to its low 32 bits; equal wrappers share the value.
  /// </summary>
  public override int GetHashCode() {
    return (int)this.swigCPtr.Handle.ToInt64();
  }

  public virtual CalibrationRequirementTypeProxy getType() {
    // The native int is cast directly to the enum, with no check that it names a member.
    CalibrationRequirementTypeProxy ret = (CalibrationRequirementTypeProxy)BrimetoBrasatecVisionPINVOKE.ICalibrationRequirementProxy_getType(swigCPtr);
    if (BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
