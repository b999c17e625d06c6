/*
 * Wraps a native pointer to the camera property and forwards the pixel-size query through
 * BrimetoBrasatecVisionPINVOKE. Any exception the native call left pending is rethrown. The
 * ownership flag given at construction decides whether Dispose deletes the native object. Equality
 * and hash code compare the pointer, not the wrapper.
 */
using System;
using System.Runtime.InteropServices;
using Brimeto.Brasatec.DriverProxy.Vision.Wrapper;

namespace Brimeto.ContractsProxy.Wrapper {

/// <summary>
/// Wraps the native camera property of the contract layer: the pixel size of the camera's sensor.
/// </summary>
public class ICameraPropertyProxy : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  public ICameraPropertyProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Static so that a null wrapper yields a zero handle instead of a NullReferenceException.
  /// </summary>
  public static HandleRef getCPtr(ICameraPropertyProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// The finalizer calls Dispose, so an owning wrapper left undisposed still deletes its native
  /// object when collected.
  /// </summary>
  ~ICameraPropertyProxy() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          swigCMemOwn = false;
          BrimetoBrasatecVisionPINVOKE.delete_ICameraPropertyProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public override bool Equals(Object obj) {
    bool equal = false;
    if (obj is ICameraPropertyProxy) {
      equal = (((ICameraPropertyProxy)obj).swigCPtr.Handle.ToInt64() == this.swigCPtr.Handle.ToInt64());
    }
    return equal;
  }

  public override int GetHashCode() {
    return (int)this.swigCPtr.Handle.ToInt64();
  }

  public virtual double getPixelSize() {
    double ret = BrimetoBrasatecVisionPINVOKE.ICameraPropertyProxy_getPixelSize(swigCPtr);
    if (BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
