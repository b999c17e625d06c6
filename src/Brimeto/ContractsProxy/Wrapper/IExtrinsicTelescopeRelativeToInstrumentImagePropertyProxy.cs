/*
 * Exposes seven doubles of a native object: three position values, three rotation values and a
 * trunnion value. Each is read with its own native call, and nothing is cached on the managed
 * side. The constructor wraps a raw pointer together with an ownership flag. Each getter passes
 * the wrapped handle to its entry in BrimetoBrasatecVisionPINVOKE, then throws any exception the
 * native side recorded for this thread. Dispose releases the native object only when this proxy
 * owns it, and leaves the proxy holding a zero handle.
 */
using System;
using System.Runtime.InteropServices;
using Brimeto.Brasatec.DriverProxy.Vision.Wrapper;

namespace Brimeto.ContractsProxy.Wrapper {

/// <summary>
/// Wraps the native contract property that places the telescope relative to the instrument:
/// position, rotation and trunnion value.
/// </summary>
public class IExtrinsicTelescopeRelativeToInstrumentImagePropertyProxy : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  public IExtrinsicTelescopeRelativeToInstrumentImagePropertyProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    // Passing this as the HandleRef wrapper keeps the proxy alive for the length of every later
    // native call. With cMemoryOwn false the proxy reads values but never deletes the native
    // object; whoever owns it must do that.
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(IExtrinsicTelescopeRelativeToInstrumentImagePropertyProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IExtrinsicTelescopeRelativeToInstrumentImagePropertyProxy() {
    // The finalizer reuses Dispose, so an owning proxy that is never disposed frees its native
    // object on the finalizer thread at an unpredictable time. Calling Dispose explicitly fixes
    // that moment and suppresses this finalizer.
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          swigCMemOwn = false;
          BrimetoBrasatecVisionPINVOKE.delete_IExtrinsicTelescopeRelativeToInstrumentImagePropertyProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public override bool Equals(Object obj) {
    bool equal = false;
    if (obj is IExtrinsicTelescopeRelativeToInstrumentImagePropertyProxy) {
      // Identity is the native address, not the managed reference. Two proxies built over the same
      // pointer compare equal even though they are separate objects. After Dispose every proxy of
      // this type holds zero, so it equals every other disposed one.
      equal = (((IExtrinsicTelescopeRelativeToInstrumentImagePropertyProxy)obj).swigCPtr.Handle.ToInt64() == this.swigCPtr.Handle.ToInt64());
    }
    return equal;
  }

  public override int GetHashCode() {
    return (int)this.swigCPtr.Handle.ToInt64();
  }

  public virtual double getPositionX() {
    double ret = BrimetoBrasatecVisionPINVOKE.IExtrinsicTelescopeRelativeToInstrumentImagePropertyProxy_getPositionX(swigCPtr);
    if (BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual double getPositionY() {
    double ret = BrimetoBrasatecVisionPINVOKE.IExtrinsicTelescopeRelativeToInstrumentImagePropertyProxy_getPositionY(swigCPtr);
    if (BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual double getPositionZ() {
    double ret = BrimetoBrasatecVisionPINVOKE.IExtrinsicTelescopeRelativeToInstrumentImagePropertyProxy_getPositionZ(swigCPtr);
    if (BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual double getRotationX() {
    double ret = BrimetoBrasatecVisionPINVOKE.IExtrinsicTelescopeRelativeToInstrumentImagePropertyProxy_getRotationX(swigCPtr);
    if (BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual double getRotationY() {
    double ret = BrimetoBrasatecVisionPINVOKE.IExtrinsicTelescopeRelativeToInstrumentImagePropertyProxy_getRotationY(swigCPtr);
    if (BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual double getRotationZ() {
    double ret = BrimetoBrasatecVisionPINVOKE.IExtrinsicTelescopeRelativeToInstrumentImagePropertyProxy_getRotationZ(swigCPtr);
    if (BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual double getTrunnion() {
    double ret = BrimetoBrasatecVisionPINVOKE.IExtrinsicTelescopeRelativeToInstrumentImagePropertyProxy_getTrunnion(swigCPtr);
    if (BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
