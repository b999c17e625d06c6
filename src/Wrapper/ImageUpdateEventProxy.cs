/*
 * Wraps a native image update event that carries one captured image. The constructor builds a new,
 * owned native event from an IImageCaptureProxy handle, and getImage returns a non-owning view of
 * the event's image. Errors recorded on the native side are rethrown after each call.
 */
namespace Brimeto.Brasatec.DriverProxy.Vision.Wrapper {

using System;
using System.Runtime.InteropServices;

public class ImageUpdateEventProxy : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  public ImageUpdateEventProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(ImageUpdateEventProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ImageUpdateEventProxy() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          BrimetoBrasatecVisionPINVOKE.delete_ImageUpdateEventProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public override bool Equals(object obj) {
    bool equal = false;
    if (obj is ImageUpdateEventProxy) {
        equal = (((ImageUpdateEventProxy)obj).swigCPtr.Handle.ToInt64() == this.swigCPtr.Handle.ToInt64());
    }
    return equal;
  }

  public override int GetHashCode() {
    return (int)swigCPtr.Handle.ToInt64();
  }

  /// <summary>
  /// A null image is sent as a zero handle. The new wrapper owns the native event, and the image
  /// wrapper's own ownership flag is left as it was.
  /// </summary>
  public ImageUpdateEventProxy(IImageCaptureProxy image) : this(BrimetoBrasatecVisionPINVOKE.new_ImageUpdateEventProxy(IImageCaptureProxy.getCPtr(image)), true) {
    if (BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Retrieve();
  }

  public IImageCaptureProxy getImage() {
    // There is no zero check, so a zero pointer still yields a wrapper. Disposing the result never
    // deletes the image.
    IImageCaptureProxy ret = new IImageCaptureProxy(BrimetoBrasatecVisionPINVOKE.ImageUpdateEventProxy_getImage(swigCPtr), false);
    if (BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
