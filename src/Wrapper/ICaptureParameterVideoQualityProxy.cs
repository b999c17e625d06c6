/*
 * Lets managed code read and write a native video quality setting as a double through a held
 * native pointer. Each call passes that pointer to a BrimetoBrasatecVisionPINVOKE entry point and
 * throws any exception the native side left pending. Dispose deletes the native object only when
 * the wrapper was built to own it.
 */
using System;
using System.Runtime.InteropServices;

namespace Brimeto.Brasatec.DriverProxy.Vision.Wrapper {

/// <summary>
/// Wraps the native video quality parameter. The quality is passed through as a double without a
/// range check here.
/// </summary>
public class ICaptureParameterVideoQualityProxy : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  public ICaptureParameterVideoQualityProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(ICaptureParameterVideoQualityProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ICaptureParameterVideoQualityProxy() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      // Only a nonzero handle is released; after the first call the handle is zero, so a second
      // Dispose or the finalizer makes no native call.
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          swigCMemOwn = false;
          BrimetoBrasatecVisionPINVOKE.delete_ICaptureParameterVideoQualityProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // Runs even for a wrapper that never owned its object, because nothing more is left to
      // release on either path.
      GC.SuppressFinalize(this);
    }
  }

  public override bool Equals(Object obj) {
    bool equal = false;
    if (obj is ICaptureParameterVideoQualityProxy) {
      equal = (((ICaptureParameterVideoQualityProxy)obj).swigCPtr.Handle.ToInt64() == this.swigCPtr.Handle.ToInt64());
    }
    return equal;
  }

  public override int GetHashCode() {
    return (int)this.swigCPtr.Handle.ToInt64();
  }

  public virtual double getVideoQuality() {
    double ret = BrimetoBrasatecVisionPINVOKE.ICaptureParameterVideoQualityProxy_getVideoQuality(swigCPtr);
    // A failed native read surfaces here as a thrown exception instead of as a returned value.
    if (BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual void setVideoQuality(double quality) {
    // The double goes through unchanged, so a value such as 1.5 or -0.2 is not clamped before
    // native code sees it.
    BrimetoBrasatecVisionPINVOKE.ICaptureParameterVideoQualityProxy_setVideoQuality(swigCPtr, quality);
    if (BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Retrieve();
  }

}

}
