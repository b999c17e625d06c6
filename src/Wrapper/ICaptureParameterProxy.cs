/*
 * Wraps a generic native capture parameter and turns it into a typed wrapper on request. getType
 * reports which kind the native object is. Each static getCaptureParameter method passes the
 * generic handle to the matching native conversion. It wraps a non-zero result with false as the
 * ownership argument and returns null when the result is zero. The generic wrapper itself may own
 * its native object and deletes it on Dispose or finalization. Every call rethrows any exception
 * the native side left pending.
 */
using System;
using System.Runtime.InteropServices;

namespace Brimeto.Brasatec.DriverProxy.Vision.Wrapper {

public class ICaptureParameterProxy : IDisposable {
  /// <summary>
  /// Private, so a subclass keeps its own pointer field, as ICaptureParameterImageResolutionProxy
  /// does.
  /// </summary>
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  /// <summary>
  /// Internal, so only code in this assembly can wrap a raw pointer as a generic parameter;
  /// cMemoryOwn decides whether Dispose deletes it.
  /// </summary>
  internal ICaptureParameterProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper maps to a zero handle, and this is how the static converters pass a null iObj
  /// on to native code.
  /// </summary>
  internal static HandleRef getCPtr(ICaptureParameterProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Runs only when Dispose was never called explicitly, because Dispose suppresses finalization.
  /// </summary>
  ~ICaptureParameterProxy() {
    Dispose();
  }

  /// <summary>
  /// A second call finds a zero handle, skips the delete and only repeats SuppressFinalize.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          swigCMemOwn = false;
          // The delete happens once: the flag is cleared just before it and the handle is zeroed
          // just after.
          BrimetoBrasatecVisionPINVOKE.delete_ICaptureParameterProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // Runs whether or not a handle was present, so disposing a wrapper whose handle is already
      // zero still removes it from finalization.
      GC.SuppressFinalize(this);
    }
  }

  public override bool Equals(Object obj) {
    bool equal = false;
    if (obj is ICaptureParameterProxy) {
      // Compares native addresses, not managed references: two wrappers around one pointer are
      // equal, and two disposed wrappers, both with zero handles, also compare equal.
      equal = (((ICaptureParameterProxy)obj).swigCPtr.Handle.ToInt64() == this.swigCPtr.Handle.ToInt64());
    }
    return equal;
  }

  /// <summary>
  /// Equal handles give equal hashes, which keeps this consistent with Equals; the cast keeps only
  /// the low 32 bits.
  /// </summary>
  public override int GetHashCode() {
    return (int)this.swigCPtr.Handle.ToInt64();
  }

