/*
 * Wraps a native panorama exposure-mode capture parameter behind a disposable managed object.
 * Callers can list the supported modes, test one, and read or set the current mode. Every call
 * passes the stored native handle to BrimetoBrasatecVisionPINVOKE and rethrows any pending
 * exception before returning. The native object is deleted on Dispose or finalization only if this
 * wrapper was created as its owner.
 */
using System;
using System.Runtime.InteropServices;

namespace Brimeto.Brasatec.DriverProxy.Vision.Wrapper {

public class ICaptureParameterPanoramaExposureModeProxy : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// Set from the constructor; the wrapper handed out by
  /// ICaptureParameterProxy.getCaptureParameterPanoramaExposureMode receives false, so that one
  /// never deletes the native object.
  /// </summary>
  protected bool swigCMemOwn;

  public ICaptureParameterPanoramaExposureModeProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(ICaptureParameterPanoramaExposureModeProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ICaptureParameterPanoramaExposureModeProxy() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          swigCMemOwn = false;
          // The flag is cleared before the delete and the handle is zeroed just after it, so any
          // later Dispose, including the finalizer's, skips this branch.
          BrimetoBrasatecVisionPINVOKE.delete_ICaptureParameterPanoramaExposureModeProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public override bool Equals(Object obj) {
    bool equal = false;
    if (obj is ICaptureParameterPanoramaExposureModeProxy) {
      equal = (((ICaptureParameterPanoramaExposureModeProxy)obj).swigCPtr.Handle.ToInt64() == this.swigCPtr.Handle.ToInt64());
    }
    return equal;
  }

  public override int GetHashCode() {
    return (int)this.swigCPtr.Handle.ToInt64();
  }

  public virtual PanoramaExposureModeVector listSupportedExposureModes() {
    // Passes true for the returned list, whereas the ICaptureParameterProxy converters pass false
    // when they wrap parameter objects.
    PanoramaExposureModeVector ret = new PanoramaExposureModeVector(BrimetoBrasatecVisionPINVOKE.ICaptureParameterPanoramaExposureModeProxy_listSupportedExposureModes(swigCPtr), true);
    if (BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool isSupported(PanoramaExposureModeProxy exposureMode) {
    bool ret = BrimetoBrasatecVisionPINVOKE.ICaptureParameterPanoramaExposureModeProxy_isSupported(swigCPtr, (int)exposureMode);
    if (BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual PanoramaExposureModeProxy getExposureMode() {
    int ret = BrimetoBrasatecVisionPINVOKE.ICaptureParameterPanoramaExposureModeProxy_getExposureMode(swigCPtr);
    if (BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Retrieve();
    // Cast back unchecked: a native int with no matching PanoramaExposureModeProxy member still
    // comes back as that number.
    return (PanoramaExposureModeProxy)ret;
  }

  public virtual void setExposureMode(PanoramaExposureModeProxy exposureMode) {
    BrimetoBrasatecVisionPINVOKE.ICaptureParameterPanoramaExposureModeProxy_setExposureMode(swigCPtr, (int)exposureMode);
    if (BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Retrieve();
  }

}

}
