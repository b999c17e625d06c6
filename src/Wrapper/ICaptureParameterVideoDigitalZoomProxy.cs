/*
 * Gives managed code access to a native digital zoom setting through a held native pointer. Each
 * getter or setter passes that pointer to a BrimetoBrasatecVisionPINVOKE entry point, then throws
 * any exception the native call left pending. The cMemoryOwn flag given at construction decides
 * whether Dispose deletes the native object. Dispose always zeroes the handle afterwards, so any
 * later call passes a zero pointer.
 */
using System;
using System.Runtime.InteropServices;

namespace Brimeto.Brasatec.DriverProxy.Vision.Wrapper {

/// <summary>
/// Wraps the native digital zoom parameter of the video. Zoom steps run from 0 to the number of
/// steps minus one; getMagnification gives the factor of a step.
/// </summary>
public class ICaptureParameterVideoDigitalZoomProxy : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// True only while this wrapper must delete the native object; Dispose clears it before deleting,
  /// so the delete runs at most once per wrapper.
  /// </summary>
  protected bool swigCMemOwn;

  public ICaptureParameterVideoDigitalZoomProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(ICaptureParameterVideoDigitalZoomProxy obj) {
    // A null wrapper yields a zero handle instead of throwing.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ICaptureParameterVideoDigitalZoomProxy() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          swigCMemOwn = false;
          BrimetoBrasatecVisionPINVOKE.delete_ICaptureParameterVideoDigitalZoomProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public override bool Equals(Object obj) {
    bool equal = false;
    if (obj is ICaptureParameterVideoDigitalZoomProxy) {
      // Equality is by native address, so two wrappers over the same native object are equal, and
      // so are two disposed wrappers, whose handles are both zero.
      equal = (((ICaptureParameterVideoDigitalZoomProxy)obj).swigCPtr.Handle.ToInt64() == this.swigCPtr.Handle.ToInt64());
    }
    return equal;
  }

  public override int GetHashCode() {
    // In a 64-bit process the cast keeps only the low 32 bits of the address; equal handles still
    // give equal hashes, so this agrees with Equals.
    return (int)this.swigCPtr.Handle.ToInt64();
  }

  public virtual int getNumberOfSteps() {
    int ret = BrimetoBrasatecVisionPINVOKE.ICaptureParameterVideoDigitalZoomProxy_getNumberOfSteps(swigCPtr);
    // A pending exception left by the native call is thrown here, so the returned value is dropped
    // when that call failed.
    if (BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual int getZoomStep() {
    int ret = BrimetoBrasatecVisionPINVOKE.ICaptureParameterVideoDigitalZoomProxy_getZoomStep(swigCPtr);
    if (BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual void setZoomStep(int zoomStep) {
    // No bounds check is made on this side; a step such as 4, when getNumberOfSteps returns 4, is
    // sent to native code as given.
    BrimetoBrasatecVisionPINVOKE.ICaptureParameterVideoDigitalZoomProxy_setZoomStep(swigCPtr, zoomStep);
    if (BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual double getMagnification(int zoomStep) {
    // Takes the step as an argument rather than reading the current one; pass getZoomStep() to get
    // the factor now in use.
    double ret = BrimetoBrasatecVisionPINVOKE.ICaptureParameterVideoDigitalZoomProxy_getMagnification(swigCPtr, zoomStep);
    if (BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
