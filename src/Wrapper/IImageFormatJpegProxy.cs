/*
 * Wraps native JPEG format settings and adds reading and writing of quality to the general format
 * proxy. Instances come from IImageFormatProxy.getIImageFormatJpeg, which returns a non-owning
 * view, or from this constructor with explicit ownership.
 */
using System;
using System.Runtime.InteropServices;

namespace Brimeto.Brasatec.DriverProxy.Vision.Wrapper {

public class IImageFormatJpegProxy : IImageFormatProxy {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base keeps the pointer converted to the base type. This class keeps the JPEG pointer for
  /// its own calls.
  /// </summary>
  public IImageFormatJpegProxy(IntPtr cPtr, bool cMemoryOwn) : base(BrimetoBrasatecVisionPINVOKE.IImageFormatJpegProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(IImageFormatJpegProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IImageFormatJpegProxy() {
    Dispose();
  }

  /// <summary>
  /// Clears the shared ownership flag, deletes through the JPEG destructor, then hands on to
  /// base.Dispose.
  /// </summary>
  public override void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          BrimetoBrasatecVisionPINVOKE.delete_IImageFormatJpegProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public override bool Equals(object obj) {
    bool equal = false;
    if (obj is IImageFormatJpegProxy) {
      equal = (((IImageFormatJpegProxy)obj).swigCPtr.Handle.ToInt64() == this.swigCPtr.Handle.ToInt64());
    }
    return equal;
  }

  public override int GetHashCode() {
    return (int)this.swigCPtr.Handle.ToInt64();
  }

  public virtual double getQuality() {
    double ret = BrimetoBrasatecVisionPINVOKE.IImageFormatJpegProxy_getQuality(swigCPtr);
    if (BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The value is written straight to the native object. No managed range check is applied, so any
  /// limit on quality is enforced natively, if at all.
  /// </summary>
  public virtual void setQuality(double quality) {
    BrimetoBrasatecVisionPINVOKE.IImageFormatJpegProxy_setQuality(swigCPtr, quality);
    if (BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Retrieve();
  }

}

}
