/*
 * Wraps a native streaming-state event by its address and reads its state across P/Invoke.
 * Wrappers made by the listener callback do not own the event, so their Dispose only clears the
 * address. An owning wrapper deletes the event once, from Dispose or the finalizer.
 */
using System;
using System.Runtime.InteropServices;
using Brimeto.Brasatec.DriverProxy.Vision.Wrapper;

namespace Brimeto.Brasatec.DriverProxy.Common.Wrapper {

/// <summary>
/// Wraps the native event sent when video streaming starts or stops. The native side owns it; it is
/// valid only while the callback runs.
/// </summary>
public class StreamingStateChangedEventProxy : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal StreamingStateChangedEventProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper yields a zero address, so passing null to a native call sends a zero pointer.
  /// </summary>
  internal static HandleRef getCPtr(StreamingStateChangedEventProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~StreamingStateChangedEventProxy() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        // Clearing the flag before deleting means a second Dispose cannot delete again.
        if (swigCMemOwn) {
          swigCMemOwn = false;
          BrimetoBrasatecVisionPINVOKE.delete_StreamingStateChangedEventProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public override bool Equals(object obj) {
    bool equal = false;
    if (obj is StreamingStateChangedEventProxy)
      equal = (((StreamingStateChangedEventProxy)obj).swigCPtr.Handle.ToInt64() == this.swigCPtr.Handle.ToInt64());
    return equal;
  }

  public override int GetHashCode() {
    return (int)this.swigCPtr.Handle.ToInt64();
  }

  /// <summary>
  /// The native int is cast to StreamingStateProxy: 0 is SS_Stopped and 1 is SS_Streaming. Any
  /// exception the native call left pending is thrown before the value is returned.
  /// </summary>
  public StreamingStateProxy getState() {
    StreamingStateProxy ret = (StreamingStateProxy)BrimetoBrasatecVisionPINVOKE.StreamingStateChangedEventProxy_getState(swigCPtr);
    if (BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
