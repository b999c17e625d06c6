/*
 * Wraps a native panorama feature. Managed code can register image, state and status listeners,
 * start and stop a panorama run with a capture parameter vector, request an estimate for a set of
 * parameters, and read the current panorama state. Each method passes this proxy's handle and its
 * arguments' handles to a BrimetoBrasatecVisionPINVOKE entry point, then rethrows any pending
 * native exception. This class holds no reference to a registered listener, so keeping a listener
 * reachable rests with the caller.
 */
namespace Brimeto.Brasatec.DriverProxy.Vision.Wrapper {

using System;
using System.Runtime.InteropServices;
using Brimeto.Brasatec.DriverProxy.Common.Wrapper;

public class ICameraFeaturePanoramaProxy : ICameraFeatureProxy {
  /// <summary>
  /// Handle typed for this class. The base holds the one from
  /// ICameraFeaturePanoramaProxy_SWIGUpcast.
  /// </summary>
  private HandleRef swigCPtr;

  public ICameraFeaturePanoramaProxy(IntPtr cPtr, bool cMemoryOwn) : base(BrimetoBrasatecVisionPINVOKE.ICameraFeaturePanoramaProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(ICameraFeaturePanoramaProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ICameraFeaturePanoramaProxy() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          // The owner flag is cleared before the delete, so the base.Dispose call below clears the
          // base handle without deleting again.
          swigCMemOwn = false;
          BrimetoBrasatecVisionPINVOKE.delete_ICameraFeaturePanoramaProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public override bool Equals(object obj) {
    bool equal = false;
    // Compares native pointer values only.
    if (obj is ICameraFeaturePanoramaProxy)
      equal = (((ICameraFeaturePanoramaProxy)obj).swigCPtr.Handle.ToInt64() == this.swigCPtr.Handle.ToInt64());
    return equal;
  }

  public override int GetHashCode() {
    return (int)swigCPtr.Handle.ToInt64();
  }

  public virtual void addPanoramaImageListener(IPanoramaImageListenerProxy panoramaImageListener) {
    // Only the listener's handle is passed, and no managed reference is stored here.
    BrimetoBrasatecVisionPINVOKE.ICameraFeaturePanoramaProxy_addPanoramaImageListener(swigCPtr, IPanoramaImageListenerProxy.getCPtr(panoramaImageListener));
    if (BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void removePanoramaImageListener(IPanoramaImageListenerProxy panoramaImageListener) {
    BrimetoBrasatecVisionPINVOKE.ICameraFeaturePanoramaProxy_removePanoramaImageListener(swigCPtr, IPanoramaImageListenerProxy.getCPtr(panoramaImageListener));
    if (BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void addPanoramaStateListener(IPanoramaStateListenerProxy panoramaStateListener) {
    BrimetoBrasatecVisionPINVOKE.ICameraFeaturePanoramaProxy_addPanoramaStateListener(swigCPtr, IPanoramaStateListenerProxy.getCPtr(panoramaStateListener));
    if (BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void removePanoramaStateListener(IPanoramaStateListenerProxy panoramaStateListener) {
    BrimetoBrasatecVisionPINVOKE.ICameraFeaturePanoramaProxy_removePanoramaStateListener(swigCPtr, IPanoramaStateListenerProxy.getCPtr(panoramaStateListener));
    if (BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void addPanoramaStatusListener(IPanoramaStatusListenerProxy panoramaStatusListener) {
    BrimetoBrasatecVisionPINVOKE.ICameraFeaturePanoramaProxy_addPanoramaStatusListener(swigCPtr, IPanoramaStatusListenerProxy.getCPtr(panoramaStatusListener));
    if (BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void removePanoramaStatusListener(IPanoramaStatusListenerProxy panoramaStatusListener) {
    BrimetoBrasatecVisionPINVOKE.ICameraFeaturePanoramaProxy_removePanoramaStatusListener(swigCPtr, IPanoramaStatusListenerProxy.getCPtr(panoramaStatusListener));
    if (BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void startPanorama(ICaptureParameterVector captureParameters) {
    // startPanorama returns nothing. After the call, the run's state is read through
    // getPanoramaState or reported to the registered listeners.
    BrimetoBrasatecVisionPINVOKE.ICameraFeaturePanoramaProxy_startPanorama(swigCPtr, ICaptureParameterVector.getCPtr(captureParameters));
    if (BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void stopPanorama() {
    BrimetoBrasatecVisionPINVOKE.ICameraFeaturePanoramaProxy_stopPanorama(swigCPtr);
    if (BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual IPanoramaEstimateProxy estimatePanorama(ICaptureParameterVector captureParameters) {
    IntPtr cPtr = BrimetoBrasatecVisionPINVOKE.ICameraFeaturePanoramaProxy_estimatePanorama(swigCPtr, ICaptureParameterVector.getCPtr(captureParameters));
    // The estimate is wrapped as owning, so the caller disposes it. A zero pointer yields null.
    IPanoramaEstimateProxy ret = (cPtr == IntPtr.Zero) ? null : new IPanoramaEstimateProxy(cPtr, true);
    if (BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual PanoramaStateProxy getPanoramaState() {
    // The int result is cast to PanoramaStateProxy without checking that it is a defined member.
    PanoramaStateProxy ret = (PanoramaStateProxy)BrimetoBrasatecVisionPINVOKE.ICameraFeaturePanoramaProxy_getPanoramaState(swigCPtr);
    if (BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
