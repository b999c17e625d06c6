namespace Brimeto.Brasatec.DriverProxy.Vision.Wrapper {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Wraps a native brightness capture parameter that reports a minimum, a maximum and a current
/// brightness and accepts a new value. Each accessor is a single native call followed by a check of
/// the pending-exception flag. The wrapper deletes its native object on Dispose only when
/// constructed with cMemoryOwn true.
/// </summary>
public class ICaptureParameterBrightnessProxy : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;
  public ICaptureParameterBrightnessProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(ICaptureParameterBrightnessProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// The finalizer runs Dispose, so an owned native object that was never disposed explicitly is
  /// still deleted once the wrapper is collected.
  /// </summary>
  ~ICaptureParameterBrightnessProxy() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          BrimetoBrasatecVisionPINVOKE.delete_ICaptureParameterBrightnessProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public override bool Equals(object obj) {
  bool equal = false;
  if (obj is ICaptureParameterBrightnessProxy)
    equal = (((ICaptureParameterBrightnessProxy)obj).swigCPtr.Handle.ToInt64() == this.swigCPtr.Handle.ToInt64());
  return equal;
}

  public override int GetHashCode() {
    return (int)this.swigCPtr.Handle.ToInt64();
  }

  public virtual int getMinBrightness() {
    int ret = BrimetoBrasatecVisionPINVOKE.ICaptureParameterBrightnessProxy_getMinBrightness(swigCPtr);
    if (BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual int getMaxBrightness() {
    int ret = BrimetoBrasatecVisionPINVOKE.ICaptureParameterBrightnessProxy_getMaxBrightness(swigCPtr);
    if (BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual int getBrightness() {
    int ret = BrimetoBrasatecVisionPINVOKE.ICaptureParameterBrightnessProxy_getBrightness(swigCPtr);
    if (BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// No check against getMinBrightness or getMaxBrightness happens here; the value goes to the
  /// native side as given, and any error that side reports is rethrown below.
  /// </summary>
  public virtual void setBrightness(int brightness) {
    BrimetoBrasatecVisionPINVOKE.ICaptureParameterBrightnessProxy_setBrightness(swigCPtr, brightness);
    if (BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Retrieve();
  }

}

}
