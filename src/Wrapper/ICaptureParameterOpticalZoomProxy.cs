/*
 * Wraps a native optical-zoom capture parameter in a managed object that stores the native pointer
 * and an ownership flag. The step count, current step, step changes and magnification lookups go
 * to native calls, and any exception those calls leave pending is rethrown. Dispose, which the
 * finalizer also calls, deletes the native object only when it is owned, then zeroes the handle so
 * later calls skip deletion.
 */
using System;
using System.Runtime.InteropServices;

namespace Brimeto.Brasatec.DriverProxy.Vision.Wrapper {

public class ICaptureParameterOpticalZoomProxy : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  public ICaptureParameterOpticalZoomProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    // HandleRef keeps this wrapper reachable while a native call is still using the pointer.
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(ICaptureParameterOpticalZoomProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ICaptureParameterOpticalZoomProxy() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          swigCMemOwn = false;
          BrimetoBrasatecVisionPINVOKE.delete_ICaptureParameterOpticalZoomProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // Suppressing finalization here stops the finalizer from running Dispose a second time on an
      // object that was already disposed explicitly.
      GC.SuppressFinalize(this);
    }
  }

  public override bool Equals(Object obj) {
    bool equal = false;
    if (obj is ICaptureParameterOpticalZoomProxy) {
      equal = (((ICaptureParameterOpticalZoomProxy)obj).swigCPtr.Handle.ToInt64() == this.swigCPtr.Handle.ToInt64());
    }
    return equal;
  }

  public override int GetHashCode() {
    return (int)this.swigCPtr.Handle.ToInt64();
  }

  public virtual int getNumberOfSteps() {
    int ret = BrimetoBrasatecVisionPINVOKE.ICaptureParameterOpticalZoomProxy_getNumberOfSteps(swigCPtr);
    if (BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual int getZoomStep() {
    int ret = BrimetoBrasatecVisionPINVOKE.ICaptureParameterOpticalZoomProxy_getZoomStep(swigCPtr);
    if (BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual void setZoomStep(int step) {
    BrimetoBrasatecVisionPINVOKE.ICaptureParameterOpticalZoomProxy_setZoomStep(swigCPtr, step);
    if (BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The step is passed on as given: nothing on the managed side checks it against
  /// getNumberOfSteps.
  /// </summary>
  public virtual double getMagnification(int zoomStep) {
    double ret = BrimetoBrasatecVisionPINVOKE.ICaptureParameterOpticalZoomProxy_getMagnification(swigCPtr, zoomStep);
    if (BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
