/*
 * Wraps a native panorama-overlap capture parameter as a subclass of
 * IPanoramicCaptureParameterProxy. It reads and writes an integer overlap through native calls,
 * each followed by a pending-exception check. The constructor hands the base an upcast pointer and
 * keeps the original one. Dispose frees the derived native object before delegating to
 * base.Dispose.
 */
using System;
using System.Runtime.InteropServices;

namespace Brimeto.Brasatec.DriverProxy.Vision.Wrapper {

public class ICaptureParameterPanoramaOverlapProxy : IPanoramicCaptureParameterProxy {
  private HandleRef swigCPtr;

  public ICaptureParameterPanoramaOverlapProxy(IntPtr cPtr, bool cMemoryOwn) : base(BrimetoBrasatecVisionPINVOKE.ICaptureParameterPanoramaOverlapProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(ICaptureParameterPanoramaOverlapProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ICaptureParameterPanoramaOverlapProxy() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          swigCMemOwn = false;
          BrimetoBrasatecVisionPINVOKE.delete_ICaptureParameterPanoramaOverlapProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      // Runs inside the lock and after the inherited ownership flag has been cleared, so the base
      // reads that flag as false.
      base.Dispose();
    }
  }

  public override bool Equals(Object obj) {
    bool equal = false;
    if (obj is ICaptureParameterPanoramaOverlapProxy) {
      // Two wrappers are equal when their native addresses match, even if they are distinct
      // managed objects.
      equal = (((ICaptureParameterPanoramaOverlapProxy)obj).swigCPtr.Handle.ToInt64() == this.swigCPtr.Handle.ToInt64());
    }
    return equal;
  }

  public override int GetHashCode() {
    return (int)this.swigCPtr.Handle.ToInt64();
  }

  public virtual int getOverlap() {
    int ret = BrimetoBrasatecVisionPINVOKE.ICaptureParameterPanoramaOverlapProxy_getOverlap(swigCPtr);
    if (BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual void setOverlap(int overlap) {
    BrimetoBrasatecVisionPINVOKE.ICaptureParameterPanoramaOverlapProxy_setOverlap(swigCPtr, overlap);
    if (BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Retrieve();
  }

}

}
