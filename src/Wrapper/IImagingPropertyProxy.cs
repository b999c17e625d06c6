/*
 * Wraps a native imaging property behind a handle and exposes its type, a copy operation and a set
 * of static typed views of the same native object. Each call passes the stored handle to
 * BrimetoBrasatecVisionPINVOKE and then checks SWIGPendingException, so an error recorded on the
 * native side surfaces as a managed exception after the call returns. Ownership is decided per
 * wrapper by swigCMemOwn. clone yields an owning wrapper whose Dispose or finalizer deletes the
 * native copy, while the static accessors yield non-owning views that never delete anything. After
 * Dispose the handle is zero, and later calls pass a zero handle to the native side.
 */
namespace Brimeto.Brasatec.DriverProxy.Vision.Wrapper {

using System;
using System.Runtime.InteropServices;

public class IImagingPropertyProxy : IDisposable {
  /// <summary>
  /// HandleRef pairs the native address with this wrapper, so the wrapper stays reachable by the
  /// garbage collector for the duration of each P/Invoke call that receives it.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True when this wrapper must delete the native object. Dispose clears it before deleting, so
  /// the delete runs at most once.
  /// </summary>
  protected bool swigCMemOwn;

  /// <summary>
  /// Adopts an existing native pointer. Pass true for cMemoryOwn only when nothing else will free
  /// the object, because Dispose and the finalizer will then delete it.
  /// </summary>
  public IImagingPropertyProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Lets other wrappers pass this object to native calls. A null wrapper maps to a zero handle
  /// instead of throwing.
  /// </summary>
  public static HandleRef getCPtr(IImagingPropertyProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Fallback for wrappers that were never disposed. It reuses Dispose, whose zero-handle check
  /// makes a second run do nothing.
  /// </summary>
  ~IImagingPropertyProxy() {
    Dispose();
  }

  public virtual void Dispose() {
    // Locking on the instance serialises an explicit Dispose with the finalizer or another thread,
    // so the ownership flag and the handle are read and reset together.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // Cleared before the delete call, so even if the delete throws, a later Dispose will not
          // delete the same native object again.
          swigCMemOwn = false;
          BrimetoBrasatecVisionPINVOKE.delete_IImagingPropertyProxy(swigCPtr);
        }
        // Reset for non-owning wrappers too. Every later Dispose then skips this block, and
        // getCPtr hands out a zero handle.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // Runs on every path, including when the handle was already zero, so the finalizer does not
      // run after an explicit Dispose.
      GC.SuppressFinalize(this);
    }
  }

  public override bool Equals(object obj) {
    bool equal = false;
    if (obj is IImagingPropertyProxy) {
        // Identity is the native address, not the wrapper. A clone has a different address and is
        // unequal, while two non-owning views of one native object are equal. Two disposed
        // wrappers both hold zero and compare equal.
        equal = (((IImagingPropertyProxy)obj).swigCPtr.Handle.ToInt64() == this.swigCPtr.Handle.ToInt64());
    }
    return equal;
  }

  public override int GetHashCode() {
    // Agrees with Equals because it hashes only the address. In the default unchecked context the
    // cast keeps the low 32 bits, so addresses 0x100000010 and 0x10 both hash to 16.
    return (int)swigCPtr.Handle.ToInt64();
  }

