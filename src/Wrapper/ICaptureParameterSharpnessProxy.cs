/*
 * Wraps a native sharpness capture parameter, exposing a maximum sharpness value and a modifier
 * that can be read and set. Each goes through a native call followed by a pending-exception
 * rethrow. The wrapper stores the pointer and an ownership flag. Its Dispose, which the finalizer
 * also reaches, deletes the native object only if it is owned, then zeroes the handle.
 */
using System;
using System.Runtime.InteropServices;

namespace Brimeto.Brasatec.DriverProxy.Vision.Wrapper {

public class ICaptureParameterSharpnessProxy : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  public ICaptureParameterSharpnessProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(ICaptureParameterSharpnessProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ICaptureParameterSharpnessProxy() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          swigCMemOwn = false;
          // Reached only for an owning wrapper; one returned by
          // ICaptureParameterProxy.getCaptureParameterSharpness is created with false and skips
          // this call.
          BrimetoBrasatecVisionPINVOKE.delete_ICaptureParameterSharpnessProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public override bool Equals(Object obj) {
    bool equal = false;
    if (obj is ICaptureParameterSharpnessProxy) {
      equal = (((ICaptureParameterSharpnessProxy)obj).swigCPtr.Handle.ToInt64() == this.swigCPtr.Handle.ToInt64());
    }
    return equal;
  }

  public override int GetHashCode() {
    // Keeps the low 32 bits of the address, so a handle of 0x100000010 hashes to 16.
    return (int)this.swigCPtr.Handle.ToInt64();
  }

  public virtual int getMaxSharpnessValue() {
    int ret = BrimetoBrasatecVisionPINVOKE.ICaptureParameterSharpnessProxy_getMaxSharpnessValue(swigCPtr);
    if (BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual int getSharpnessModifier() {
    int ret = BrimetoBrasatecVisionPINVOKE.ICaptureParameterSharpnessProxy_getSharpnessModifier(swigCPtr);
    if (BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The value is forwarded unchanged; nothing on the managed side compares it with
  /// getMaxSharpnessValue.
  /// </summary>
  public virtual void setSharpnessModifier(int sharpnessModifier) {
    BrimetoBrasatecVisionPINVOKE.ICaptureParameterSharpnessProxy_setSharpnessModifier(swigCPtr, sharpnessModifier);
    if (BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Retrieve();
  }

}

}
