/*
 * Wraps a native image property in a managed proxy derived from IImagingPropertyProxy, with
 * swigCPtr holding the native pointer and the base holding an upcast one. Disposal frees the
 * native object once, guarded by the inherited swigCMemOwn flag, and chains to the base.
 * getContractProperty reaches the linked IIntrinsicImagePropertyProxy as a non-owning wrapper.
 */
using System;
using System.Runtime.InteropServices;

namespace Brimeto.Brasatec.DriverProxy.Vision.Wrapper {

public class IImagePropertyIntrinsicProxy : IImagingPropertyProxy {
  /// <summary>
  /// Original native pointer; zeroed on Dispose, after which Equals and GetHashCode see address 0.
  /// </summary>
  private HandleRef swigCPtr;

  public IImagePropertyIntrinsicProxy(IntPtr cPtr, bool cMemoryOwn) : base(BrimetoBrasatecVisionPINVOKE.IImagePropertyIntrinsicProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(IImagePropertyIntrinsicProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IImagePropertyIntrinsicProxy() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          BrimetoBrasatecVisionPINVOKE.delete_IImagePropertyIntrinsicProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // Suppressing finalization after an explicit Dispose stops the finalizer from running
      // Dispose again.
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public override bool Equals (object obj) {
    bool equal = false;
    if (obj is IImagePropertyIntrinsicProxy) {
      IImagePropertyIntrinsicProxy c = (IImagePropertyIntrinsicProxy)obj;
      equal = (c.swigCPtr.Handle.ToInt64() == swigCPtr.Handle.ToInt64());
    }
    return equal;
  }

  public override int GetHashCode() {
    return (int)swigCPtr.Handle.ToInt64();
  }

  public static Brimeto.ContractsProxy.Wrapper.IIntrinsicImagePropertyProxy getContractProperty(IImagePropertyIntrinsicProxy iObj) {
    IntPtr cPtr = BrimetoBrasatecVisionPINVOKE.IImagePropertyIntrinsicProxy_getContractProperty(IImagePropertyIntrinsicProxy.getCPtr(iObj));
    // Null when the native call returns a zero pointer.
    Brimeto.ContractsProxy.Wrapper.IIntrinsicImagePropertyProxy ret = (cPtr == IntPtr.Zero) ? null : new Brimeto.ContractsProxy.Wrapper.IIntrinsicImagePropertyProxy(cPtr, false);
    if (BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }
}

}
