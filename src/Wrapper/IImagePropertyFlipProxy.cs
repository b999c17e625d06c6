/*
 * Managed proxy for a native image property derived from IImagingPropertyProxy, whose getFlipType
 * reads a FlipTypeProxy value through swigCPtr. Dispose, from user code or the finalizer, deletes
 * the native object only if the inherited swigCMemOwn flag is set, clears that flag and the
 * handle, then disposes the base.
 */
using System;
using System.Runtime.InteropServices;

namespace Brimeto.Brasatec.DriverProxy.Vision.Wrapper {

public class IImagePropertyFlipProxy : IImagingPropertyProxy {
  private HandleRef swigCPtr;

  public IImagePropertyFlipProxy(IntPtr cPtr, bool cMemoryOwn) : base(BrimetoBrasatecVisionPINVOKE.IImagePropertyFlipProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(IImagePropertyFlipProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IImagePropertyFlipProxy() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          BrimetoBrasatecVisionPINVOKE.delete_IImagePropertyFlipProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public override bool Equals (object obj) {
    bool equal = false;
    if (obj is IImagePropertyFlipProxy) {
      IImagePropertyFlipProxy c = (IImagePropertyFlipProxy)obj;
      // Compares native addresses, not managed references.
      equal = (c.swigCPtr.Handle.ToInt64() == swigCPtr.Handle.ToInt64());
    }
    return equal;
  }

  public override int GetHashCode() {
    return (int)swigCPtr.Handle.ToInt64();
  }

  public virtual FlipTypeProxy getFlipType() {
    int ret = BrimetoBrasatecVisionPINVOKE.IImagePropertyFlipProxy_getFlipType(swigCPtr);
    // A pending native exception is thrown here before the int is cast to FlipTypeProxy, and that
    // cast does not validate the value.
    if (BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Retrieve();
    return (FlipTypeProxy)ret;
  }

}

}