  public virtual ImagingPropertyTypeProxy getImagingPropertyType() {
    // The native integer is cast straight to the enum, so a value with no named member still comes
    // back as that number.
    ImagingPropertyTypeProxy ret = (ImagingPropertyTypeProxy)BrimetoBrasatecVisionPINVOKE.IImagingPropertyProxy_getImagingPropertyType(swigCPtr);
    // Checked after the result is read. On a native error ret is dropped and the recorded
    // exception is thrown instead.
    if (BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual IImagingPropertyProxy clone() {
    IntPtr cPtr = BrimetoBrasatecVisionPINVOKE.IImagingPropertyProxy_clone(swigCPtr);
    // The copy is wrapped as owning, so the caller should dispose it or leave it to the finalizer
    // to delete. A zero pointer becomes null.
    IImagingPropertyProxy ret = (cPtr == IntPtr.Zero) ? null : new IImagingPropertyProxy(cPtr, true);
    if (BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Views the native object behind iObj as camera specs. A null iObj is sent as a zero handle, and
  /// a zero result becomes null. The view is non-owning, so disposing it deletes nothing, and its
  /// lifetime depends on whoever owns that native object.
  /// </summary>
  public static IImagePropertyCameraSpecsProxy getImagePropertyCameraSpecs(IImagingPropertyProxy iObj) {
    IntPtr cPtr = BrimetoBrasatecVisionPINVOKE.IImagingPropertyProxy_getImagePropertyCameraSpecs(IImagingPropertyProxy.getCPtr(iObj));
    IImagePropertyCameraSpecsProxy ret = (cPtr == IntPtr.Zero) ? null : new IImagePropertyCameraSpecsProxy(cPtr, false);
    if (BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static IImagePropertyExtrinsicCameraRelativeToTelescopeProxy getImagePropertyExtrinsicCameraRelativeToTelescope(IImagingPropertyProxy iObj) {
    IntPtr cPtr = BrimetoBrasatecVisionPINVOKE.IImagingPropertyProxy_getImagePropertyExtrinsicCameraRelativeToTelescope(IImagingPropertyProxy.getCPtr(iObj));
    IImagePropertyExtrinsicCameraRelativeToTelescopeProxy ret = (cPtr == IntPtr.Zero) ? null : new IImagePropertyExtrinsicCameraRelativeToTelescopeProxy(cPtr, false);
    if (BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static IImagePropertyExtrinsicTelescopeRelativeToInstrumentProxy getImagePropertyExtrinsicTelescopeRelativeToInstrument(IImagingPropertyProxy iObj) {
    IntPtr cPtr = BrimetoBrasatecVisionPINVOKE.IImagingPropertyProxy_getImagePropertyExtrinsicTelescopeRelativeToInstrument(IImagingPropertyProxy.getCPtr(iObj));
    IImagePropertyExtrinsicTelescopeRelativeToInstrumentProxy ret = (cPtr == IntPtr.Zero) ? null : new IImagePropertyExtrinsicTelescopeRelativeToInstrumentProxy(cPtr, false);
    if (BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same shape as the other typed views: the address is passed through getCPtr, the result is
  /// wrapped without ownership, and zero maps to null.
  /// </summary>
  public static IImagePropertySlopeDistanceProxy getImagePropertySlopeDistance(IImagingPropertyProxy iObj) {
    IntPtr cPtr = BrimetoBrasatecVisionPINVOKE.IImagingPropertyProxy_getImagePropertySlopeDistance(IImagingPropertyProxy.getCPtr(iObj));
    IImagePropertySlopeDistanceProxy ret = (cPtr == IntPtr.Zero) ? null : new IImagePropertySlopeDistanceProxy(cPtr, false);
    if (BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static IImagePropertyExtrinsicEdmRelativeToTelescopeProxy getImagePropertyExtrinsicEdmRelativeToTelescope(IImagingPropertyProxy iObj) {
    IntPtr cPtr = BrimetoBrasatecVisionPINVOKE.IImagingPropertyProxy_getImagePropertyExtrinsicEdmRelativeToTelescope(IImagingPropertyProxy.getCPtr(iObj));
    IImagePropertyExtrinsicEdmRelativeToTelescopeProxy ret = (cPtr == IntPtr.Zero) ? null : new IImagePropertyExtrinsicEdmRelativeToTelescopeProxy(cPtr, false);
    if (BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static IImagePropertyIntrinsicProxy getImagePropertyIntrinsic(IImagingPropertyProxy iObj) {
    IntPtr cPtr = BrimetoBrasatecVisionPINVOKE.IImagingPropertyProxy_getImagePropertyIntrinsic(IImagingPropertyProxy.getCPtr(iObj));
    IImagePropertyIntrinsicProxy ret = (cPtr == IntPtr.Zero) ? null : new IImagePropertyIntrinsicProxy(cPtr, false);
    if (BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static IImagePropertyIntrinsicDistortionProxy getImagePropertyIntrinsicDistortion(IImagingPropertyProxy iObj) {
    IntPtr cPtr = BrimetoBrasatecVisionPINVOKE.IImagingPropertyProxy_getImagePropertyIntrinsicDistortion(IImagingPropertyProxy.getCPtr(iObj));
    IImagePropertyIntrinsicDistortionProxy ret = (cPtr == IntPtr.Zero) ? null : new IImagePropertyIntrinsicDistortionProxy(cPtr, false);
    if (BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static IImagePropertyIntrinsicImageProxy getImagePropertyIntrinsicImage(IImagingPropertyProxy iObj) {
    IntPtr cPtr = BrimetoBrasatecVisionPINVOKE.IImagingPropertyProxy_getImagePropertyIntrinsicImage(IImagingPropertyProxy.getCPtr(iObj));
    IImagePropertyIntrinsicImageProxy ret = (cPtr == IntPtr.Zero) ? null : new IImagePropertyIntrinsicImageProxy(cPtr, false);
    if (BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Disposing the returned view only zeroes its handle. The white balance data stays with its
  /// native owner.
  /// </summary>
  public static IImagePropertyWhiteBalanceProxy getImagePropertyWhiteBalance(IImagingPropertyProxy iObj) {
    IntPtr cPtr = BrimetoBrasatecVisionPINVOKE.IImagingPropertyProxy_getImagePropertyWhiteBalance(IImagingPropertyProxy.getCPtr(iObj));
    IImagePropertyWhiteBalanceProxy ret = (cPtr == IntPtr.Zero) ? null : new IImagePropertyWhiteBalanceProxy(cPtr, false);
    if (BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static IImagePropertyJpegSettingsProxy getImagePropertyJpegSettings(IImagingPropertyProxy iObj) {
    IntPtr cPtr = BrimetoBrasatecVisionPINVOKE.IImagingPropertyProxy_getImagePropertyJpegSettings(IImagingPropertyProxy.getCPtr(iObj));
    IImagePropertyJpegSettingsProxy ret = (cPtr == IntPtr.Zero) ? null : new IImagePropertyJpegSettingsProxy(cPtr, false);
    if (BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static IImagePropertyDigitalZoomStepProxy getImagePropertyDigitalZoomStep(IImagingPropertyProxy iObj) {
    IntPtr cPtr = BrimetoBrasatecVisionPINVOKE.IImagingPropertyProxy_getImagePropertyDigitalZoomStep(IImagingPropertyProxy.getCPtr(iObj));
    IImagePropertyDigitalZoomStepProxy ret = (cPtr == IntPtr.Zero) ? null : new IImagePropertyDigitalZoomStepProxy(cPtr, false);
    if (BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static IImagePropertyOpticalZoomStepProxy getImagePropertyOpticalZoomStep(IImagingPropertyProxy iObj) {
    IntPtr cPtr = BrimetoBrasatecVisionPINVOKE.IImagingPropertyProxy_getImagePropertyOpticalZoomStep(IImagingPropertyProxy.getCPtr(iObj));
    IImagePropertyOpticalZoomStepProxy ret = (cPtr == IntPtr.Zero) ? null : new IImagePropertyOpticalZoomStepProxy(cPtr, false);
    if (BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static ICameraImagePropertyCameraIdProxy getCameraImagePropertyCameraId(IImagingPropertyProxy iObj) {
    IntPtr cPtr = BrimetoBrasatecVisionPINVOKE.IImagingPropertyProxy_getCameraImagePropertyCameraId(IImagingPropertyProxy.getCPtr(iObj));
    ICameraImagePropertyCameraIdProxy ret = (cPtr == IntPtr.Zero) ? null : new ICameraImagePropertyCameraIdProxy(cPtr, false);
    if (BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static IImagePropertyFlipProxy getImagePropertyFlip(IImagingPropertyProxy iObj) {
    IntPtr cPtr = BrimetoBrasatecVisionPINVOKE.IImagingPropertyProxy_getImagePropertyFlip(IImagingPropertyProxy.getCPtr(iObj));
    IImagePropertyFlipProxy ret = (cPtr == IntPtr.Zero) ? null : new IImagePropertyFlipProxy(cPtr, false);
    if (BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Like every static accessor in this class, it converts a zero result to null before the
  /// pending-error check, so a failed native call throws rather than returning null.
  /// </summary>
  public static ICameraImagePropertyOrientationProxy getCameraImagePropertyOrientation(IImagingPropertyProxy iObj) {
    IntPtr cPtr = BrimetoBrasatecVisionPINVOKE.IImagingPropertyProxy_getCameraImagePropertyOrientation(IImagingPropertyProxy.getCPtr(iObj));
    ICameraImagePropertyOrientationProxy ret = (cPtr == IntPtr.Zero) ? null : new ICameraImagePropertyOrientationProxy(cPtr, false);
    if (BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
