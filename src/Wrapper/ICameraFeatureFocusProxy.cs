/*
 * Wraps a native focus feature object so managed code can register focus listeners, read and set
 * the focus mode, move the focus position in steps and focus to a distance. Each method passes
 * this proxy's native handle and its arguments to a BrimetoBrasatecVisionPINVOKE entry point. It
 * then rethrows any exception the native side left pending before it returns. The class keeps its
 * own handle to the native object, and the base ICameraFeatureProxy keeps the upcast handle.
 * Dispose releases the two levels in a fixed order so the native object is deleted at most once.
 */
namespace Brimeto.Brasatec.DriverProxy.Vision.Wrapper {

using System;
using System.Runtime.InteropServices;
using Brimeto.Brasatec.DriverProxy.Common.Wrapper;

public class ICameraFeatureFocusProxy : ICameraFeatureProxy {
  /// <summary>
  /// Handle to the object as this derived type. The base class instead holds the handle returned by
  /// ICameraFeatureFocusProxy_SWIGUpcast.
  /// </summary>
  private HandleRef swigCPtr;

  /// <summary>
  /// cMemoryOwn is stored in the base field swigCMemOwn, which this class reads in Dispose. Pass
  /// true only when this proxy should delete the native object.
  /// </summary>
  public ICameraFeatureFocusProxy(IntPtr cPtr, bool cMemoryOwn) : base(BrimetoBrasatecVisionPINVOKE.ICameraFeatureFocusProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(ICameraFeatureFocusProxy obj) {
    // A null proxy maps to a zero handle, so passing null to a native call sends a zero pointer
    // instead of failing on the managed side.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ICameraFeatureFocusProxy() {
    // Runs the same cleanup as an explicit Dispose when the proxy was never disposed.
    Dispose();
  }

  public override void Dispose() {
    // Locks on the instance so two Dispose calls, including one from the finalizer, cannot both
    // delete the native object.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          // The owner flag is cleared before the delete because of the base.Dispose call below.
          // With the flag false, the base class only zeroes its own handle and does not delete the
          // same native object a second time.
          swigCMemOwn = false;
          BrimetoBrasatecVisionPINVOKE.delete_ICameraFeatureFocusProxy(swigCPtr);
        }
        // A zero handle makes later Dispose calls skip this block, so Dispose can be called
        // repeatedly.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      // Trace for an owning proxy: it deletes through delete_ICameraFeatureFocusProxy, then
      // base.Dispose finds its handle non-zero but swigCMemOwn false and only clears it. A
      // non-owning proxy deletes nothing at either level.
      base.Dispose();
    }
  }

  public override bool Equals(object obj) {
    bool equal = false;
    // Equality is identity of the native pointer, not of the managed wrapper. Two proxies built
    // from the same pointer compare equal, and two disposed proxies both hold zero and also
    // compare equal.
    if (obj is ICameraFeatureFocusProxy)
      equal = (((ICameraFeatureFocusProxy)obj).swigCPtr.Handle.ToInt64() == this.swigCPtr.Handle.ToInt64());
    return equal;
  }

  public override int GetHashCode() {
    // Narrows the pointer value to int. Equal handles still give equal hashes, which keeps this
    // consistent with Equals.
    return (int)swigCPtr.Handle.ToInt64();
  }

