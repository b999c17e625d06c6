/*
 * Managed proxy for a native image property derived from IImagingPropertyProxy; getQuality reads a
 * double through the native pointer in swigCPtr. The constructor hands the base an upcast pointer,
 * and Dispose deletes the native object only while the inherited swigCMemOwn flag is set before
 * disposing the base.
 */
using System;
using System.Runtime.InteropServices;

namespace Brimeto.Brasatec.DriverProxy.Vision.Wrapper {

public class IImagePropertyJpegSettingsProxy : IImagingPropertyProxy {
  private HandleRef swigCPtr;

  public IImagePropertyJpegSettingsProxy(IntPtr cPtr, bool cMemoryOwn) : base(BrimetoBrasatecVisionPINVOKE.IImagePropertyJpegSettingsProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(IImagePropertyJpegSettingsProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IImagePropertyJpegSettingsProxy() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          BrimetoBrasatecVisionPINVOKE.delete_IImagePropertyJpegSettingsProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // Runs whether or not a native object was held, and base.Dispose follows in every case.
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public override bool Equals (object obj) {
    bool equal = false;
    if (obj is IImagePropertyJpegSettingsProxy) {
      IImagePropertyJpegSettingsProxy c = (IImagePropertyJpegSettingsProxy)obj;
      // The type check comes first: a proxy of any other class is never equal, even over the same
      // address.
      equal = (c.swigCPtr.Handle.ToInt64() == swigCPtr.Handle.ToInt64());
    }
    return equal;
  }

  public override int GetHashCode() {
    return (int)swigCPtr.Handle.ToInt64();
  }

  public virtual double getQuality() {
    double ret = BrimetoBrasatecVisionPINVOKE.IImagePropertyJpegSettingsProxy_getQuality(swigCPtr);
    // A pending native exception replaces the returned value.
    if (BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
