/*
 * Wraps a native image-format capture parameter. Callers list or test the supported format types,
 * create a format object for a type, and get or set the current format or read the default.
 * Formats from createImageFormat are wrapped with the owning flag true, while getImageFormat and
 * getDefaultImageFormat wrap theirs with it false. setImageFormat accepts any IImageFormatProxy,
 * including one returned by createImageFormat.
 */
namespace Brimeto.Brasatec.DriverProxy.Vision.Wrapper {

using System;
using System.Runtime.InteropServices;

public class ICaptureParameterImageFormatProxy : IImageCaptureParameterProxy {
  private HandleRef swigCPtr;
 
  public ICaptureParameterImageFormatProxy(IntPtr cPtr, bool cMemoryOwn) : base(BrimetoBrasatecVisionPINVOKE.ICaptureParameterImageFormatProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(ICaptureParameterImageFormatProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ICaptureParameterImageFormatProxy() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          BrimetoBrasatecVisionPINVOKE.delete_ICaptureParameterImageFormatProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public override bool Equals(object obj) {
  bool equal = false;
  if (obj is ICaptureParameterImageFormatProxy)
    equal = (((ICaptureParameterImageFormatProxy)obj).swigCPtr.Handle.ToInt64() == this.swigCPtr.Handle.ToInt64());
  return equal;
}

  public override int GetHashCode() {
    return (int)this.swigCPtr.Handle.ToInt64();
  }

  public virtual ImageFormatTypeVector listSupportedImageFormatTypes() {
    // Each call builds a new vector wrapper marked as owning, so lists from separate calls are
    // distinct managed objects.
    ImageFormatTypeVector ret = new ImageFormatTypeVector(BrimetoBrasatecVisionPINVOKE.ICaptureParameterImageFormatProxy_listSupportedImageFormatTypes(swigCPtr), true);
    if (BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Sends the enum as an int to the native query; calling it before createImageFormat lets a
  /// caller avoid asking for an unsupported type.
  /// </summary>
  public virtual bool isSupported(ImageFormatTypeProxy imageFormatType) {
    bool ret = BrimetoBrasatecVisionPINVOKE.ICaptureParameterImageFormatProxy_isSupported(swigCPtr, (int)imageFormatType);
    if (BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual IImageFormatProxy createImageFormat(ImageFormatTypeProxy imageFormatType) {
    IntPtr cPtr = BrimetoBrasatecVisionPINVOKE.ICaptureParameterImageFormatProxy_createImageFormat(swigCPtr, (int)imageFormatType);
    // The owning flag is true here, unlike in the two getters below; a zero pointer still gives
    // null rather than a wrapper.
    IImageFormatProxy ret = (cPtr == IntPtr.Zero) ? null : new IImageFormatProxy(cPtr, true);
    if (BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual IImageFormatProxy getImageFormat() {
    IntPtr cPtr = BrimetoBrasatecVisionPINVOKE.ICaptureParameterImageFormatProxy_getImageFormat(swigCPtr);
    // The wrapper is created with ownership false, so disposing it does not mark the native format
    // as released by this caller.
    IImageFormatProxy ret = (cPtr == IntPtr.Zero) ? null : new IImageFormatProxy(cPtr, false);
    if (BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual void setImageFormat(IImageFormatProxy format) {
    // A null format becomes a zero handle via getCPtr, so null reaches the native setter instead
    // of raising a managed exception here.
    BrimetoBrasatecVisionPINVOKE.ICaptureParameterImageFormatProxy_setImageFormat(swigCPtr, IImageFormatProxy.getCPtr(format));
    if (BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual IImageFormatProxy getDefaultImageFormat() {
    IntPtr cPtr = BrimetoBrasatecVisionPINVOKE.ICaptureParameterImageFormatProxy_getDefaultImageFormat(swigCPtr);
    IImageFormatProxy ret = (cPtr == IntPtr.Zero) ? null : new IImageFormatProxy(cPtr, false);
    if (BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
