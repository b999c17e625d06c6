/*
 * Wraps a native panoramic capture parameter as a kind of capture parameter. The internal
 * constructor gives the base class the upcast pointer and keeps the original for itself. Dispose
 * deletes the native object only when this wrapper owns it, clears its pointer, and then lets the
 * base release its handle. Equality and hash use the native pointer value.
 */
namespace Brimeto.Brasatec.DriverProxy.Vision.Wrapper {
  using System;
  using System.Runtime.InteropServices;

public class IPanoramicCaptureParameterProxy : ICaptureParameterProxy {
  private HandleRef swigCPtr;

  internal IPanoramicCaptureParameterProxy(IntPtr cPtr, bool cMemoryOwn) : base(BrimetoBrasatecVisionPINVOKE.IPanoramicCaptureParameterProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(IPanoramicCaptureParameterProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IPanoramicCaptureParameterProxy() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          BrimetoBrasatecVisionPINVOKE.delete_IPanoramicCaptureParameterProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public override bool Equals(object obj) {
    bool equal = false;
    if (obj is IPanoramicCaptureParameterProxy)
      equal = (((IPanoramicCaptureParameterProxy)obj).swigCPtr.Handle.ToInt64() == this.swigCPtr.Handle.ToInt64());
    return equal;
  }

  public override int GetHashCode() {
    // In C#'s default unchecked context the cast keeps only the low 32 bits of the pointer.
    return (int)swigCPtr.Handle.ToInt64();
  }

}
}
