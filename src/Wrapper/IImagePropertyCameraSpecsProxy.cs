/*
 * Wraps a native camera-specifications imaging property. Its only specific member is a static
 * conversion that returns the same native object as a camera property from the contracts wrapper
 * library. That result does not own the native object, so disposing it frees nothing.
 */
using System;
using System.Runtime.InteropServices;

namespace Brimeto.Brasatec.DriverProxy.Vision.Wrapper {

public class IImagePropertyCameraSpecsProxy : IImagingPropertyProxy {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base keeps the upcast pointer; this class keeps the specs pointer used by
  /// getContractProperty.
  /// </summary>
  public IImagePropertyCameraSpecsProxy(IntPtr cPtr, bool cMemoryOwn) : base(BrimetoBrasatecVisionPINVOKE.IImagePropertyCameraSpecsProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(IImagePropertyCameraSpecsProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IImagePropertyCameraSpecsProxy() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          BrimetoBrasatecVisionPINVOKE.delete_IImagePropertyCameraSpecsProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public override bool Equals(object obj) {
    bool equal = false;
    if (obj is IImagePropertyCameraSpecsProxy) {
      equal = (((IImagePropertyCameraSpecsProxy)obj).swigCPtr.Handle.ToInt64() == this.swigCPtr.Handle.ToInt64());
    }
    return equal;
  }

  public override int GetHashCode() {
    return (int)this.swigCPtr.Handle.ToInt64();
  }

  public static Brimeto.ContractsProxy.Wrapper.ICameraPropertyProxy getContractProperty(IImagePropertyCameraSpecsProxy iObj) {
    // Takes the wrapper as an argument, so a null wrapper reaches native code as a zero handle.
    IntPtr cPtr = BrimetoBrasatecVisionPINVOKE.IImagePropertyCameraSpecsProxy_getContractProperty(IImagePropertyCameraSpecsProxy.getCPtr(iObj));
    // A zero pointer becomes null. Otherwise the contract proxy is built as non-owning.
    Brimeto.ContractsProxy.Wrapper.ICameraPropertyProxy ret = (cPtr == IntPtr.Zero) ? null : new Brimeto.ContractsProxy.Wrapper.ICameraPropertyProxy(cPtr, false);
    if (BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
