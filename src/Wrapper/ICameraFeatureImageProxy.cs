/*
 * Wraps a native image feature so managed code can take a single capture, with or without a vector
 * of capture parameters. Both overloads pass this proxy's handle to the native call. Each returns
 * an owning ICaptureProxy, or null when the native side returns a zero pointer. Cleanup follows
 * the same two-level Dispose as the other feature proxies.
 */
namespace Brimeto.Brasatec.DriverProxy.Vision.Wrapper {

using System;
using System.Runtime.InteropServices;

public class ICameraFeatureImageProxy : ICameraFeatureProxy {
  /// <summary>
  /// Handle typed for this class. The base holds the one from ICameraFeatureImageProxy_SWIGUpcast.
  /// </summary>
  private HandleRef swigCPtr;

  public ICameraFeatureImageProxy(IntPtr cPtr, bool cMemoryOwn) : base(BrimetoBrasatecVisionPINVOKE.ICameraFeatureImageProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(ICameraFeatureImageProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ICameraFeatureImageProxy() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          // Dropping ownership before the delete means the base.Dispose call below only clears the
          // base handle.
          swigCMemOwn = false;
          BrimetoBrasatecVisionPINVOKE.delete_ICameraFeatureImageProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public override bool Equals(object obj) {
    bool equal = false;
    if (obj is ICameraFeatureImageProxy)
      equal = (((ICameraFeatureImageProxy)obj).swigCPtr.Handle.ToInt64() == this.swigCPtr.Handle.ToInt64());
    return equal;
  }

  public override int GetHashCode() {
    return (int)swigCPtr.Handle.ToInt64();
  }

  public virtual ICaptureProxy captureImage() {
    IntPtr cPtr = BrimetoBrasatecVisionPINVOKE.ICameraFeatureImageProxy_captureImage__SWIG_0(swigCPtr);
    // A zero pointer maps to null. Otherwise the capture is wrapped with ownership, so disposing
    // it frees the native capture.
    ICaptureProxy ret = (cPtr == IntPtr.Zero) ? null : new ICaptureProxy(cPtr, true);
    if (BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual ICaptureProxy captureImage(ICaptureParameterVector captureParameters) {
    IntPtr cPtr = BrimetoBrasatecVisionPINVOKE.ICameraFeatureImageProxy_captureImage__SWIG_1(swigCPtr, ICaptureParameterVector.getCPtr(captureParameters));
    ICaptureProxy ret = (cPtr == IntPtr.Zero) ? null : new ICaptureProxy(cPtr, true);
    if (BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