  /// <summary>
  /// Only the listener's handle crosses to native code, and this class keeps no managed reference
  /// to the listener.
  /// </summary>
  public virtual void addFocusStateChangedListener(IFocusStateChangedListenerProxy listener) {
    BrimetoBrasatecVisionPINVOKE.ICameraFeatureFocusProxy_addFocusStateChangedListener(swigCPtr, IFocusStateChangedListenerProxy.getCPtr(listener));
    // A native error is not thrown across the call. It is recorded as pending and rethrown here,
    // which is why every wrapper checks after its native call.
    if (BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void removeFocusStateChangedListener(IFocusStateChangedListenerProxy listener) {
    BrimetoBrasatecVisionPINVOKE.ICameraFeatureFocusProxy_removeFocusStateChangedListener(swigCPtr, IFocusStateChangedListenerProxy.getCPtr(listener));
    if (BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void addFocusChangedListener(IFocusChangedListenerProxy listener) {
    BrimetoBrasatecVisionPINVOKE.ICameraFeatureFocusProxy_addFocusChangedListener(swigCPtr, IFocusChangedListenerProxy.getCPtr(listener));
    if (BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void removeFocusChangedListener(IFocusChangedListenerProxy listener) {
    BrimetoBrasatecVisionPINVOKE.ICameraFeatureFocusProxy_removeFocusChangedListener(swigCPtr, IFocusChangedListenerProxy.getCPtr(listener));
    if (BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void addFocusModeChangedListener(IFocusModeChangedListenerProxy listener) {
    BrimetoBrasatecVisionPINVOKE.ICameraFeatureFocusProxy_addFocusModeChangedListener(swigCPtr, IFocusModeChangedListenerProxy.getCPtr(listener));
    if (BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void removeFocusModeChangedListener(IFocusModeChangedListenerProxy listener) {
    BrimetoBrasatecVisionPINVOKE.ICameraFeatureFocusProxy_removeFocusModeChangedListener(swigCPtr, IFocusModeChangedListenerProxy.getCPtr(listener));
    if (BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual FocusStateProxy getCurrentFocusState() {
    // The native int result is cast to FocusStateProxy without a range check, so an unknown native
    // value becomes an undefined enum value rather than an error.
    FocusStateProxy ret = (FocusStateProxy)BrimetoBrasatecVisionPINVOKE.ICameraFeatureFocusProxy_getCurrentFocusState(swigCPtr);
    if (BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual FocusModeProxy getFocusMode() {
    FocusModeProxy ret = (FocusModeProxy)BrimetoBrasatecVisionPINVOKE.ICameraFeatureFocusProxy_getFocusMode(swigCPtr);
    if (BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual void setFocusMode(FocusModeProxy focusMode) {
    // The enum travels as its int value.
    BrimetoBrasatecVisionPINVOKE.ICameraFeatureFocusProxy_setFocusMode(swigCPtr, (int)focusMode);
    if (BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual FocusModeVectorVision listSupportedFocusModes() {
    // The vector is wrapped as owning, so disposing it frees the native vector. It is wrapped
    // before the pending-exception check.
    FocusModeVectorVision ret = new FocusModeVectorVision(BrimetoBrasatecVisionPINVOKE.ICameraFeatureFocusProxy_listSupportedFocusModes(swigCPtr), true);
    if (BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool isFocusModeSupported(FocusModeProxy focusMode) {
    bool ret = BrimetoBrasatecVisionPINVOKE.ICameraFeatureFocusProxy_isFocusModeSupported(swigCPtr, (int)focusMode);
    if (BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual int getMinimumPositionStep() {
    int ret = BrimetoBrasatecVisionPINVOKE.ICameraFeatureFocusProxy_getMinimumPositionStep(swigCPtr);
    if (BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual int getMaximumPositionStep() {
    int ret = BrimetoBrasatecVisionPINVOKE.ICameraFeatureFocusProxy_getMaximumPositionStep(swigCPtr);
    if (BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual void setPositionStep(int positionStep) {
    // No bounds check against getMinimumPositionStep or getMaximumPositionStep happens here; the
    // int goes to the native call as is.
    BrimetoBrasatecVisionPINVOKE.ICameraFeatureFocusProxy_setPositionStep(swigCPtr, positionStep);
    if (BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual int getPositionStep() {
    int ret = BrimetoBrasatecVisionPINVOKE.ICameraFeatureFocusProxy_getPositionStep(swigCPtr);
    if (BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual void focusToDistance(double distance) {
    // distance is passed unchanged, with no validation on the managed side.
    BrimetoBrasatecVisionPINVOKE.ICameraFeatureFocusProxy_focusToDistance(swigCPtr, distance);
    if (BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual double getCurrentFocusDistance() {
    double ret = BrimetoBrasatecVisionPINVOKE.ICameraFeatureFocusProxy_getCurrentFocusDistance(swigCPtr);
    if (BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
