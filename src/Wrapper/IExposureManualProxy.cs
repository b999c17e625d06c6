/*
 * Gives managed code manual exposure control over a native object: it reads the allowed minimum
 * and maximum in milliseconds and reads and writes the current exposure time. Each call goes
 * straight to the native side through swigCPtr and then rethrows any exception that the native
 * call left pending. Lifetime follows the base IExposureProxy, and this class's pointer is
 * released before the base's.
 */
namespace Brimeto.Brasatec.DriverProxy.Vision.Wrapper {

using System;
using System.Runtime.InteropServices;

public class IExposureManualProxy : IExposureProxy {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base is given the pointer converted by IExposureManualProxy_SWIGUpcast, and this instance
  /// keeps the unconverted one for its own calls.
  /// </summary>
  internal IExposureManualProxy(IntPtr cPtr, bool cMemoryOwn) : base(BrimetoBrasatecVisionPINVOKE.IExposureManualProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(IExposureManualProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IExposureManualProxy() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          // Cleared before the delete so that base.Dispose sees false and does not delete the same
          // native object a second time.
          swigCMemOwn = false;
          BrimetoBrasatecVisionPINVOKE.delete_IExposureManualProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public override  bool Equals(object obj) {
      bool equal = false;
      if (obj is IExposureManualProxy)
          equal = ((IExposureManualProxy)obj).swigCPtr.Handle.ToInt64() == swigCPtr.Handle.ToInt64();
      return equal;
  }
  
  public override  int GetHashCode() {
      return (int)swigCPtr.Handle.ToInt64();
  }

  public virtual double getMinExposureMilliseconds() {
    double ret = BrimetoBrasatecVisionPINVOKE.IExposureManualProxy_getMinExposureMilliseconds(swigCPtr);
    // A native failure is not reported through the return value. It is queued as a pending
    // exception and thrown here, and ret is discarded in that case.
    if (BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual double getMaxExposureMilliseconds() {
    double ret = BrimetoBrasatecVisionPINVOKE.IExposureManualProxy_getMaxExposureMilliseconds(swigCPtr);
    if (BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual double getMilliseconds() {
    double ret = BrimetoBrasatecVisionPINVOKE.IExposureManualProxy_getMilliseconds(swigCPtr);
    if (BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The value goes through unchanged, and nothing here checks it against
  /// getMinExposureMilliseconds or getMaxExposureMilliseconds.
  /// </summary>
  public virtual void setMilliseconds(double milliseconds) {
    BrimetoBrasatecVisionPINVOKE.IExposureManualProxy_setMilliseconds(swigCPtr, milliseconds);
    if (BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Retrieve();
  }

}

}
