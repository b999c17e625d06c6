/*
 * Managed proxy for a native image property derived from IImagingPropertyProxy. getSlopeDistance
 * returns a double and getImagingPropertyType overrides the base to ask this native object for its
 * type, both through swigCPtr and both rethrowing pending native exceptions. Dispose deletes the
 * native object only while the inherited swigCMemOwn flag is set, then disposes the base.
 */
using System;
using System.Runtime.InteropServices;

namespace Brimeto.Brasatec.DriverProxy.Vision.Wrapper {

public class IImagePropertySlopeDistanceProxy : IImagingPropertyProxy {
  private HandleRef swigCPtr;

  public IImagePropertySlopeDistanceProxy(IntPtr cPtr, bool cMemoryOwn) : base(BrimetoBrasatecVisionPINVOKE.IImagePropertySlopeDistanceProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(IImagePropertySlopeDistanceProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IImagePropertySlopeDistanceProxy() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          BrimetoBrasatecVisionPINVOKE.delete_IImagePropertySlopeDistanceProxy(swigCPtr);
        }
        // With the handle zeroed, later getter calls pass a zero pointer to the native layer.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public override bool Equals (object obj) {
    bool equal = false;
    if (obj is IImagePropertySlopeDistanceProxy) {
      IImagePropertySlopeDistanceProxy c = (IImagePropertySlopeDistanceProxy)obj;
      // Compares the full 64-bit addresses, while GetHashCode uses only their low 32 bits.
      equal = (c.swigCPtr.Handle.ToInt64() == swigCPtr.Handle.ToInt64());
    }
    return equal;
  }

  public override int GetHashCode() {
    return (int)swigCPtr.Handle.ToInt64();
  }

  public virtual double getSlopeDistance() {
    double ret = BrimetoBrasatecVisionPINVOKE.IImagePropertySlopeDistanceProxy_getSlopeDistance(swigCPtr);
    if (BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override ImagingPropertyTypeProxy getImagingPropertyType() {
    int ret = BrimetoBrasatecVisionPINVOKE.IImagePropertySlopeDistanceProxy_getImagingPropertyType(swigCPtr);
    if (BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Retrieve();
    // The int is cast unchecked, so a value outside ImagingPropertyTypeProxy's members passes
    // through.
    return (ImagingPropertyTypeProxy)ret;
  }
}

}
