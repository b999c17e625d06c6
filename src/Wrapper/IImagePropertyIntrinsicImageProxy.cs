/*
 * Wraps a native image property object in a proxy derived from IImagingPropertyProxy; its static
 * getContractProperty returns the object's linked IIntrinsicCroppingPropertyProxy. The native
 * pointer sits in swigCPtr, while the base holds an upcast pointer from the constructor. Dispose
 * deletes the native object only when the inherited swigCMemOwn flag says this proxy owns it.
 */
using System;
using System.Runtime.InteropServices;

namespace Brimeto.Brasatec.DriverProxy.Vision.Wrapper {

public class IImagePropertyIntrinsicImageProxy : IImagingPropertyProxy {
  private HandleRef swigCPtr;

  public IImagePropertyIntrinsicImageProxy(IntPtr cPtr, bool cMemoryOwn) : base(BrimetoBrasatecVisionPINVOKE.IImagePropertyIntrinsicImageProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(IImagePropertyIntrinsicImageProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IImagePropertyIntrinsicImageProxy() {
    Dispose();
  }

  public override void Dispose() {
    // Locking on the instance keeps two concurrent Dispose calls from both reaching the native
    // delete.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          BrimetoBrasatecVisionPINVOKE.delete_IImagePropertyIntrinsicImageProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public override bool Equals (object obj) {
    bool equal = false;
    if (obj is IImagePropertyIntrinsicImageProxy) {
      IImagePropertyIntrinsicImageProxy c = (IImagePropertyIntrinsicImageProxy)obj;
      equal = (c.swigCPtr.Handle.ToInt64() == swigCPtr.Handle.ToInt64());
    }
    return equal;
  }

  public override int GetHashCode() {
    return (int)swigCPtr.Handle.ToInt64();
  }

  public static Brimeto.ContractsProxy.Wrapper.IIntrinsicCroppingPropertyProxy getContractProperty(IImagePropertyIntrinsicImageProxy iObj) {
    // getCPtr turns a null iObj into a zero handle, which the managed side passes on to the native
    // call unchanged.
    IntPtr cPtr = BrimetoBrasatecVisionPINVOKE.IImagePropertyIntrinsicImageProxy_getContractProperty(IImagePropertyIntrinsicImageProxy.getCPtr(iObj));
    Brimeto.ContractsProxy.Wrapper.IIntrinsicCroppingPropertyProxy ret = (cPtr == IntPtr.Zero) ? null : new Brimeto.ContractsProxy.Wrapper.IIntrinsicCroppingPropertyProxy(cPtr, false);
    // Checked after wrapping, so on a pending native exception the new wrapper is discarded and
    // the exception thrown.
    if (BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }
}

}
