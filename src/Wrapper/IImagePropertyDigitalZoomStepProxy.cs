/*
 * Wraps a native digital-zoom imaging property and exposes its zoom step as an integer. It uses
 * the same pointer, ownership and equality pattern as the other property wrappers, with this
 * type's own native destructor.
 */
using System;
using System.Runtime.InteropServices;

namespace Brimeto.Brasatec.DriverProxy.Vision.Wrapper {

public class IImagePropertyDigitalZoomStepProxy : IImagingPropertyProxy {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base keeps the upcast pointer; this class keeps the zoom pointer used by getZoomStep.
  /// </summary>
  public IImagePropertyDigitalZoomStepProxy(IntPtr cPtr, bool cMemoryOwn) : base(BrimetoBrasatecVisionPINVOKE.IImagePropertyDigitalZoomStepProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(IImagePropertyDigitalZoomStepProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IImagePropertyDigitalZoomStepProxy() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          BrimetoBrasatecVisionPINVOKE.delete_IImagePropertyDigitalZoomStepProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public override bool Equals(object obj) {
    bool equal = false;
    if (obj is IImagePropertyDigitalZoomStepProxy) {
      equal = (((IImagePropertyDigitalZoomStepProxy)obj).swigCPtr.Handle.ToInt64() == this.swigCPtr.Handle.ToInt64());
    }
    return equal;
  }

  public override int GetHashCode() {
    return (int)this.swigCPtr.Handle.ToInt64();
  }

  public virtual int getZoomStep() {
    // Returns the native value unchanged. Any pending native error is rethrown before the value is
    // returned.
    int ret = BrimetoBrasatecVisionPINVOKE.IImagePropertyDigitalZoomStepProxy_getZoomStep(swigCPtr);
    if (BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
