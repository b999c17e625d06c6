/*
 * Reads a lens model code and seven distortion-related doubles from a native object, one native
 * call per value. The constructor stores the raw pointer in a HandleRef alongside an ownership
 * flag. Each getter passes that handle to its entry in BrimetoBrasatecVisionPINVOKE, then throws
 * any exception the native error callbacks recorded for this thread during the call. Dispose, from
 * user code or from the finalizer, deletes the native object only when this proxy owns it.
 */
using System;
using System.Runtime.InteropServices;
using Brimeto.Brasatec.DriverProxy.Vision.Wrapper;

namespace Brimeto.ContractsProxy.Wrapper {

/// <summary>
/// Wraps the native contract property with the lens model and its distortion coefficients. The
/// lens type comes back as the integer value of the contract enum.
/// </summary>
public class IIntrinsicDistortionImagePropertyProxy : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  public IIntrinsicDistortionImagePropertyProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(IIntrinsicDistortionImagePropertyProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IIntrinsicDistortionImagePropertyProxy() {
    Dispose();
  }

  public virtual void Dispose() {
    // Locking on the proxy itself serializes concurrent Dispose calls. Two threads therefore
    // cannot both see a non-zero owned handle and delete the native object twice.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          swigCMemOwn = false;
          BrimetoBrasatecVisionPINVOKE.delete_IIntrinsicDistortionImagePropertyProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // This runs even when the handle was already zero, so a proxy built over a null pointer
      // still skips finalization once it has been disposed.
      GC.SuppressFinalize(this);
    }
  }

  public override bool Equals(Object obj) {
    bool equal = false;
    if (obj is IIntrinsicDistortionImagePropertyProxy) {
      equal = (((IIntrinsicDistortionImagePropertyProxy)obj).swigCPtr.Handle.ToInt64() == this.swigCPtr.Handle.ToInt64());
    }
    return equal;
  }

  public override int GetHashCode() {
    return (int)this.swigCPtr.Handle.ToInt64();
  }

  public virtual int getLens() {
    // The integer passes through without a range check, so a value the managed enum does not name
    // still reaches the caller unchanged and casts to the enum without error.
    int ret = BrimetoBrasatecVisionPINVOKE.IIntrinsicDistortionImagePropertyProxy_getLens(swigCPtr);
    if (BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual double getAngularMagnification() {
    double ret = BrimetoBrasatecVisionPINVOKE.IIntrinsicDistortionImagePropertyProxy_getAngularMagnification(swigCPtr);
    if (BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual double getSymmetric2() {
    // Each coefficient is a separate native call. Reading all seven doubles costs seven native
    // transitions, each followed by its own pending-exception check.
    double ret = BrimetoBrasatecVisionPINVOKE.IIntrinsicDistortionImagePropertyProxy_getSymmetric2(swigCPtr);
    if (BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual double getSymmetric4() {
    double ret = BrimetoBrasatecVisionPINVOKE.IIntrinsicDistortionImagePropertyProxy_getSymmetric4(swigCPtr);
    if (BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual double getSymmetric6() {
    double ret = BrimetoBrasatecVisionPINVOKE.IIntrinsicDistortionImagePropertyProxy_getSymmetric6(swigCPtr);
    if (BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual double getSymmetric8() {
    double ret = BrimetoBrasatecVisionPINVOKE.IIntrinsicDistortionImagePropertyProxy_getSymmetric8(swigCPtr);
    if (BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual double getAsymmetricRow() {
    double ret = BrimetoBrasatecVisionPINVOKE.IIntrinsicDistortionImagePropertyProxy_getAsymmetricRow(swigCPtr);
    if (BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual double getAsymmetricCol() {
    double ret = BrimetoBrasatecVisionPINVOKE.IIntrinsicDistortionImagePropertyProxy_getAsymmetricCol(swigCPtr);
    if (BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
