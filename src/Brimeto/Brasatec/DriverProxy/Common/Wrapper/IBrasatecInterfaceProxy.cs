using System;
using System.Runtime.InteropServices;
using Brimeto.Brasatec.DriverProxy.Vision.Wrapper;

namespace Brimeto.Brasatec.DriverProxy.Common.Wrapper {

/// <summary>
/// Wraps one native interface of the sensor. The derived interface wrappers obtain their own view
/// of it through their static getters.
/// </summary>
public class IBrasatecInterfaceProxy : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  public IBrasatecInterfaceProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(IBrasatecInterfaceProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IBrasatecInterfaceProxy() {
    Dispose();
  }

  /// <summary>
  /// Derived wrappers clear the shared ownership flag before they call this, so the interface is
  /// deleted once, through its most derived pointer.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          BrimetoBrasatecVisionPINVOKE.delete_IBrasatecInterfaceProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public override bool Equals(object obj) {
    bool equal = false;
    if (obj is IBrasatecInterfaceProxy)
      equal = (((IBrasatecInterfaceProxy)obj).swigCPtr.Handle.ToInt64() == this.swigCPtr.Handle.ToInt64());
    return equal;
  }

  public override int GetHashCode() {
    return (int)this.swigCPtr.Handle.ToInt64();
  }

}

}
