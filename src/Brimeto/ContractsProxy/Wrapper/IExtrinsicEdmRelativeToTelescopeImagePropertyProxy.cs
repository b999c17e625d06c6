/*
 * Reads six pose values of one native object, three position and three rotation components,
 * through the HandleRef the constructor builds from a raw pointer and an ownership flag. Each
 * getter passes that handle to its own entry in BrimetoBrasatecVisionPINVOKE. Before returning, it
 * throws whatever exception the native side left in the calling thread's pending slot. Dispose,
 * called directly or by the finalizer, deletes the native object only if this proxy owns it, then
 * zeroes the handle, so a getter called afterwards passes a zero pointer to native code.
 */
using System;
using System.Runtime.InteropServices;
using Brimeto.Brasatec.DriverProxy.Vision.Wrapper;

namespace Brimeto.ContractsProxy.Wrapper {

/// <summary>
/// Wraps the native contract property that places the distance meter relative to the telescope:
/// position and rotation.
/// </summary>
public class IExtrinsicEdmRelativeToTelescopeImagePropertyProxy : IDisposable {
  /// <summary>
  /// Pairs the native pointer with this proxy. Passing a HandleRef instead of a bare IntPtr keeps
  /// the proxy reachable until each native call returns, so the finalizer cannot delete the object
  /// while a getter is still running.
  /// </summary>
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  public IExtrinsicEdmRelativeToTelescopeImagePropertyProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(IExtrinsicEdmRelativeToTelescopeImagePropertyProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IExtrinsicEdmRelativeToTelescopeImagePropertyProxy() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          // The flag is cleared before deleting, so repeated Dispose calls, from user code and
          // then from the finalizer, reach the native delete at most once.
          swigCMemOwn = false;
          BrimetoBrasatecVisionPINVOKE.delete_IExtrinsicEdmRelativeToTelescopeImagePropertyProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public override bool Equals(Object obj) {
    bool equal = false;
    if (obj is IExtrinsicEdmRelativeToTelescopeImagePropertyProxy) {
      equal = (((IExtrinsicEdmRelativeToTelescopeImagePropertyProxy)obj).swigCPtr.Handle.ToInt64() == this.swigCPtr.Handle.ToInt64());
    }
    return equal;
  }

  public override int GetHashCode() {
    return (int)this.swigCPtr.Handle.ToInt64();
  }

  public virtual double getEdmPositionX() {
    double ret = BrimetoBrasatecVisionPINVOKE.IExtrinsicEdmRelativeToTelescopeImagePropertyProxy_getEdmPositionX(swigCPtr);
    // The pending slot is per thread and is filled only by the native error callbacks during this
    // call. Retrieve empties it, so the value returned by the failed call is discarded and the
    // next call on this thread starts clean.
    if (BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual double getEdmPositionY() {
    double ret = BrimetoBrasatecVisionPINVOKE.IExtrinsicEdmRelativeToTelescopeImagePropertyProxy_getEdmPositionY(swigCPtr);
    if (BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual double getEdmPositionZ() {
    double ret = BrimetoBrasatecVisionPINVOKE.IExtrinsicEdmRelativeToTelescopeImagePropertyProxy_getEdmPositionZ(swigCPtr);
    if (BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual double getEdmRotationX() {
    double ret = BrimetoBrasatecVisionPINVOKE.IExtrinsicEdmRelativeToTelescopeImagePropertyProxy_getEdmRotationX(swigCPtr);
    if (BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual double getEdmRotationY() {
    double ret = BrimetoBrasatecVisionPINVOKE.IExtrinsicEdmRelativeToTelescopeImagePropertyProxy_getEdmRotationY(swigCPtr);
    if (BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual double getEdmRotationZ() {
    double ret = BrimetoBrasatecVisionPINVOKE.IExtrinsicEdmRelativeToTelescopeImagePropertyProxy_getEdmRotationZ(swigCPtr);
    if (BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
