/*
 * Wraps a native image property object in a managed proxy derived from IImagingPropertyProxy. The
 * base receives an upcast pointer, while swigCPtr keeps the original pointer, which each getter
 * passes to the native layer before rethrowing any pending native exception. Dispose, run directly
 * or by the finalizer, deletes the native object only while the inherited swigCMemOwn flag is set,
 * then chains to the base.
 */
using System;
using System.Runtime.InteropServices;

namespace Brimeto.Brasatec.DriverProxy.Vision.Wrapper {

public class IImagePropertyExtrinsicEdmRelativeToTelescopeProxy : IImagingPropertyProxy {
  private HandleRef swigCPtr;

  public IImagePropertyExtrinsicEdmRelativeToTelescopeProxy(IntPtr cPtr, bool cMemoryOwn) : base(BrimetoBrasatecVisionPINVOKE.IImagePropertyExtrinsicEdmRelativeToTelescopeProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(IImagePropertyExtrinsicEdmRelativeToTelescopeProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IImagePropertyExtrinsicEdmRelativeToTelescopeProxy() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // Cleared before deleting, so base.Dispose and repeated calls see no ownership and never
          // free the object twice.
          swigCMemOwn = false;
          BrimetoBrasatecVisionPINVOKE.delete_IImagePropertyExtrinsicEdmRelativeToTelescopeProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public override bool Equals (object obj) {
    bool equal = false;
    if (obj is IImagePropertyExtrinsicEdmRelativeToTelescopeProxy) {
      IImagePropertyExtrinsicEdmRelativeToTelescopeProxy c = (IImagePropertyExtrinsicEdmRelativeToTelescopeProxy)obj;
      // Equal means same native address, so proxies built separately over one object compare
      // equal.
      equal = (c.swigCPtr.Handle.ToInt64() == swigCPtr.Handle.ToInt64());
    }
    return equal;
  }

  public override int GetHashCode() {
    // Keeps only the low 32 bits: addresses 0x1_0000_0010 and 0x10 both hash to 16.
    return (int)swigCPtr.Handle.ToInt64();
  }

  public override ImagingPropertyTypeProxy getImagingPropertyType() {
    int ret = BrimetoBrasatecVisionPINVOKE.IImagePropertyExtrinsicEdmRelativeToTelescopeProxy_getImagingPropertyType(swigCPtr);
    if (BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Retrieve();
    return (ImagingPropertyTypeProxy)ret;
  }

  public static Brimeto.ContractsProxy.Wrapper.IExtrinsicEdmRelativeToTelescopeImagePropertyProxy getContractProperty(IImagePropertyExtrinsicEdmRelativeToTelescopeProxy iObj) {
    IntPtr cPtr = BrimetoBrasatecVisionPINVOKE.IImagePropertyExtrinsicEdmRelativeToTelescopeProxy_getContractProperty(IImagePropertyExtrinsicEdmRelativeToTelescopeProxy.getCPtr(iObj));
    // A zero pointer gives null; otherwise the wrapper does not own the object, so disposing it
    // deletes nothing.
    Brimeto.ContractsProxy.Wrapper.IExtrinsicEdmRelativeToTelescopeImagePropertyProxy ret = (cPtr == IntPtr.Zero) ? null : new Brimeto.ContractsProxy.Wrapper.IExtrinsicEdmRelativeToTelescopeImagePropertyProxy(cPtr, false);
    if (BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }
}

}
