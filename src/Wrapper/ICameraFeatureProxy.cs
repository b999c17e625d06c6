/*
 * Base wrapper over a native camera feature handle. It tracks whether it owns the native object,
 * reports the feature type and which capture parameter types are supported, and creates capture
 * parameters. Static accessors turn a feature into its image, video, focus or panorama form.
 * Derived proxies pass an upcast handle to this constructor and chain their Dispose to this one,
 * which uses swigCMemOwn to decide whether to delete. The static accessors return non-owning
 * wrappers, so disposing them never deletes the native feature.
 */
namespace Brimeto.Brasatec.DriverProxy.Vision.Wrapper {

using System;
using System.Runtime.InteropServices;

public class ICameraFeatureProxy : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// Protected so that derived Dispose methods can clear it before calling base.Dispose. This stops
  /// this class from deleting the native object a second time.
  /// </summary>
  protected bool swigCMemOwn;

  public ICameraFeatureProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    // HandleRef keeps this wrapper reachable while a native call that uses the handle is running.
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(ICameraFeatureProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ICameraFeatureProxy() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      // A zero handle means the proxy is already disposed. In that case nothing is deleted and
      // only finalization is suppressed.
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          swigCMemOwn = false;
          BrimetoBrasatecVisionPINVOKE.delete_ICameraFeatureProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // Finalization is suppressed even when Dispose runs from the finalizer itself.
      GC.SuppressFinalize(this);
    }
  }

  public override bool Equals(object obj) {
    bool equal = false;
    if (obj is ICameraFeatureProxy)
      equal = (((ICameraFeatureProxy)obj).swigCPtr.Handle.ToInt64() == this.swigCPtr.Handle.ToInt64());
    return equal;
  }

  public override int GetHashCode() {
    return (int)swigCPtr.Handle.ToInt64();
  }

  public virtual CameraFeatureTypeProxy getFeatureType() {
    // The native int is cast to CameraFeatureTypeProxy without a range check.
    CameraFeatureTypeProxy ret = (CameraFeatureTypeProxy)BrimetoBrasatecVisionPINVOKE.ICameraFeatureProxy_getFeatureType(swigCPtr);
    if (BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual CaptureParameterTypeVector listSupportedCaptureParameterTypes() {
    // The vector is returned with ownership, so disposing it frees the native vector.
    CaptureParameterTypeVector ret = new CaptureParameterTypeVector(BrimetoBrasatecVisionPINVOKE.ICameraFeatureProxy_listSupportedCaptureParameterTypes(swigCPtr), true);
    if (BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool isSupported(CaptureParameterTypeProxy captureParameterType) {
    // Checks one capture parameter type, passed as its int value.
    // listSupportedCaptureParameterTypes returns the whole set instead.
    bool ret = BrimetoBrasatecVisionPINVOKE.ICameraFeatureProxy_isSupported(swigCPtr, (int)captureParameterType);
    if (BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual ICaptureParameterProxy createCaptureParameter(CaptureParameterTypeProxy type) {
    IntPtr cPtr = BrimetoBrasatecVisionPINVOKE.ICameraFeatureProxy_createCaptureParameter(swigCPtr, (int)type);
    // An owning wrapper that the caller disposes. It is null when the native call returns a zero
    // pointer.
    ICaptureParameterProxy ret = (cPtr == IntPtr.Zero) ? null : new ICaptureParameterProxy(cPtr, true);
    if (BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static ICameraFeatureImageProxy getCameraFeatureImage(ICameraFeatureProxy iObj) {
    IntPtr cPtr = BrimetoBrasatecVisionPINVOKE.ICameraFeatureProxy_getCameraFeatureImage(ICameraFeatureProxy.getCPtr(iObj));
    // Wrapped with cMemoryOwn false: the result views the same native feature without owning it,
    // so disposing it only clears its handles. A zero pointer from the native call becomes null,
    // so callers check for null before use.
    ICameraFeatureImageProxy ret = (cPtr == IntPtr.Zero) ? null : new ICameraFeatureImageProxy(cPtr, false);
    if (BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same pattern as getCameraFeatureImage, for the video form. The focus and panorama accessors
  /// below follow it too.
  /// </summary>
  public static ICameraFeatureVideoProxy getCameraFeatureVideo(ICameraFeatureProxy iObj) {
    IntPtr cPtr = BrimetoBrasatecVisionPINVOKE.ICameraFeatureProxy_getCameraFeatureVideo(ICameraFeatureProxy.getCPtr(iObj));
    ICameraFeatureVideoProxy ret = (cPtr == IntPtr.Zero) ? null : new ICameraFeatureVideoProxy(cPtr, false);
    if (BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static ICameraFeatureFocusProxy getCameraFeatureFocus(ICameraFeatureProxy iObj) {
    IntPtr cPtr = BrimetoBrasatecVisionPINVOKE.ICameraFeatureProxy_getCameraFeatureFocus(ICameraFeatureProxy.getCPtr(iObj));
    ICameraFeatureFocusProxy ret = (cPtr == IntPtr.Zero) ? null : new ICameraFeatureFocusProxy(cPtr, false);
    if (BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static ICameraFeaturePanoramaProxy getCameraFeaturePanorama(ICameraFeatureProxy iObj) {
    IntPtr cPtr = BrimetoBrasatecVisionPINVOKE.ICameraFeatureProxy_getCameraFeaturePanorama(ICameraFeatureProxy.getCPtr(iObj));
    ICameraFeaturePanoramaProxy ret = (cPtr == IntPtr.Zero) ? null : new ICameraFeaturePanoramaProxy(cPtr, false);
    if (BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
