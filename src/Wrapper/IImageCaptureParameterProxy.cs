/*
 * Wraps a native image capture parameter as an ICaptureParameterProxy and adds no operations of
 * its own. It keeps the original pointer, while the base receives the pointer returned by
 * IImageCaptureParameterProxy_SWIGUpcast. Dispose releases this class's pointer before calling
 * base.Dispose.
 */
namespace Brimeto.Brasatec.DriverProxy.Vision.Wrapper {

using System;
using System.Runtime.InteropServices;

public class IImageCaptureParameterProxy : ICaptureParameterProxy {
  private HandleRef swigCPtr;

  internal IImageCaptureParameterProxy(IntPtr cPtr, bool cMemoryOwn) : base(BrimetoBrasatecVisionPINVOKE.IImageCaptureParameterProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(IImageCaptureParameterProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IImageCaptureParameterProxy() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          // The inherited swigCMemOwn flag is cleared before the delete, so any later check of it
          // in base.Dispose sees false.
          swigCMemOwn = false;
          BrimetoBrasatecVisionPINVOKE.delete_IImageCaptureParameterProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      // This runs inside the same lock after this class's handle is zeroed, so the derived pointer
      // is always released before the base one.
      base.Dispose();
    }
  }

  public override  bool Equals(object obj) {
      bool equal = false;
      if (obj is IImageCaptureParameterProxy)
          equal = ((IImageCaptureParameterProxy)obj).swigCPtr.Handle.ToInt64() == swigCPtr.Handle.ToInt64();
      return equal;
  }
  
  public override  int GetHashCode() {
      return (int)swigCPtr.Handle.ToInt64();
  }

}

}
