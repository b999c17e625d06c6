/*
 * Exposes a native video resolution setting to managed code. It can list the supported
 * resolutions, test one, and read or change the current one, each through a call on the held
 * native pointer. Every call throws any exception the native side left pending before returning.
 * Dispose deletes the native object only when cMemoryOwn was true at construction.
 */
using System;
using System.Runtime.InteropServices;

namespace Brimeto.Brasatec.DriverProxy.Vision.Wrapper {

/// <summary>
/// Wraps the native video resolution parameter. Resolutions cross the boundary as int and are cast
/// to and from ResolutionProxy.
/// </summary>
public class ICaptureParameterVideoResolutionProxy : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  public ICaptureParameterVideoResolutionProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(ICaptureParameterVideoResolutionProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ICaptureParameterVideoResolutionProxy() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        // Ownership is cleared before the native delete, so a concurrent finalizer or second
        // Dispose cannot delete twice while the lock is held.
        if(swigCMemOwn) {
          swigCMemOwn = false;
          BrimetoBrasatecVisionPINVOKE.delete_ICaptureParameterVideoResolutionProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public override bool Equals(Object obj) {
    bool equal = false;
    if (obj is ICaptureParameterVideoResolutionProxy) {
      // Two wrappers are equal exactly when they hold the same native address, whichever of them
      // owns it.
      equal = (((ICaptureParameterVideoResolutionProxy)obj).swigCPtr.Handle.ToInt64() == this.swigCPtr.Handle.ToInt64());
    }
    return equal;
  }

  public override int GetHashCode() {
    return (int)this.swigCPtr.Handle.ToInt64();
  }

  public virtual ResolutionVector listSupportedResolutions() {
    // The returned native list is wrapped with its ownership flag set to true, so the new
    // ResolutionVector, not this parameter object, is responsible for it.
    ResolutionVector ret = new ResolutionVector(BrimetoBrasatecVisionPINVOKE.ICaptureParameterVideoResolutionProxy_listSupportedResolutions(swigCPtr), true);
    if (BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool isSupported(ResolutionProxy videoResolution) {
    // The enum's value is sent as an int, so a ResolutionProxy value that matches no named member
    // is passed through unchanged.
    bool ret = BrimetoBrasatecVisionPINVOKE.ICaptureParameterVideoResolutionProxy_isSupported(swigCPtr, (int)videoResolution);
    if (BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual ResolutionProxy getResolution() {
    // The cast does not validate: an int returned by native code that matches no ResolutionProxy
    // member still becomes an enum value.
    ResolutionProxy ret = (ResolutionProxy)BrimetoBrasatecVisionPINVOKE.ICaptureParameterVideoResolutionProxy_getResolution(swigCPtr);
    if (BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual void setResolution(ResolutionProxy resolution) {
    // Calling isSupported first is the caller's choice; nothing here rejects an unsupported
    // resolution before the native call.
    BrimetoBrasatecVisionPINVOKE.ICaptureParameterVideoResolutionProxy_setResolution(swigCPtr, (int)resolution);
    if (BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Retrieve();
  }

}

}
