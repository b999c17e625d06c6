/*
 * Wraps a native camera-id image property so managed code can read its integer ID. The constructor
 * gives the IImagingPropertyProxy base the upcast pointer and keeps its own pointer. getID passes
 * that pointer to the native call, and Dispose releases it.
 */
namespace Brimeto.Brasatec.DriverProxy.Vision.Wrapper {

using System;
using System.Runtime.InteropServices;

public class ICameraImagePropertyCameraIdProxy : IImagingPropertyProxy {
  private HandleRef swigCPtr;
 
  /// <summary>
  /// The base receives the pointer returned by the upcast call, while swigCPtr keeps cPtr
  /// unchanged, so this class and its base each hold their own handle into the same native object.
  /// </summary>
  public ICameraImagePropertyCameraIdProxy(IntPtr cPtr, bool cMemoryOwn) : base(BrimetoBrasatecVisionPINVOKE.ICameraImagePropertyCameraIdProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(ICameraImagePropertyCameraIdProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ICameraImagePropertyCameraIdProxy() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          BrimetoBrasatecVisionPINVOKE.delete_ICameraImagePropertyCameraIdProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public override bool Equals(object obj) {
  bool equal = false;
  if (obj is ICameraImagePropertyCameraIdProxy)
    equal = (((ICameraImagePropertyCameraIdProxy)obj).swigCPtr.Handle.ToInt64() == this.swigCPtr.Handle.ToInt64());
  return equal;
}

  public override int GetHashCode() {
    return (int)this.swigCPtr.Handle.ToInt64();
  }

  public virtual int getID() {
    int ret = BrimetoBrasatecVisionPINVOKE.ICameraImagePropertyCameraIdProxy_getID(swigCPtr);
    // A native failure arrives through the pending-exception flag rather than the return value, so
    // the flag is checked after the call and the stored exception is rethrown here.
    if (BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
