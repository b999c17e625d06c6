/*
 * Wraps a native panorama estimate and reads its progress counters and time estimate through
 * BrimetoBrasatecVisionPINVOKE, rethrowing any pending native error after each call. Lifetime,
 * equality and hashing follow the handle rules of the other wrappers here. Owning wrappers delete
 * on Dispose or finalization, and equality compares native addresses.
 */
namespace Brimeto.Brasatec.DriverProxy.Vision.Wrapper {

using System;
using System.Runtime.InteropServices;

public class IPanoramaEstimateProxy : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  public IPanoramaEstimateProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(IPanoramaEstimateProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IPanoramaEstimateProxy() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          BrimetoBrasatecVisionPINVOKE.delete_IPanoramaEstimateProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public override bool Equals(object obj) {
    bool equal = false;
    if (obj is IPanoramaEstimateProxy) {
        equal = (((IPanoramaEstimateProxy)obj).swigCPtr.Handle.ToInt64() == this.swigCPtr.Handle.ToInt64());
    }
    return equal;
  }

  public override int GetHashCode() {
    return (int)swigCPtr.Handle.ToInt64();
  }

  public virtual int getImagesCompleted() {
    // Returned exactly as the native side reports it. Nothing here ties it to getImagesTotal, so a
    // progress ratio built from the two needs its own zero-total check.
    int ret = BrimetoBrasatecVisionPINVOKE.IPanoramaEstimateProxy_getImagesCompleted(swigCPtr);
    if (BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual int getImagesTotal() {
    int ret = BrimetoBrasatecVisionPINVOKE.IPanoramaEstimateProxy_getImagesTotal(swigCPtr);
    if (BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual Brimeto.Brasatec.DriverProxy.Common.Wrapper.TimeEstimateProxy getTimeEstimate() {
    // Wrapped as non-owning with no zero check. A zero pointer therefore yields a
    // TimeEstimateProxy holding a zero handle rather than null, and disposing the result never
    // deletes the native estimate.
    Brimeto.Brasatec.DriverProxy.Common.Wrapper.TimeEstimateProxy ret = new Brimeto.Brasatec.DriverProxy.Common.Wrapper.TimeEstimateProxy(BrimetoBrasatecVisionPINVOKE.IPanoramaEstimateProxy_getTimeEstimate(swigCPtr), false);
    if (BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
