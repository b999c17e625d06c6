/*
 * Wraps a native orientation image property and returns its value as a managed string.
 * Construction, equality and release follow the same handle scheme as the camera-id property: the
 * derived pointer is kept here and the upcast pointer goes to the base.
 */
namespace Brimeto.Brasatec.DriverProxy.Vision.Wrapper {

using System;
using System.Runtime.InteropServices;

public class ICameraImagePropertyOrientationProxy : IImagingPropertyProxy {
  private HandleRef swigCPtr;
 
  public ICameraImagePropertyOrientationProxy(IntPtr cPtr, bool cMemoryOwn) : base(BrimetoBrasatecVisionPINVOKE.ICameraImagePropertyOrientationProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(ICameraImagePropertyOrientationProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ICameraImagePropertyOrientationProxy() {
    Dispose();
  }

  /// <summary>
  /// Dispose deletes the native object only while this wrapper owns it, then clears the handle so a
  /// second call or the finalizer does nothing further, and finally lets the base release its own
  /// handle.
  /// </summary>
  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          BrimetoBrasatecVisionPINVOKE.delete_ICameraImagePropertyOrientationProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public override bool Equals(object obj) {
  bool equal = false;
  if (obj is ICameraImagePropertyOrientationProxy)
    equal = (((ICameraImagePropertyOrientationProxy)obj).swigCPtr.Handle.ToInt64() == this.swigCPtr.Handle.ToInt64());
  return equal;
}

  public override int GetHashCode() {
    return (int)this.swigCPtr.Handle.ToInt64();
  }

  public virtual string getOrientation() {
    string ret = BrimetoBrasatecVisionPINVOKE.ICameraImagePropertyOrientationProxy_getOrientation(swigCPtr);
    if (BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
