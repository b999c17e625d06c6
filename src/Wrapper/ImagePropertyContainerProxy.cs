/*
 * Wraps a native container of imaging properties keyed by ImagingPropertyTypeProxy. Callers can
 * list the supported types, test for one, fetch one as a non-owning IImagingPropertyProxy, or add
 * one, and every call rethrows a pending native error afterwards. Both public constructors create
 * a new native container that this wrapper owns and deletes on Dispose or finalization.
 */
namespace Brimeto.Brasatec.DriverProxy.Vision.Wrapper {

using System;
using System.Runtime.InteropServices;

public class ImagePropertyContainerProxy : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  public ImagePropertyContainerProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(ImagePropertyContainerProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ImagePropertyContainerProxy() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          BrimetoBrasatecVisionPINVOKE.delete_ImagePropertyContainerProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public override bool Equals(object obj) {
    bool equal = false;
    if (obj is ImagePropertyContainerProxy) {
        equal = (((ImagePropertyContainerProxy)obj).swigCPtr.Handle.ToInt64() == this.swigCPtr.Handle.ToInt64());
    }
    return equal;
  }

  public override int GetHashCode() {
    return (int)swigCPtr.Handle.ToInt64();
  }

  /// <summary>
  /// The owner flag is passed unchanged to the native constructor. Either way, this wrapper owns
  /// the container it creates.
  /// </summary>
  public ImagePropertyContainerProxy(bool owner) : this(BrimetoBrasatecVisionPINVOKE.new_ImagePropertyContainerProxy__SWIG_0(owner), true) {
    if (BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Retrieve();
  }

  public ImagePropertyContainerProxy() : this(BrimetoBrasatecVisionPINVOKE.new_ImagePropertyContainerProxy__SWIG_1(), true) {
    if (BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Retrieve();
  }

  public ImagingPropertyTypeVector listSupportedPropertyTypes() {
    // The returned vector is owning, so disposing it, or letting it be finalized, frees the native
    // list.
    ImagingPropertyTypeVector ret = new ImagingPropertyTypeVector(BrimetoBrasatecVisionPINVOKE.ImagePropertyContainerProxy_listSupportedPropertyTypes(swigCPtr), true);
    if (BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool hasProperty(ImagingPropertyTypeProxy type) {
    // The enum is sent as its integer value, so an unnamed value passes through as is.
    bool ret = BrimetoBrasatecVisionPINVOKE.ImagePropertyContainerProxy_hasProperty(swigCPtr, (int)type);
    if (BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public IImagingPropertyProxy getProperty(ImagingPropertyTypeProxy type) {
    IntPtr cPtr = BrimetoBrasatecVisionPINVOKE.ImagePropertyContainerProxy_getProperty(swigCPtr, (int)type);
    // Non-owning view, or null when the native lookup returns a zero pointer. Disposing it deletes
    // nothing.
    IImagingPropertyProxy ret = (cPtr == IntPtr.Zero) ? null : new IImagingPropertyProxy(cPtr, false);
    if (BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void addProperty(IImagingPropertyProxy imageProperty) {
    // A null imageProperty is sent as a zero handle. The argument's ownership flag is not changed
    // here, so if that wrapper owns its native object it will still delete it on Dispose.
    BrimetoBrasatecVisionPINVOKE.ImagePropertyContainerProxy_addProperty(swigCPtr, IImagingPropertyProxy.getCPtr(imageProperty));
    if (BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Retrieve();
  }

}

}
