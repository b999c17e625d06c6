/*
 * Wraps a native event object behind a handle and deletes it on dispose only when this wrapper
 * owns it. The image-capture constructor creates a new native object that the wrapper owns, while
 * the pointer constructor lets the caller choose ownership. After each native call, any exception
 * left pending by the interop layer is rethrown. getImageCapture hands back a wrapper that does
 * not own the capture object.
 */
namespace Brimeto.Brasatec.DriverProxy.Vision.Wrapper {

using System;
using System.Runtime.InteropServices;

public class VideoStreamingUpdateEventProxy : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  public VideoStreamingUpdateEventProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    // HandleRef keeps this wrapper reachable while native calls use the pointer.
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(VideoStreamingUpdateEventProxy obj) {
    // A null wrapper maps to a zero handle, so native code receives a null pointer instead of the
    // call throwing here.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~VideoStreamingUpdateEventProxy() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // Ownership is cleared and the handle zeroed, so repeated Dispose calls, including the
          // finalizer's, do nothing further.
          swigCMemOwn = false;
          BrimetoBrasatecVisionPINVOKE.delete_VideoStreamingUpdateEventProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public override bool Equals(object obj) {
    bool equal = false;
    if (obj is VideoStreamingUpdateEventProxy)
      equal = (((VideoStreamingUpdateEventProxy)obj).swigCPtr.Handle.ToInt64() == this.swigCPtr.Handle.ToInt64());
    return equal;
  }

  public override int GetHashCode() {
    return (int)this.swigCPtr.Handle.ToInt64();
  }

  public VideoStreamingUpdateEventProxy(IImageCaptureProxy imageCapture) : this(BrimetoBrasatecVisionPINVOKE.new_VideoStreamingUpdateEventProxy(IImageCaptureProxy.getCPtr(imageCapture)), true) {
    if (BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Retrieve();
  }

  public IImageCaptureProxy getImageCapture() {
    // Passing false means disposing the returned wrapper never deletes the capture object.
    IImageCaptureProxy ret = new IImageCaptureProxy(BrimetoBrasatecVisionPINVOKE.VideoStreamingUpdateEventProxy_getImageCapture(swigCPtr), false);
    if (BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
