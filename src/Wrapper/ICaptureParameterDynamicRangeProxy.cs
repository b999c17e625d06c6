/*
 * Wraps a native dynamic-range parameter, derived from the image capture parameter wrapper, that
 * reads and writes the range as a DynamicRangeProxy value. The enum crosses the native boundary as
 * an int in both directions.
 */
namespace Brimeto.Brasatec.DriverProxy.Vision.Wrapper {

using System;
using System.Runtime.InteropServices;

public class ICaptureParameterDynamicRangeProxy : IImageCaptureParameterProxy {
  private HandleRef swigCPtr;
 
  public ICaptureParameterDynamicRangeProxy(IntPtr cPtr, bool cMemoryOwn) : base(BrimetoBrasatecVisionPINVOKE.ICaptureParameterDynamicRangeProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(ICaptureParameterDynamicRangeProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ICaptureParameterDynamicRangeProxy() {
    Dispose();
  }

  /// <summary>
  /// Ownership is read from the inherited swigCMemOwn field. base.Dispose runs last, so the base
  /// releases its handle only after this class has released its own.
  /// </summary>
  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          BrimetoBrasatecVisionPINVOKE.delete_ICaptureParameterDynamicRangeProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public override bool Equals(object obj) {
  bool equal = false;
  if (obj is ICaptureParameterDynamicRangeProxy)
    equal = (((ICaptureParameterDynamicRangeProxy)obj).swigCPtr.Handle.ToInt64() == this.swigCPtr.Handle.ToInt64());
  return equal;
}

  public override int GetHashCode() {
    return (int)this.swigCPtr.Handle.ToInt64();
  }

  /// <summary>
  /// The int from the native side is cast straight to the enum, and C# accepts any int in such a
  /// cast, so a value with no named member comes back without error.
  /// </summary>
  public virtual DynamicRangeProxy getDynamicRange() {
    int ret = BrimetoBrasatecVisionPINVOKE.ICaptureParameterDynamicRangeProxy_getDynamicRange(swigCPtr);
    if (BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Retrieve();
    return (DynamicRangeProxy)ret;
  }

  public virtual void setDynamicRange(DynamicRangeProxy dynamicRange) {
    BrimetoBrasatecVisionPINVOKE.ICaptureParameterDynamicRangeProxy_setDynamicRange(swigCPtr, (int)dynamicRange);
    if (BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Retrieve();
  }

}

}
