/*
 * Exposes a native image property through a managed proxy derived from IImagingPropertyProxy. It
 * keeps the native pointer in swigCPtr and gives the base an upcast pointer. Dispose, reached
 * directly or from the finalizer, frees the native object only while the inherited swigCMemOwn
 * flag is set and then disposes the base. Its one getter, the static getContractProperty, returns
 * the linked contract property as a non-owning proxy.
 */
using System;
using System.Runtime.InteropServices;

namespace Brimeto.Brasatec.DriverProxy.Vision.Wrapper {

public class IImagePropertyIntrinsicDistortionProxy : IImagingPropertyProxy {
  private HandleRef swigCPtr;

  public IImagePropertyIntrinsicDistortionProxy(IntPtr cPtr, bool cMemoryOwn) : base(BrimetoBrasatecVisionPINVOKE.IImagePropertyIntrinsicDistortionProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(IImagePropertyIntrinsicDistortionProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IImagePropertyIntrinsicDistortionProxy() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          BrimetoBrasatecVisionPINVOKE.delete_IImagePropertyIntrinsicDistortionProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public override bool Equals (object obj) {
    bool equal = false;
    if (obj is IImagePropertyIntrinsicDistortionProxy) {
      IImagePropertyIntrinsicDistortionProxy c = (IImagePropertyIntrinsicDistortionProxy)obj;
      equal = (c.swigCPtr.Handle.ToInt64() == swigCPtr.Handle.ToInt64());
    }
    return equal;
  }

  public override int GetHashCode() {
    // Hashes the address's low 32 bits, so objects that are equal under Equals, which compares
    // full addresses, always share a hash.
    return (int)swigCPtr.Handle.ToInt64();
  }

  public static Brimeto.ContractsProxy.Wrapper.IIntrinsicDistortionImagePropertyProxy getContractProperty(IImagePropertyIntrinsicDistortionProxy iObj) {
    IntPtr cPtr = BrimetoBrasatecVisionPINVOKE.IImagePropertyIntrinsicDistortionProxy_getContractProperty(IImagePropertyIntrinsicDistortionProxy.getCPtr(iObj));
    // Created with cMemoryOwn false, so the result depends on the native object staying alive; a
    // zero pointer returns null.
    Brimeto.ContractsProxy.Wrapper.IIntrinsicDistortionImagePropertyProxy ret = (cPtr == IntPtr.Zero) ? null : new Brimeto.ContractsProxy.Wrapper.IIntrinsicDistortionImagePropertyProxy(cPtr, false);
    if (BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }
}

}
