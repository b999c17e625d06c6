/*
 * Wraps a native brightness reference window described by a center column, a center row and a
 * size, all held as doubles on the native object. Each getter and setter is one native call
 * through the stored handle, followed by a rethrow of any pending native error. The wrapper keeps
 * no copy of these values, so every read goes back to the native object.
 */
namespace Brimeto.Brasatec.DriverProxy.Vision.Wrapper {

using System;
using System.Runtime.InteropServices;

public class ICaptureParameterBrightnessReferenceWindowProxy : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;
  public ICaptureParameterBrightnessReferenceWindowProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(ICaptureParameterBrightnessReferenceWindowProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ICaptureParameterBrightnessReferenceWindowProxy() {
    Dispose();
  }

  /// <summary>
  /// The lock lets a Dispose from user code and one from the finalizer see the handle and ownership
  /// flag consistently; GC.SuppressFinalize runs on every call, even when the handle was already
  /// zero.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          BrimetoBrasatecVisionPINVOKE.delete_ICaptureParameterBrightnessReferenceWindowProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public override bool Equals(object obj) {
  bool equal = false;
  if (obj is ICaptureParameterBrightnessReferenceWindowProxy)
    equal = (((ICaptureParameterBrightnessReferenceWindowProxy)obj).swigCPtr.Handle.ToInt64() == this.swigCPtr.Handle.ToInt64());
  return equal;
}

  public override int GetHashCode() {
    return (int)this.swigCPtr.Handle.ToInt64();
  }

  public virtual double getNormalizedCenterColumn() {
    double ret = BrimetoBrasatecVisionPINVOKE.ICaptureParameterBrightnessReferenceWindowProxy_getNormalizedCenterColumn(swigCPtr);
    if (BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The value passes through unchanged: the managed side does no range check, so out-of-range
  /// numbers or NaN reach the native setter as given.
  /// </summary>
  public virtual void setNormalizedCenterColumn(double value) {
    BrimetoBrasatecVisionPINVOKE.ICaptureParameterBrightnessReferenceWindowProxy_setNormalizedCenterColumn(swigCPtr, value);
    if (BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual double getNormalizedCenterRow() {
    double ret = BrimetoBrasatecVisionPINVOKE.ICaptureParameterBrightnessReferenceWindowProxy_getNormalizedCenterRow(swigCPtr);
    if (BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual void setNormalizedCenterRow(double value) {
    BrimetoBrasatecVisionPINVOKE.ICaptureParameterBrightnessReferenceWindowProxy_setNormalizedCenterRow(swigCPtr, value);
    if (BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual double getNormalizedWindowSize() {
    double ret = BrimetoBrasatecVisionPINVOKE.ICaptureParameterBrightnessReferenceWindowProxy_getNormalizedWindowSize(swigCPtr);
    if (BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Each of the three values is set by its own native call, so changing center and size together
  /// takes separate calls, and an error on a later call leaves the earlier, successful ones in
  /// place.
  /// </summary>
  public virtual void setNormalizedWindowSize(double value) {
    BrimetoBrasatecVisionPINVOKE.ICaptureParameterBrightnessReferenceWindowProxy_setNormalizedWindowSize(swigCPtr, value);
    if (BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Retrieve();
  }

}

}
