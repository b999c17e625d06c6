/*
 * Base wrapper for a native exposure object. It holds the native pointer in swigCPtr and records
 * in swigCMemOwn whether this instance must delete it. It also reports the native exposure type as
 * an ExposureTypeProxy. Subclasses clear the shared swigCMemOwn when they delete, and they call
 * this Dispose last.
 */
namespace Brimeto.Brasatec.DriverProxy.Vision.Wrapper {

using System;
using System.Runtime.InteropServices;

public class IExposureProxy : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal IExposureProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(IExposureProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IExposureProxy() {
    Dispose();
  }

  /// <summary>
  /// A second call finds a zero handle and only suppresses finalization. The native delete runs at
  /// most once, and only when this wrapper owns the object.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          swigCMemOwn = false;
          BrimetoBrasatecVisionPINVOKE.delete_IExposureProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// Wrappers are equal when they hold the same native address, even if they are different managed
  /// instances.
  /// </summary>
  public override  bool Equals(object obj) {
      bool equal = false;
      if (obj is IExposureProxy)
          equal = ((IExposureProxy)obj).swigCPtr.Handle.ToInt64() == swigCPtr.Handle.ToInt64();
      return equal;
  }
  
  /// <summary>
  /// The 64-bit address is truncated to int, so equal handles give equal hashes, which is
  /// consistent with Equals.
  /// </summary>
  public override  int GetHashCode() {
      return (int)swigCPtr.Handle.ToInt64();
  }

  public virtual ExposureTypeProxy getExposureType() {
    int ret = BrimetoBrasatecVisionPINVOKE.IExposureProxy_getExposureType(swigCPtr);
    if (BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Retrieve();
    // The cast does no validation, so an integer with no named ExposureTypeProxy member comes back
    // as an unnamed enum value.
    return (ExposureTypeProxy)ret;
  }

}

}
