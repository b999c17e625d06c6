/*
 * Wraps a native camera object and serves as the entry point for querying its information,
 * properties and features. Each query calls into the native layer through the stored handle and
 * turns any pending native error into a managed exception. Property and feature lookups return new
 * wrappers created with the owning flag false, unlike the camera wrapper, whose flag comes from
 * its caller.
 */
namespace Brimeto.Brasatec.DriverProxy.Vision.Wrapper {

using System;
using System.Runtime.InteropServices;

public class ICameraProxy : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// When true, Dispose deletes the native camera; it is cleared before the delete so a repeated
  /// Dispose or the finalizer cannot delete it twice.
  /// </summary>
  protected bool swigCMemOwn;
  public ICameraProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(ICameraProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ICameraProxy() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          BrimetoBrasatecVisionPINVOKE.delete_ICameraProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// Two wrappers are equal when they hold the same native address, even if they are separate
  /// managed objects; after Dispose the handle is zero, so disposed wrappers compare equal to each
  /// other.
  /// </summary>
  public override bool Equals(object obj) {
  bool equal = false;
  if (obj is ICameraProxy)
    equal = (((ICameraProxy)obj).swigCPtr.Handle.ToInt64() == this.swigCPtr.Handle.ToInt64());
  return equal;
}

  /// <summary>
  /// Keeps the low 32 bits of the address, e.g. a handle of 0x100000010 gives 16; equal wrappers
  /// share an address and so share a hash.
  /// </summary>
  public override int GetHashCode() {
    return (int)this.swigCPtr.Handle.ToInt64();
  }

  public virtual CameraInformationProxy getCameraInfo() {
    int ret = BrimetoBrasatecVisionPINVOKE.ICameraProxy_getCameraInfo(swigCPtr);
    if (BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Retrieve();
    return (CameraInformationProxy)ret;
  }

  public virtual bool hasProperty(ImagingPropertyTypeProxy type) {
    bool ret = BrimetoBrasatecVisionPINVOKE.ICameraProxy_hasProperty(swigCPtr, (int)type);
    if (BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual IImagingPropertyProxy getProperty(ImagingPropertyTypeProxy type) {
    IntPtr cPtr = BrimetoBrasatecVisionPINVOKE.ICameraProxy_getProperty(swigCPtr, (int)type);
    // A zero pointer from the native side becomes null instead of a wrapper around address zero,
    // so callers must handle a null result.
    IImagingPropertyProxy ret = (cPtr == IntPtr.Zero) ? null : new IImagingPropertyProxy(cPtr, false);
    if (BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool hasFeature(CameraFeatureTypeProxy type) {
    bool ret = BrimetoBrasatecVisionPINVOKE.ICameraProxy_hasFeature(swigCPtr, (int)type);
    if (BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual ICameraFeatureProxy getFeature(CameraFeatureTypeProxy type) {
    IntPtr cPtr = BrimetoBrasatecVisionPINVOKE.ICameraProxy_getFeature(swigCPtr, (int)type);
    ICameraFeatureProxy ret = (cPtr == IntPtr.Zero) ? null : new ICameraFeatureProxy(cPtr, false);
    if (BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
