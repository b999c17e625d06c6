namespace Brimeto.Brasatec.DriverProxy.Common.Wrapper {

using System;
using System.Runtime.InteropServices;
using Brimeto.Brasatec.DriverProxy.Vision.Wrapper;

/// <summary>
/// The native sensor: connects, disconnects and hands out its interfaces and calibration containers.
/// </summary>
public class ISensorProxy : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal ISensorProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Creates a native sensor that this wrapper owns.
  /// </summary>
  public ISensorProxy() : this(BrimetoBrasatecVisionPINVOKE.new_ISensorProxy(), true) {
    if (BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Retrieve();
  }

  internal static HandleRef getCPtr(ISensorProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ISensorProxy() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          swigCMemOwn = false;
          BrimetoBrasatecVisionPINVOKE.delete_ISensorProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public virtual void connect() {
    BrimetoBrasatecVisionPINVOKE.ISensorProxy_connect(swigCPtr);
    if (BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void disconnect() {
    BrimetoBrasatecVisionPINVOKE.ISensorProxy_disconnect(swigCPtr);
    if (BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Non-owning: the interface belongs to the sensor. Zero (e.g. while disconnected) maps to null.
  /// </summary>
  public virtual IBrasatecInterfaceProxy getInterface(InterfaceTypeProxy type) {
    IntPtr cPtr = BrimetoBrasatecVisionPINVOKE.ISensorProxy_getInterface(swigCPtr, (int)type);
    IBrasatecInterfaceProxy ret = (cPtr == IntPtr.Zero) ? null : new IBrasatecInterfaceProxy(cPtr, false);
    if (BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Non-owning: the container belongs to the sensor. Zero (e.g. while disconnected) maps to null.
  /// </summary>
  public virtual ICalibrationContainerProxy getCalibrationContainer(CalibrationContainerTypeProxy type) {
    IntPtr cPtr = BrimetoBrasatecVisionPINVOKE.ISensorProxy_getCalibrationContainer(swigCPtr, (int)type);
    ICalibrationContainerProxy ret = (cPtr == IntPtr.Zero) ? null : new ICalibrationContainerProxy(cPtr, false);
    if (BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
