using System;
using System.Runtime.InteropServices;
using Brimeto.Brasatec.DriverProxy.Vision.Wrapper;

namespace Brimeto.Brasatec.DriverProxy.Common.Wrapper {

/// <summary>
/// Wraps one native calibration container: its steps, the parameters and requirements it supports,
/// the blocking run, and the listeners told about step changes.
/// </summary>
public class ICalibrationContainerProxy : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  public ICalibrationContainerProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(ICalibrationContainerProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ICalibrationContainerProxy() {
    Dispose();
  }

  /// <summary>
  /// Derived wrappers clear the shared ownership flag before they call this, so the container is
  /// deleted once, through its most derived pointer.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          BrimetoBrasatecVisionPINVOKE.delete_ICalibrationContainerProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public override bool Equals(object obj) {
    bool equal = false;
    if (obj is ICalibrationContainerProxy)
      equal = (((ICalibrationContainerProxy)obj).swigCPtr.Handle.ToInt64() == this.swigCPtr.Handle.ToInt64());
    return equal;
  }

  public override int GetHashCode() {
    return (int)this.swigCPtr.Handle.ToInt64();
  }

  /// <summary>
  /// The returned vector is a new native copy owned by the wrapper. Its steps belong to the
  /// container.
  /// </summary>
  public virtual ICalibrationStepVector getSteps() {
    IntPtr cPtr = BrimetoBrasatecVisionPINVOKE.ICalibrationContainerProxy_getSteps(swigCPtr);
    ICalibrationStepVector ret = (cPtr == IntPtr.Zero) ? null : new ICalibrationStepVector(cPtr, true);
    if (BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual CalibrationParameterTypeVector listSupportedCalibrationParameterTypes() {
    CalibrationParameterTypeVector ret = new CalibrationParameterTypeVector(BrimetoBrasatecVisionPINVOKE.ICalibrationContainerProxy_listSupportedCalibrationParameterTypes(swigCPtr), true);
    if (BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual ICalibrationParameterProxy createParameter(CalibrationParameterTypeProxy type) {
    IntPtr cPtr = BrimetoBrasatecVisionPINVOKE.ICalibrationContainerProxy_createParameter(swigCPtr, (int)type);
    // The new parameter is owned by the wrapper and deleted when it is disposed.
    ICalibrationParameterProxy ret = (cPtr == IntPtr.Zero) ? null : new ICalibrationParameterProxy(cPtr, true);
    if (BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual CalibrationRequirementTypeVector listSupportedCalibrationRequirementTypes() {
    CalibrationRequirementTypeVector ret = new CalibrationRequirementTypeVector(BrimetoBrasatecVisionPINVOKE.ICalibrationContainerProxy_listSupportedCalibrationRequirementTypes(swigCPtr), true);
    if (BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual ICalibrationRequirementProxy getCalibrationRequirement(CalibrationRequirementTypeProxy type) {
    IntPtr cPtr = BrimetoBrasatecVisionPINVOKE.ICalibrationContainerProxy_getCalibrationRequirement(swigCPtr, (int)type);
    // The container owns the requirement, so the wrapper does not.
    ICalibrationRequirementProxy ret = (cPtr == IntPtr.Zero) ? null : new ICalibrationRequirementProxy(cPtr, false);
    if (BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns when the calibration has finished; the step listeners are called while it runs.
  /// </summary>
  public virtual void runCalibrationBlocking(ICalibrationParameterVector parameters) {
    BrimetoBrasatecVisionPINVOKE.ICalibrationContainerProxy_runCalibrationBlocking(swigCPtr, ICalibrationParameterVector.getCPtr(parameters));
    if (BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Only the native pointer is passed; the caller keeps the listener alive until it is removed.
  /// </summary>
  public virtual void addCalibrationStepChangedListener(ICalibrationStepChangedListenerProxy listener) {
    BrimetoBrasatecVisionPINVOKE.ICalibrationContainerProxy_addCalibrationStepChangedListener(swigCPtr, ICalibrationStepChangedListenerProxy.getCPtr(listener));
    if (BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void removeCalibrationStepChangedListener(ICalibrationStepChangedListenerProxy listener) {
    BrimetoBrasatecVisionPINVOKE.ICalibrationContainerProxy_removeCalibrationStepChangedListener(swigCPtr, ICalibrationStepChangedListenerProxy.getCPtr(listener));
    if (BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Retrieve();
  }

}

}
