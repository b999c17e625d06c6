/*
 * Base proxy for a native image format description. It reports the format type, makes copies, and
 * converts to the JPEG subtype. Ownership differs between the two factory members: clone returns a
 * proxy that owns its native copy and deletes it on Dispose or finalization. getIImageFormatJpeg
 * returns a non-owning view whose Dispose frees nothing.
 */
using System;
using System.Runtime.InteropServices;

namespace Brimeto.Brasatec.DriverProxy.Vision.Wrapper {

public class IImageFormatProxy : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// Protected so that derived proxies read and clear the same ownership flag.
  /// </summary>
  protected bool swigCMemOwn;

  public IImageFormatProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(IImageFormatProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IImageFormatProxy() {
    Dispose();
  }

  /// <summary>
  /// Derived Dispose overrides call this last, after their own native delete.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          BrimetoBrasatecVisionPINVOKE.delete_IImageFormatProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public override bool Equals(object obj) {
    bool equal = false;
    if (obj is IImageFormatProxy) {
      equal = (((IImageFormatProxy)obj).swigCPtr.Handle.ToInt64() == this.swigCPtr.Handle.ToInt64());
    }
    return equal;
  }

  public override int GetHashCode() {
    return (int)this.swigCPtr.Handle.ToInt64();
  }

  public virtual ImageFormatTypeProxy getFormatType() {
    // The native value is cast straight to the enum without validation.
    ImageFormatTypeProxy ret = (ImageFormatTypeProxy)BrimetoBrasatecVisionPINVOKE.IImageFormatProxy_getFormatType(swigCPtr);
    if (BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual IImageFormatProxy clone() {
    IntPtr cPtr = BrimetoBrasatecVisionPINVOKE.IImageFormatProxy_clone(swigCPtr);
    // The clone owns its copy. Its static type is IImageFormatProxy; pass it to
    // getIImageFormatJpeg to reach the JPEG members.
    IImageFormatProxy ret = (cPtr == IntPtr.Zero) ? null : new IImageFormatProxy(cPtr, true);
    if (BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static IImageFormatJpegProxy getIImageFormatJpeg(IImageFormatProxy iObj) {
    // A null argument becomes a zero handle. A zero result pointer becomes null.
    IntPtr cPtr = BrimetoBrasatecVisionPINVOKE.IImageFormatProxy_getIImageFormatJpeg(IImageFormatProxy.getCPtr(iObj));
    IImageFormatJpegProxy ret = (cPtr == IntPtr.Zero) ? null : new IImageFormatJpegProxy(cPtr, false);
    if (BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
