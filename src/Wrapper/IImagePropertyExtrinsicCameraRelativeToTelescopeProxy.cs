/*
 * Wraps a native imaging property that describes the camera's extrinsic placement relative to the
 * telescope. It overrides the base type query with this type's own native entry point. It also
 * offers a static conversion to the matching contracts-library property. Ownership follows the
 * flag shared with the base. The converted contract proxy does not own its native object.
 */
using System;
using System.Runtime.InteropServices;

namespace Brimeto.Brasatec.DriverProxy.Vision.Wrapper {

public class IImagePropertyExtrinsicCameraRelativeToTelescopeProxy : IImagingPropertyProxy {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base gets the upcast pointer; this class keeps its own pointer for the override and the
  /// conversion.
  /// </summary>
  public IImagePropertyExtrinsicCameraRelativeToTelescopeProxy(IntPtr cPtr, bool cMemoryOwn) : base(BrimetoBrasatecVisionPINVOKE.IImagePropertyExtrinsicCameraRelativeToTelescopeProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(IImagePropertyExtrinsicCameraRelativeToTelescopeProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IImagePropertyExtrinsicCameraRelativeToTelescopeProxy() {
    Dispose();
  }

  /// <summary>
  /// Clears the shared flag and deletes through this type's destructor before base.Dispose runs.
  /// </summary>
  public override void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          BrimetoBrasatecVisionPINVOKE.delete_IImagePropertyExtrinsicCameraRelativeToTelescopeProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public override bool Equals(object obj) {
    bool equal = false;
    if (obj is IImagePropertyExtrinsicCameraRelativeToTelescopeProxy) {
      equal = (((IImagePropertyExtrinsicCameraRelativeToTelescopeProxy)obj).swigCPtr.Handle.ToInt64() == this.swigCPtr.Handle.ToInt64());
    }
    return equal;
  }

  public override int GetHashCode() {
    return (int)this.swigCPtr.Handle.ToInt64();
  }

  /// <summary>
  /// An override, so a call through an IImagingPropertyProxy reference on this object uses this
  /// native entry rather than the base one.
  /// </summary>
  public override ImagingPropertyTypeProxy getImagingPropertyType() {
    // The native int is cast to the enum without validation.
    ImagingPropertyTypeProxy ret = (ImagingPropertyTypeProxy)BrimetoBrasatecVisionPINVOKE.IImagePropertyExtrinsicCameraRelativeToTelescopeProxy_getImagingPropertyType(swigCPtr);
    if (BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static Brimeto.ContractsProxy.Wrapper.IExtrinsicCameraRelativeToTelescopeImagePropertyProxy getContractProperty(IImagePropertyExtrinsicCameraRelativeToTelescopeProxy iObj) {
    // A null wrapper becomes a zero handle through getCPtr before the native call.
    IntPtr cPtr = BrimetoBrasatecVisionPINVOKE.IImagePropertyExtrinsicCameraRelativeToTelescopeProxy_getContractProperty(IImagePropertyExtrinsicCameraRelativeToTelescopeProxy.getCPtr(iObj));
    // A zero pointer becomes null. Otherwise the contract proxy is built as non-owning.
    Brimeto.ContractsProxy.Wrapper.IExtrinsicCameraRelativeToTelescopeImagePropertyProxy ret = (cPtr == IntPtr.Zero) ? null : new Brimeto.ContractsProxy.Wrapper.IExtrinsicCameraRelativeToTelescopeImagePropertyProxy(cPtr, false);
    if (BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
