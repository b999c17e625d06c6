/*
 * Wraps a native maximum-frame-rate parameter for video capture. Callers can list the supported
 * rates, test a single rate, and read or set the current maximum. FrameRateProxy values cross the
 * native boundary as ints.
 */
namespace Brimeto.Brasatec.DriverProxy.Vision.Wrapper {

using System;
using System.Runtime.InteropServices;

public class ICaptureParameterFrameRateMaximumProxy : IVideoCaptureParameterProxy {
  private HandleRef swigCPtr;
 
  public ICaptureParameterFrameRateMaximumProxy(IntPtr cPtr, bool cMemoryOwn) : base(BrimetoBrasatecVisionPINVOKE.ICaptureParameterFrameRateMaximumProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(ICaptureParameterFrameRateMaximumProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ICaptureParameterFrameRateMaximumProxy() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          BrimetoBrasatecVisionPINVOKE.delete_ICaptureParameterFrameRateMaximumProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public override bool Equals(object obj) {
  bool equal = false;
  if (obj is ICaptureParameterFrameRateMaximumProxy)
    equal = (((ICaptureParameterFrameRateMaximumProxy)obj).swigCPtr.Handle.ToInt64() == this.swigCPtr.Handle.ToInt64());
  return equal;
}

  public override int GetHashCode() {
    return (int)this.swigCPtr.Handle.ToInt64();
  }

  public virtual FrameRateVector listSupportedFrameRates() {
    // The returned FrameRateVector is wrapped with its owning flag true, so each call yields a
    // separate wrapper for the caller to dispose.
    FrameRateVector ret = new FrameRateVector(BrimetoBrasatecVisionPINVOKE.ICaptureParameterFrameRateMaximumProxy_listSupportedFrameRates(swigCPtr), true);
    if (BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Lets a caller test one rate before passing it to setFrameRateMaximum; the setter itself does
  /// no such check on the managed side.
  /// </summary>
  public virtual bool isSupported(FrameRateProxy frameRate) {
    bool ret = BrimetoBrasatecVisionPINVOKE.ICaptureParameterFrameRateMaximumProxy_isSupported(swigCPtr, (int)frameRate);
    if (BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual FrameRateProxy getFrameRateMaximum() {
    int ret = BrimetoBrasatecVisionPINVOKE.ICaptureParameterFrameRateMaximumProxy_getFrameRateMaximum(swigCPtr);
    if (BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Retrieve();
    // A native int with no named FrameRateProxy member still converts without error, since C# enum
    // casts accept any int.
    return (FrameRateProxy)ret;
  }

  public virtual void setFrameRateMaximum(FrameRateProxy frameRate) {
    // The enum is cast to int before the call, so any value, named or not, reaches the native
    // setter; a native rejection comes back as the exception thrown below.
    BrimetoBrasatecVisionPINVOKE.ICaptureParameterFrameRateMaximumProxy_setFrameRateMaximum(swigCPtr, (int)frameRate);
    if (BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Retrieve();
  }

}

}
