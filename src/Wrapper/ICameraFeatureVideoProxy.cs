/*
 * Wraps a native video feature. Managed code can register streaming update and state listeners,
 * start, change and stop a stream with a capture parameter vector, read the streaming state, get
 * or set the feature's communicator, and request an image calibration container for the doubles ha
 * and va. Every call passes this proxy's handle to a BrimetoBrasatecVisionPINVOKE entry point and
 * rethrows a pending native exception afterwards. Returned objects differ in ownership: the
 * communicator is wrapped without ownership, while the calibration container is owned by the
 * returned wrapper.
 */
namespace Brimeto.Brasatec.DriverProxy.Vision.Wrapper {

using System;
using System.Runtime.InteropServices;
using Brimeto.Brasatec.DriverProxy.Common.Wrapper;

public class ICameraFeatureVideoProxy : ICameraFeatureProxy {
  /// <summary>
  /// Handle typed for this class. The base holds the one from ICameraFeatureVideoProxy_SWIGUpcast.
  /// </summary>
  private HandleRef swigCPtr;

  public ICameraFeatureVideoProxy(IntPtr cPtr, bool cMemoryOwn) : base(BrimetoBrasatecVisionPINVOKE.ICameraFeatureVideoProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(ICameraFeatureVideoProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ICameraFeatureVideoProxy() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          // The owner flag is cleared first, so the base.Dispose call below does not delete the
          // same object again.
          swigCMemOwn = false;
          BrimetoBrasatecVisionPINVOKE.delete_ICameraFeatureVideoProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public override bool Equals(object obj) {
    bool equal = false;
    if (obj is ICameraFeatureVideoProxy)
      equal = (((ICameraFeatureVideoProxy)obj).swigCPtr.Handle.ToInt64() == this.swigCPtr.Handle.ToInt64());
    return equal;
  }

  public override int GetHashCode() {
    return (int)swigCPtr.Handle.ToInt64();
  }

  public virtual void addVideoStreamingUpdateListener(IVideoStreamingUpdateListenerProxy listener) {
    // Only the listener's handle is passed, and no managed reference is kept here.
    BrimetoBrasatecVisionPINVOKE.ICameraFeatureVideoProxy_addVideoStreamingUpdateListener(swigCPtr, IVideoStreamingUpdateListenerProxy.getCPtr(listener));
    if (BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void removeVideoStreamingUpdateListener(IVideoStreamingUpdateListenerProxy listener) {
    BrimetoBrasatecVisionPINVOKE.ICameraFeatureVideoProxy_removeVideoStreamingUpdateListener(swigCPtr, IVideoStreamingUpdateListenerProxy.getCPtr(listener));
    if (BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void addStreamingStateChangedListener(IStreamingStateChangedListenerProxy listener) {
    BrimetoBrasatecVisionPINVOKE.ICameraFeatureVideoProxy_addStreamingStateChangedListener(swigCPtr, IStreamingStateChangedListenerProxy.getCPtr(listener));
    if (BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void removeStreamingStateChangedListener(IStreamingStateChangedListenerProxy listener) {
    BrimetoBrasatecVisionPINVOKE.ICameraFeatureVideoProxy_removeStreamingStateChangedListener(swigCPtr, IStreamingStateChangedListenerProxy.getCPtr(listener));
    if (BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual StreamingStateProxy getVideoStreamingState() {
    // The int result is cast to StreamingStateProxy without checking that it is a defined member.
    StreamingStateProxy ret = (StreamingStateProxy)BrimetoBrasatecVisionPINVOKE.ICameraFeatureVideoProxy_getVideoStreamingState(swigCPtr);
    if (BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual void startVideo(ICaptureParameterVector captureParameters) {
    BrimetoBrasatecVisionPINVOKE.ICameraFeatureVideoProxy_startVideo(swigCPtr, ICaptureParameterVector.getCPtr(captureParameters));
    if (BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void stopVideo() {
    BrimetoBrasatecVisionPINVOKE.ICameraFeatureVideoProxy_stopVideo(swigCPtr);
    if (BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void changeVideo(ICaptureParameterVector captureParameters) {
    // changeVideo has its own native entry point, so on the managed side it is not a stopVideo
    // followed by startVideo.
    BrimetoBrasatecVisionPINVOKE.ICameraFeatureVideoProxy_changeVideo(swigCPtr, ICaptureParameterVector.getCPtr(captureParameters));
    if (BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual ICommunicatorProxy getCommunicator() {
    IntPtr cPtr = BrimetoBrasatecVisionPINVOKE.ICameraFeatureVideoProxy_getCommunicator(swigCPtr);
    // Non-owning wrapper: disposing the returned communicator proxy does not delete the native
    // communicator. A zero pointer gives null.
    ICommunicatorProxy ret = (cPtr == IntPtr.Zero) ? null : new ICommunicatorProxy(cPtr, false);
    if (BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual void setCommunicator(ICommunicatorProxy communicator) {
    // Only the handle is passed, and this class keeps no reference to the managed communicator
    // proxy.
    BrimetoBrasatecVisionPINVOKE.ICameraFeatureVideoProxy_setCommunicator(swigCPtr, ICommunicatorProxy.getCPtr(communicator));
    if (BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual ImagePropertyContainerProxy getImageCalibration(double ha, double va) {
    // ha and va are passed unchanged as doubles.
    IntPtr cPtr = BrimetoBrasatecVisionPINVOKE.ICameraFeatureVideoProxy_getImageCalibration(swigCPtr, ha, va);
    // Owning wrapper: disposing the returned container frees the native one. A zero pointer gives
    // null.
    ImagePropertyContainerProxy ret = (cPtr == IntPtr.Zero) ? null : new ImagePropertyContainerProxy(cPtr, true);
    if (BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
