/*
 * Binds one native object that places the camera relative to the telescope. Each getter passes the
 * held handle to a BrimetoBrasatecVisionPINVOKE entry point and returns its double.
 * ExtrinsicCameraRelativeToTelescopeProperty calls all eight getters in its UpdateFromProxy, so
 * each refresh makes eight native calls. After Dispose, the getters pass a zero handle to the
 * native side.
 */
using System;
using System.Runtime.InteropServices;
using Brimeto.Brasatec.DriverProxy.Vision.Wrapper;

namespace Brimeto.ContractsProxy.Wrapper {

/// <summary>
/// Wraps the native contract property that places the camera relative to the telescope: position,
/// rotation and the two tracker offsets.
/// </summary>
public class IExtrinsicCameraRelativeToTelescopeImagePropertyProxy : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// True when this wrapper owns the native object and must delete it. It is protected so derived
  /// wrappers can read or clear it.
  /// </summary>
  protected bool swigCMemOwn;

  public IExtrinsicCameraRelativeToTelescopeImagePropertyProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Returns the raw handle for passing to native calls; a null wrapper maps to a zero handle
  /// rather than throwing.
  /// </summary>
  public static HandleRef getCPtr(IExtrinsicCameraRelativeToTelescopeImagePropertyProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IExtrinsicCameraRelativeToTelescopeImagePropertyProxy() {
    Dispose();
  }

  /// <summary>
  /// Locks on the instance so that concurrent Dispose calls run one at a time and the native delete
  /// happens at most once.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          // Cleared before the delete so that no later Dispose can delete the same object a second
          // time.
          swigCMemOwn = false;
          BrimetoBrasatecVisionPINVOKE.delete_IExtrinsicCameraRelativeToTelescopeImagePropertyProxy(swigCPtr);
        }
        // Zeroing the handle makes later Dispose calls skip this block. A non-owning wrapper drops
        // its pointer here without deleting anything.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // Runs even when the handle was already zero, so an explicitly disposed wrapper is never
      // finalized.
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// Two wrappers are equal when they hold the same native pointer, even if they are distinct
  /// managed objects. Two disposed wrappers both hold zero and so compare equal.
  /// </summary>
  public override bool Equals(Object obj) {
    bool equal = false;
    if (obj is IExtrinsicCameraRelativeToTelescopeImagePropertyProxy) {
      equal = (((IExtrinsicCameraRelativeToTelescopeImagePropertyProxy)obj).swigCPtr.Handle.ToInt64() == this.swigCPtr.Handle.ToInt64());
    }
    return equal;
  }

  /// <summary>
  /// Truncates the 64-bit pointer to an int, which keeps the hash consistent with Equals because
  /// equal pointers give equal hashes.
  /// </summary>
  public override int GetHashCode() {
    return (int)this.swigCPtr.Handle.ToInt64();
  }

  public virtual double getCameraPositionX() {
    double ret = BrimetoBrasatecVisionPINVOKE.IExtrinsicCameraRelativeToTelescopeImagePropertyProxy_getCameraPositionX(swigCPtr);
    // If the native call left an exception pending, it is retrieved and thrown here, and the
    // returned value is discarded.
    if (BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual double getCameraPositionY() {
    double ret = BrimetoBrasatecVisionPINVOKE.IExtrinsicCameraRelativeToTelescopeImagePropertyProxy_getCameraPositionY(swigCPtr);
    if (BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual double getCameraPositionZ() {
    double ret = BrimetoBrasatecVisionPINVOKE.IExtrinsicCameraRelativeToTelescopeImagePropertyProxy_getCameraPositionZ(swigCPtr);
    if (BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual double getCameraRotationX() {
    double ret = BrimetoBrasatecVisionPINVOKE.IExtrinsicCameraRelativeToTelescopeImagePropertyProxy_getCameraRotationX(swigCPtr);
    if (BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual double getCameraRotationY() {
    double ret = BrimetoBrasatecVisionPINVOKE.IExtrinsicCameraRelativeToTelescopeImagePropertyProxy_getCameraRotationY(swigCPtr);
    if (BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual double getCameraRotationZ() {
    double ret = BrimetoBrasatecVisionPINVOKE.IExtrinsicCameraRelativeToTelescopeImagePropertyProxy_getCameraRotationZ(swigCPtr);
    if (BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The tracker offsets follow the same pattern as the pose getters: one native call, then the
  /// pending-exception check.
  /// </summary>
  public virtual double getHorizontalTrackerOffset() {
    double ret = BrimetoBrasatecVisionPINVOKE.IExtrinsicCameraRelativeToTelescopeImagePropertyProxy_getHorizontalTrackerOffset(swigCPtr);
    if (BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual double getVerticalTrackerOffset() {
    double ret = BrimetoBrasatecVisionPINVOKE.IExtrinsicCameraRelativeToTelescopeImagePropertyProxy_getVerticalTrackerOffset(swigCPtr);
    if (BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
