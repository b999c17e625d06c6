using System;
using System.Runtime.InteropServices;
using Brimeto.Brasatec.DriverProxy.Vision.Wrapper;

namespace Brimeto.Brasatec.DriverProxy.Common.Wrapper {

/// <summary>
/// Native vector of calibration parameters handed to runCalibrationBlocking. Add only stores the
/// native pointer; the parameters stay owned by their own wrappers.
/// </summary>
public class ICalibrationParameterVector : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal ICalibrationParameterVector(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ICalibrationParameterVector obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ICalibrationParameterVector() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          BrimetoBrasatecVisionPINVOKE.delete_ICalibrationParameterVector(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public override bool Equals(object obj) {
    bool equal = false;
    if (obj is ICalibrationParameterVector)
      equal = (((ICalibrationParameterVector)obj).swigCPtr.Handle.ToInt64() == this.swigCPtr.Handle.ToInt64());
    return equal;
  }

  public override int GetHashCode() {
    return (int)this.swigCPtr.Handle.ToInt64();
  }

  /// <summary>
  /// The vector borrows the parameter: the caller keeps the wrapper alive while the vector is in
  /// use.
  /// </summary>
  public void Add(ICalibrationParameterProxy x) {
    BrimetoBrasatecVisionPINVOKE.ICalibrationParameterVector_Add(swigCPtr, ICalibrationParameterProxy.getCPtr(x));
    if (BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Creates an empty native vector that this wrapper owns and frees on dispose.
  /// </summary>
  public ICalibrationParameterVector() : this(BrimetoBrasatecVisionPINVOKE.new_ICalibrationParameterVector(), true) {
    if (BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Retrieve();
  }

}

}
