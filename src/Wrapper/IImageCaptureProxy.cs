/*
 * Exposes one native image capture to C#: its encoded byte stream, width, height, format,
 * timestamp and imaging properties. The constructor hands the upcast pointer to the ICaptureProxy
 * base and keeps its own pointer for the calls in this class, so both levels refer to the same
 * native capture. To read the image, call getStreamLength to size a byte array, then getStream to
 * fill it. getIImageCapture converts a base capture proxy to this type and returns null when
 * native code yields a zero pointer.
 */
using System;
using System.Runtime.InteropServices;

namespace Brimeto.Brasatec.DriverProxy.Vision.Wrapper {

public class IImageCaptureProxy : ICaptureProxy {
  /// <summary>
  /// This type's own native pointer, separate from the handle the base class keeps.
  /// </summary>
  private HandleRef swigCPtr;

  /// <summary>
  /// The base gets the pointer after native conversion to the base type, because a C++ base
  /// subobject's address can differ from the derived object's.
  /// </summary>
  public IImageCaptureProxy(IntPtr cPtr, bool cMemoryOwn) : base(BrimetoBrasatecVisionPINVOKE.IImageCaptureProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(IImageCaptureProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IImageCaptureProxy() {
    Dispose();
  }

  /// <summary>
  /// The ownership flag is declared in the base class. It is cleared before this type's native
  /// destructor runs, so base.Dispose is called with the flag already false.
  /// </summary>
  public override void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          BrimetoBrasatecVisionPINVOKE.delete_IImageCaptureProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public override bool Equals(object obj) {
    bool equal = false;
    if (obj is IImageCaptureProxy) {
      // Compares native addresses, so two separately created proxies for the same native object
      // are equal.
      equal = (((IImageCaptureProxy)obj).swigCPtr.Handle.ToInt64() == this.swigCPtr.Handle.ToInt64());
    }
    return equal;
  }

  public override int GetHashCode() {
    // Uses the address cut to 32 bits, so equal proxies always get the same hash.
    return (int)this.swigCPtr.Handle.ToInt64();
  }

  public virtual int getStreamLength() {
    int ret = BrimetoBrasatecVisionPINVOKE.IImageCaptureProxy_getStreamLength(swigCPtr);
    if (BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// fixed pins the array so native code sees a stable address. A null array yields a null pointer,
  /// then reading its Length throws NullReferenceException.
  /// </summary>
  public virtual unsafe int getStream(byte[] streambuffer) {
    fixed (byte* streambuffer_ptr = streambuffer) {
      // The array's length goes to native code as the capacity, alongside the pointer.
      BrimetoBrasatecVisionPINVOKE.ArrayAndSizeBundle streambuffer_bundle = new BrimetoBrasatecVisionPINVOKE.ArrayAndSizeBundle((IntPtr)streambuffer_ptr, (uint)streambuffer.Length);
      int ret = BrimetoBrasatecVisionPINVOKE.IImageCaptureProxy_getStream(swigCPtr, streambuffer_bundle);
      if (BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }
  }

  public virtual uint getWidth() {
    uint ret = BrimetoBrasatecVisionPINVOKE.IImageCaptureProxy_getWidth(swigCPtr);
    if (BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual uint getHeight() {
    uint ret = BrimetoBrasatecVisionPINVOKE.IImageCaptureProxy_getHeight(swigCPtr);
    if (BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual ImageFormatTypeProxy getFormat() {
    // The native value is cast straight to the enum, so values with no named member pass through
    // unchanged.
    ImageFormatTypeProxy ret = (ImageFormatTypeProxy)BrimetoBrasatecVisionPINVOKE.IImageCaptureProxy_getFormat(swigCPtr);
    if (BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual long getTimeStamp() {
    long ret = BrimetoBrasatecVisionPINVOKE.IImageCaptureProxy_getTimeStamp(swigCPtr);
    if (BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool hasProperty(ImagingPropertyTypeProxy type) {
    // The enum is passed as its int value.
    bool ret = BrimetoBrasatecVisionPINVOKE.IImageCaptureProxy_hasProperty(swigCPtr, (int)type);
    if (BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual IImagingPropertyProxy getProperty(ImagingPropertyTypeProxy type) {
    IntPtr cPtr = BrimetoBrasatecVisionPINVOKE.IImageCaptureProxy_getProperty(swigCPtr, (int)type);
    // The property proxy does not own its native object. Disposing it frees nothing, and a zero
    // pointer becomes null.
    IImagingPropertyProxy ret = (cPtr == IntPtr.Zero) ? null : new IImagingPropertyProxy(cPtr, false);
    if (BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static IImageCaptureProxy getIImageCapture(ICaptureProxy iObj) {
    // A null argument reaches native code as a zero handle.
    IntPtr cPtr = BrimetoBrasatecVisionPINVOKE.IImageCaptureProxy_getIImageCapture(ICaptureProxy.getCPtr(iObj));
    // The result does not own its native object.
    IImageCaptureProxy ret = (cPtr == IntPtr.Zero) ? null : new IImageCaptureProxy(cPtr, false);
    if (BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
