/*
 * Managed proxy for a native image property derived from IImagingPropertyProxy;
 * getWhiteBalanceType reads a value through swigCPtr and casts it to WhiteBalanceTypeProxy. The
 * base gets an upcast pointer from the constructor, and Dispose deletes the native object only
 * while the inherited swigCMemOwn flag is set, then disposes the base.
 */
using System;
using System.Runtime.InteropServices;

namespace Brimeto.Brasatec.DriverProxy.Vision.Wrapper {

public class IImagePropertyWhiteBalanceProxy : IImagingPropertyProxy {
  private HandleRef swigCPtr;

  public IImagePropertyWhiteBalanceProxy(IntPtr cPtr, bool cMemoryOwn) : base(BrimetoBrasatecVisionPINVOKE.IImagePropertyWhiteBalanceProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(IImagePropertyWhiteBalanceProxy obj) {
    // Static so it works on a null reference, returning a zero handle instead of throwing.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IImagePropertyWhiteBalanceProxy() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          BrimetoBrasatecVisionPINVOKE.delete_IImagePropertyWhiteBalanceProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public override bool Equals (object obj) {
    bool equal = false;
    if (obj is IImagePropertyWhiteBalanceProxy) {
      IImagePropertyWhiteBalanceProxy c = (IImagePropertyWhiteBalanceProxy)obj;
      equal = (c.swigCPtr.Handle.ToInt64() == swigCPtr.Handle.ToInt64());
    }
    return equal;
  }

  public override int GetHashCode() {
    return (int)swigCPtr.Handle.ToInt64();
  }

  public virtual WhiteBalanceTypeProxy getWhiteBalanceType() {
    int ret = BrimetoBrasatecVisionPINVOKE.IImagePropertyWhiteBalanceProxy_getWhiteBalanceType(swigCPtr);
    // Thrown before the cast, so a failed native call never returns an enum value.
    if (BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Retrieve();
    return (WhiteBalanceTypeProxy)ret;
  }

}

}
