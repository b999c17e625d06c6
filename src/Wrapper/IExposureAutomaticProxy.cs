/*
 * Wraps a native automatic-exposure object as an IExposureProxy and adds no operations of its own.
 * It keeps the original native pointer, while the base keeps the pointer returned by
 * IExposureAutomaticProxy_SWIGUpcast. Disposal releases this class's pointer first and then runs
 * the base Dispose, and both use the base's swigCMemOwn flag.
 */
namespace Brimeto.Brasatec.DriverProxy.Vision.Wrapper {

using System;
using System.Runtime.InteropServices;

public class IExposureAutomaticProxy : IExposureProxy {
  private HandleRef swigCPtr;

  internal IExposureAutomaticProxy(IntPtr cPtr, bool cMemoryOwn) : base(BrimetoBrasatecVisionPINVOKE.IExposureAutomaticProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(IExposureAutomaticProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IExposureAutomaticProxy() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          // The shared flag is cleared before the delete, so the base.Dispose call below sees
          // false and only zeroes its own handle instead of deleting the object again.
          swigCMemOwn = false;
          BrimetoBrasatecVisionPINVOKE.delete_IExposureAutomaticProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public override  bool Equals(object obj) {
      bool equal = false;
      if (obj is IExposureAutomaticProxy)
          equal = ((IExposureAutomaticProxy)obj).swigCPtr.Handle.ToInt64() == swigCPtr.Handle.ToInt64();
      return equal;
  }
  
  public override  int GetHashCode() {
      return (int)swigCPtr.Handle.ToInt64();
  }

}

}
