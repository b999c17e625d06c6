/*
 * Wraps a native panorama state event so that getState can report its state as a
 * PanoramaStateProxy. The native int is cast without validation, and any exception pending after
 * the native call is thrown.
 */
namespace Brimeto.Brasatec.DriverProxy.Vision.Wrapper {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Wraps the native event sent when a panorama starts, finishes or stops.
/// </summary>
public class PanoramaStateUpdateEventProxy : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  /// <summary>
  /// Whether Dispose deletes the native event depends only on cMemoryOwn; pass false for an event
  /// lent to a callback.
  /// </summary>
  public PanoramaStateUpdateEventProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(PanoramaStateUpdateEventProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~PanoramaStateUpdateEventProxy() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        // The flag is cleared before the delete, so the native event is deleted at most once, even
        // when both Dispose and the finalizer run.
        if (swigCMemOwn) {
          swigCMemOwn = false;
          BrimetoBrasatecVisionPINVOKE.delete_PanoramaStateUpdateEventProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public override bool Equals(object obj) {
    bool equal = false;
    if (obj is PanoramaStateUpdateEventProxy)
      equal = (((PanoramaStateUpdateEventProxy)obj).swigCPtr.Handle.ToInt64() == this.swigCPtr.Handle.ToInt64());
    return equal;
  }

  public override int GetHashCode() {
    return (int)this.swigCPtr.Handle.ToInt64();
  }

  public PanoramaStateProxy getState() {
    // An int that matches no PanoramaStateProxy member still casts to an enum value rather than
    // failing.
    PanoramaStateProxy ret = (PanoramaStateProxy)BrimetoBrasatecVisionPINVOKE.PanoramaStateUpdateEventProxy_getState(swigCPtr);
    if (BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