  /// <summary>
  /// The cast to CaptureParameterTypeProxy does no validation, so a value outside the enum comes
  /// back as a raw number.
  /// </summary>
  public virtual CaptureParameterTypeProxy getType() {
    int ret = BrimetoBrasatecVisionPINVOKE.ICaptureParameterProxy_getType(swigCPtr);
    if (BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Retrieve();
    return (CaptureParameterTypeProxy)ret;
  }

  /// <summary>
  /// The converters below all follow this pattern: take iObj's handle (zero if iObj is null), wrap
  /// the returned pointer with false as the ownership argument, and return null for a zero pointer.
  /// The pending-exception check comes after the wrapping, so a native failure surfaces as an
  /// exception and no wrapper is returned.
  /// </summary>
  public static ICaptureParameterBrightnessProxy getCaptureParameterBrightness(ICaptureParameterProxy iObj) {
    IntPtr cPtr = BrimetoBrasatecVisionPINVOKE.ICaptureParameterProxy_getCaptureParameterBrightness(ICaptureParameterProxy.getCPtr(iObj));
    ICaptureParameterBrightnessProxy ret = (cPtr == IntPtr.Zero) ? null : new ICaptureParameterBrightnessProxy(cPtr, false);
    if (BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static ICaptureParameterFrameProxy getCaptureParameterFrame(ICaptureParameterProxy iObj) {
    IntPtr cPtr = BrimetoBrasatecVisionPINVOKE.ICaptureParameterProxy_getCaptureParameterFrame(ICaptureParameterProxy.getCPtr(iObj));
    ICaptureParameterFrameProxy ret = (cPtr == IntPtr.Zero) ? null : new ICaptureParameterFrameProxy(cPtr, false);
    if (BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static ICaptureParameterFrameRateMaximumProxy getCaptureParameterFrameRateMaximum(ICaptureParameterProxy iObj) {
    IntPtr cPtr = BrimetoBrasatecVisionPINVOKE.ICaptureParameterProxy_getCaptureParameterFrameRateMaximum(ICaptureParameterProxy.getCPtr(iObj));
    ICaptureParameterFrameRateMaximumProxy ret = (cPtr == IntPtr.Zero) ? null : new ICaptureParameterFrameRateMaximumProxy(cPtr, false);
    if (BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The overlap wrapper's own constructor upcasts the pointer for IPanoramicCaptureParameterProxy,
  /// so this single result serves as both the overlap object and its panoramic base.
  /// </summary>
  public static ICaptureParameterPanoramaOverlapProxy getCaptureParameterPanoramaOverlap(ICaptureParameterProxy iObj) {
    IntPtr cPtr = BrimetoBrasatecVisionPINVOKE.ICaptureParameterProxy_getCaptureParameterPanoramaOverlap(ICaptureParameterProxy.getCPtr(iObj));
    ICaptureParameterPanoramaOverlapProxy ret = (cPtr == IntPtr.Zero) ? null : new ICaptureParameterPanoramaOverlapProxy(cPtr, false);
    if (BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static ICaptureParameterImageFormatProxy getCaptureParameterImageFormat(ICaptureParameterProxy iObj) {
    IntPtr cPtr = BrimetoBrasatecVisionPINVOKE.ICaptureParameterProxy_getCaptureParameterImageFormat(ICaptureParameterProxy.getCPtr(iObj));
    ICaptureParameterImageFormatProxy ret = (cPtr == IntPtr.Zero) ? null : new ICaptureParameterImageFormatProxy(cPtr, false);
    if (BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// ICaptureParameterImageResolutionProxy's constructor upcasts the pointer to its image base in
  /// the same way.
  /// </summary>
  public static ICaptureParameterImageResolutionProxy getCaptureParameterImageResolution(ICaptureParameterProxy iObj) {
    IntPtr cPtr = BrimetoBrasatecVisionPINVOKE.ICaptureParameterProxy_getCaptureParameterImageResolution(ICaptureParameterProxy.getCPtr(iObj));
    ICaptureParameterImageResolutionProxy ret = (cPtr == IntPtr.Zero) ? null : new ICaptureParameterImageResolutionProxy(cPtr, false);
    if (BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static ICaptureParameterOpticalZoomProxy getCaptureParameterOpticalZoom(ICaptureParameterProxy iObj) {
    IntPtr cPtr = BrimetoBrasatecVisionPINVOKE.ICaptureParameterProxy_getCaptureParameterOpticalZoom(ICaptureParameterProxy.getCPtr(iObj));
    // With false, disposing this wrapper zeroes its handle but never calls
    // delete_ICaptureParameterOpticalZoomProxy.
    ICaptureParameterOpticalZoomProxy ret = (cPtr == IntPtr.Zero) ? null : new ICaptureParameterOpticalZoomProxy(cPtr, false);
    if (BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static ICaptureParameterSharpnessProxy getCaptureParameterSharpness(ICaptureParameterProxy iObj) {
    IntPtr cPtr = BrimetoBrasatecVisionPINVOKE.ICaptureParameterProxy_getCaptureParameterSharpness(ICaptureParameterProxy.getCPtr(iObj));
    ICaptureParameterSharpnessProxy ret = (cPtr == IntPtr.Zero) ? null : new ICaptureParameterSharpnessProxy(cPtr, false);
    if (BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Nothing here checks that iObj is a video-quality parameter; the native call gets the handle as
  /// it is and decides what to return.
  /// </summary>
  public static ICaptureParameterVideoQualityProxy getCaptureParameterVideoQuality(ICaptureParameterProxy iObj) {
    IntPtr cPtr = BrimetoBrasatecVisionPINVOKE.ICaptureParameterProxy_getCaptureParameterVideoQuality(ICaptureParameterProxy.getCPtr(iObj));
    ICaptureParameterVideoQualityProxy ret = (cPtr == IntPtr.Zero) ? null : new ICaptureParameterVideoQualityProxy(cPtr, false);
    if (BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static ICaptureParameterVideoDigitalZoomProxy getCaptureParameterVideoDigitalZoom(ICaptureParameterProxy iObj) {
    IntPtr cPtr = BrimetoBrasatecVisionPINVOKE.ICaptureParameterProxy_getCaptureParameterVideoDigitalZoom(ICaptureParameterProxy.getCPtr(iObj));
    ICaptureParameterVideoDigitalZoomProxy ret = (cPtr == IntPtr.Zero) ? null : new ICaptureParameterVideoDigitalZoomProxy(cPtr, false);
    if (BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static ICaptureParameterVideoResolutionProxy getCaptureParameterVideoResolution(ICaptureParameterProxy iObj) {
    IntPtr cPtr = BrimetoBrasatecVisionPINVOKE.ICaptureParameterProxy_getCaptureParameterVideoResolution(ICaptureParameterProxy.getCPtr(iObj));
    ICaptureParameterVideoResolutionProxy ret = (cPtr == IntPtr.Zero) ? null : new ICaptureParameterVideoResolutionProxy(cPtr, false);
    if (BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static ICaptureParameterWhiteBalanceProxy getCaptureParameterWhiteBalance(ICaptureParameterProxy iObj) {
    IntPtr cPtr = BrimetoBrasatecVisionPINVOKE.ICaptureParameterProxy_getCaptureParameterWhiteBalance(ICaptureParameterProxy.getCPtr(iObj));
    ICaptureParameterWhiteBalanceProxy ret = (cPtr == IntPtr.Zero) ? null : new ICaptureParameterWhiteBalanceProxy(cPtr, false);
    if (BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static ICaptureParameterBrightnessReferenceWindowProxy getCaptureParameterBrightnessReferenceWindow(ICaptureParameterProxy iObj) {
    IntPtr cPtr = BrimetoBrasatecVisionPINVOKE.ICaptureParameterProxy_getCaptureParameterBrightnessReferenceWindow(ICaptureParameterProxy.getCPtr(iObj));
    ICaptureParameterBrightnessReferenceWindowProxy ret = (cPtr == IntPtr.Zero) ? null : new ICaptureParameterBrightnessReferenceWindowProxy(cPtr, false);
    if (BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static ICaptureParameterPanoramaResolutionProxy getCaptureParameterPanoramaResolution(ICaptureParameterProxy iObj) {
    IntPtr cPtr = BrimetoBrasatecVisionPINVOKE.ICaptureParameterProxy_getCaptureParameterPanoramaResolution(ICaptureParameterProxy.getCPtr(iObj));
    ICaptureParameterPanoramaResolutionProxy ret = (cPtr == IntPtr.Zero) ? null : new ICaptureParameterPanoramaResolutionProxy(cPtr, false);
    if (BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// A null return means the native conversion produced a zero pointer; because the
  /// pending-exception check runs afterwards, an exception takes precedence over returning null.
  /// </summary>
  public static ICaptureParameterDynamicRangeProxy getCaptureParameterDynamicRange(ICaptureParameterProxy iObj) {
    IntPtr cPtr = BrimetoBrasatecVisionPINVOKE.ICaptureParameterProxy_getCaptureParameterDynamicRange(ICaptureParameterProxy.getCPtr(iObj));
    ICaptureParameterDynamicRangeProxy ret = (cPtr == IntPtr.Zero) ? null : new ICaptureParameterDynamicRangeProxy(cPtr, false);
    if (BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// ICaptureParameterPanoramaExposureModeProxy derives directly from IDisposable, not from a
  /// panoramic base, so its constructor performs no upcast.
  /// </summary>
  public static ICaptureParameterPanoramaExposureModeProxy getCaptureParameterPanoramaExposureMode(ICaptureParameterProxy iObj) {
    IntPtr cPtr = BrimetoBrasatecVisionPINVOKE.ICaptureParameterProxy_getCaptureParameterPanoramaExposureMode(ICaptureParameterProxy.getCPtr(iObj));
    ICaptureParameterPanoramaExposureModeProxy ret = (cPtr == IntPtr.Zero) ? null : new ICaptureParameterPanoramaExposureModeProxy(cPtr, false);
    if (BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
