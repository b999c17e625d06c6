/*
 * Wraps a native focus-changed event that is built from a focus distance, which can then be read
 * back through getFocusDistance. Equality and hashing follow the native address rather than the
 * stored value. The native object is freed on Dispose or finalization only when this wrapper owns
 * it.
 */
namespace Brimeto.Brasatec.DriverProxy.Vision.Wrapper {
using System;
using System.Runtime.InteropServices;

public class FocusChangedEventProxy : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal FocusChangedEventProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(FocusChangedEventProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~FocusChangedEventProxy() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          BrimetoBrasatecVisionPINVOKE.delete_FocusChangedEventProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public override bool Equals(object obj) {
    bool equal = false;
    if (obj is FocusChangedEventProxy)
      equal = (((FocusChangedEventProxy)obj).swigCPtr.Handle.ToInt64() == this.swigCPtr.Handle.ToInt64());
    return equal;
  }
    
  public override int GetHashCode() {
    // The 64-bit address is cast to int, keeping only its low 32 bits, which stays consistent with
    // Equals.
    return (int)this.swigCPtr.Handle.ToInt64();
  }

  /// <summary>
  /// For example, new FocusChangedEventProxy(2.5) passes 2.5 to the native constructor and owns the
  /// resulting object.
  /// </summary>
  public FocusChangedEventProxy(double focusDistance) : this(BrimetoBrasatecVisionPINVOKE.new_FocusChangedEventProxy(focusDistance), true) {
    if (BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Retrieve();
  }

  public double getFocusDistance() {
    double ret = BrimetoBrasatecVisionPINVOKE.FocusChangedEventProxy_getFocusDistance(swigCPtr);
    if (BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
