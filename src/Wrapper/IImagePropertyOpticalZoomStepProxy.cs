/*
 * Managed proxy for a native image property derived from IImagingPropertyProxy; getZoomStep
 * returns an int read through swigCPtr, rethrowing any pending native exception. The base gets an
 * upcast pointer at construction, and Dispose frees the native object once, only if the inherited
 * swigCMemOwn flag is set.
 */
using System;
using System.Runtime.InteropServices;

namespace Brimeto.Brasatec.DriverProxy.Vision.Wrapper {

public class IImagePropertyOpticalZoomStepProxy : IImagingPropertyProxy {
  /// <summary>
  /// Native pointer for this class's own calls, kept alongside the base's upcast pointer.
  /// </summary>
  private HandleRef swigCPtr;

  public IImagePropertyOpticalZoomStepProxy(IntPtr cPtr, bool cMemoryOwn) : base(BrimetoBrasatecVisionPINVOKE.IImagePropertyOpticalZoomStepProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(IImagePropertyOpticalZoomStepProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IImagePropertyOpticalZoomStepProxy() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          // Only reached while owning; a proxy built with cMemoryOwn false never deletes the
          // native object.
          BrimetoBrasatecVisionPINVOKE.delete_IImagePropertyOpticalZoomStepProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public override bool Equals (object obj) {
    bool equal = false;
    if (obj is IImagePropertyOpticalZoomStepProxy) {
      IImagePropertyOpticalZoomStepProxy c = (IImagePropertyOpticalZoomStepProxy)obj;
      equal = (c.swigCPtr.Handle.ToInt64() == swigCPtr.Handle.ToInt64());
    }
    return equal;
  }

  public override int GetHashCode() {
    return (int)swigCPtr.Handle.ToInt64();
  }

  public virtual int getZoomStep() {
    int ret = BrimetoBrasatecVisionPINVOKE.IImagePropertyOpticalZoomStepProxy_getZoomStep(swigCPtr);
    if (BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
