/*
 * Managed proxy over a native image property object, built on IImagingPropertyProxy. swigCPtr
 * holds the native pointer used by the getters, while the constructor gives the base an upcast
 * pointer to the same object. Ownership lives in the inherited swigCMemOwn flag, and Dispose frees
 * the native object at most once before disposing the base. The getters rethrow any exception the
 * native layer leaves pending.
 */
using System;
using System.Runtime.InteropServices;

namespace Brimeto.Brasatec.DriverProxy.Vision.Wrapper {

public class IImagePropertyExtrinsicTelescopeRelativeToInstrumentProxy : IImagingPropertyProxy {
  private HandleRef swigCPtr;

  /// <summary>
  /// The upcast may shift the address to the base subobject, so the two stored pointers need not
  /// match.
  /// </summary>
  public IImagePropertyExtrinsicTelescopeRelativeToInstrumentProxy(IntPtr cPtr, bool cMemoryOwn) : base(BrimetoBrasatecVisionPINVOKE.IImagePropertyExtrinsicTelescopeRelativeToInstrumentProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(IImagePropertyExtrinsicTelescopeRelativeToInstrumentProxy obj) {
    // A null proxy maps to a zero handle rather than throwing, which lets getContractProperty
    // accept null.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IImagePropertyExtrinsicTelescopeRelativeToInstrumentProxy() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          BrimetoBrasatecVisionPINVOKE.delete_IImagePropertyExtrinsicTelescopeRelativeToInstrumentProxy(swigCPtr);
        }
        // Zeroing the handle makes later Dispose calls skip the native branch entirely.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public override bool Equals (object obj) {
    bool equal = false;
    if (obj is IImagePropertyExtrinsicTelescopeRelativeToInstrumentProxy) {
      IImagePropertyExtrinsicTelescopeRelativeToInstrumentProxy c = (IImagePropertyExtrinsicTelescopeRelativeToInstrumentProxy)obj;
      equal = (c.swigCPtr.Handle.ToInt64() == swigCPtr.Handle.ToInt64());
    }
    return equal;
  }

  public override int GetHashCode() {
    return (int)swigCPtr.Handle.ToInt64();
  }

  public override ImagingPropertyTypeProxy getImagingPropertyType() {
    int ret = BrimetoBrasatecVisionPINVOKE.IImagePropertyExtrinsicTelescopeRelativeToInstrumentProxy_getImagingPropertyType(swigCPtr);
    if (BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Retrieve();
    // The int from the native side is cast without checking that it names a defined enum member.
    return (ImagingPropertyTypeProxy)ret;
  }

  public static Brimeto.ContractsProxy.Wrapper.IExtrinsicTelescopeRelativeToInstrumentImagePropertyProxy getContractProperty(IImagePropertyExtrinsicTelescopeRelativeToInstrumentProxy iObj) {
    IntPtr cPtr = BrimetoBrasatecVisionPINVOKE.IImagePropertyExtrinsicTelescopeRelativeToInstrumentProxy_getContractProperty(IImagePropertyExtrinsicTelescopeRelativeToInstrumentProxy.getCPtr(iObj));
    // Wrapped with ownership off, so disposing the returned proxy never deletes the native
    // contract object.
    Brimeto.ContractsProxy.Wrapper.IExtrinsicTelescopeRelativeToInstrumentImagePropertyProxy ret = (cPtr == IntPtr.Zero) ? null : new Brimeto.ContractsProxy.Wrapper.IExtrinsicTelescopeRelativeToInstrumentImagePropertyProxy(cPtr, false);
    if (BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }
}

}
