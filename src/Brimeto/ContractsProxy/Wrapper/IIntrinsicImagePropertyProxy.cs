/*
 * Reads the intrinsic geometry of a native object: two integer image sizes, plus three doubles for
 * principal distance and principal point, all in pixels. Each getter forwards the HandleRef built
 * by the constructor to BrimetoBrasatecVisionPINVOKE, then throws any exception the native side
 * left pending for the calling thread. Dispose deletes the native object only when the proxy was
 * created as its owner.
 */
using System;
using System.Runtime.InteropServices;
using Brimeto.Brasatec.DriverProxy.Vision.Wrapper;

namespace Brimeto.ContractsProxy.Wrapper {

/// <summary>
/// Wraps the native contract property with the intrinsic camera geometry in pixels: image size,
/// principal distance and principal point.
/// </summary>
public class IIntrinsicImagePropertyProxy : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  public IIntrinsicImagePropertyProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(IIntrinsicImagePropertyProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IIntrinsicImagePropertyProxy() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      // A zero handle means the proxy was already disposed or built over a null pointer. In that
      // case the whole release is skipped and only finalization is suppressed.
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          swigCMemOwn = false;
          BrimetoBrasatecVisionPINVOKE.delete_IIntrinsicImagePropertyProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public override bool Equals(Object obj) {
    bool equal = false;
    if (obj is IIntrinsicImagePropertyProxy) {
      equal = (((IIntrinsicImagePropertyProxy)obj).swigCPtr.Handle.ToInt64() == this.swigCPtr.Handle.ToInt64());
    }
    return equal;
  }

  public override int GetHashCode() {
    return (int)this.swigCPtr.Handle.ToInt64();
  }

  public virtual int getWidthInPixel() {
    int ret = BrimetoBrasatecVisionPINVOKE.IIntrinsicImagePropertyProxy_getWidthInPixel(swigCPtr);
    // Sizes are ints while the principal point is a double, so arithmetic mixing them promotes the
    // ints to double, and the point can fall between whole pixel positions.
    if (BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual int getHeightInPixel() {
    int ret = BrimetoBrasatecVisionPINVOKE.IIntrinsicImagePropertyProxy_getHeightInPixel(swigCPtr);
    if (BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual double getPrincipalDistanceInPixel() {
    // Nothing is cached, so each call crosses into native code again and checks the pending slot
    // again.
    double ret = BrimetoBrasatecVisionPINVOKE.IIntrinsicImagePropertyProxy_getPrincipalDistanceInPixel(swigCPtr);
    if (BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual double getPrincipalPointColumnInPixel() {
    double ret = BrimetoBrasatecVisionPINVOKE.IIntrinsicImagePropertyProxy_getPrincipalPointColumnInPixel(swigCPtr);
    if (BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual double getPrincipalPointRowInPixel() {
    double ret = BrimetoBrasatecVisionPINVOKE.IIntrinsicImagePropertyProxy_getPrincipalPointRowInPixel(swigCPtr);
    if (BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
