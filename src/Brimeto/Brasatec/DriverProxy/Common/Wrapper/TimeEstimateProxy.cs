/*
 * Reads a native time estimate through three P/Invoke getters. Each getter returns a double and
 * throws any exception the native call left pending. Ownership follows the constructor flag: an
 * owning wrapper deletes the native estimate at most once, from Dispose or the finalizer. Every
 * wrapper then clears its address, so later Dispose calls find zero and skip the delete.
 */
using System;
using System.Runtime.InteropServices;
using Brimeto.Brasatec.DriverProxy.Vision.Wrapper;

namespace Brimeto.Brasatec.DriverProxy.Common.Wrapper {

/// <summary>
/// Wraps a native time estimate. All durations are in seconds.
/// </summary>
public class TimeEstimateProxy : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  public TimeEstimateProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(TimeEstimateProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~TimeEstimateProxy() {
    Dispose();
  }

  public virtual void Dispose() {
    // The lock serializes Dispose calls on one wrapper. The ownership flag is cleared before the
    // delete, so the native delete runs at most once.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          BrimetoBrasatecVisionPINVOKE.delete_TimeEstimateProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // Runs even when the address is already zero, so a disposed wrapper is never finalized.
      GC.SuppressFinalize(this);
    }
  }

  public override bool Equals(object obj) {
    bool equal = false;
    if (obj is TimeEstimateProxy)
      equal = (((TimeEstimateProxy)obj).swigCPtr.Handle.ToInt64() == this.swigCPtr.Handle.ToInt64());
    return equal;
  }

  public override int GetHashCode() {
    return (int)this.swigCPtr.Handle.ToInt64();
  }

  /// <summary>
  /// The value is a plain double of seconds, and converting it is left to the caller. For example,
  /// 90.5 becomes TimeSpan.FromSeconds(90.5), which is 1 minute 30.5 seconds.
  /// </summary>
  public virtual double getTimeElapsed() {
    double ret = BrimetoBrasatecVisionPINVOKE.TimeEstimateProxy_getTimeElapsed(swigCPtr);
    if (BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual double getTimeRemaining() {
    double ret = BrimetoBrasatecVisionPINVOKE.TimeEstimateProxy_getTimeRemaining(swigCPtr);
    if (BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual double getPredictedDuration() {
    double ret = BrimetoBrasatecVisionPINVOKE.TimeEstimateProxy_getPredictedDuration(swigCPtr);
    if (BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
