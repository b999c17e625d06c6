/*
 * Exposes a native white balance setting to managed code. It lists the supported types, tests one,
 * and gets or sets the active type, each through a call on the held native pointer. Every call
 * throws any exception the native code left pending before its result is used. The wrapper deletes
 * the native object on Dispose only if it was constructed as owner.
 */
using System;
using System.Runtime.InteropServices;

namespace Brimeto.Brasatec.DriverProxy.Vision.Wrapper {

/// <summary>
/// Wraps the native white balance parameter. White balance types cross the boundary as int and are
/// cast to and from WhiteBalanceTypeProxy.
/// </summary>
public class ICaptureParameterWhiteBalanceProxy : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// Set from cMemoryOwn; only an owning wrapper calls the native delete, and it does so at most
  /// once.
  /// </summary>
  protected bool swigCMemOwn;

  public ICaptureParameterWhiteBalanceProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(ICaptureParameterWhiteBalanceProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ICaptureParameterWhiteBalanceProxy() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        // A wrapper that borrowed its pointer just forgets the handle here and leaves the native
        // object alone.
        if(swigCMemOwn) {
          swigCMemOwn = false;
          BrimetoBrasatecVisionPINVOKE.delete_ICaptureParameterWhiteBalanceProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public override bool Equals(Object obj) {
    bool equal = false;
    if (obj is ICaptureParameterWhiteBalanceProxy) {
      // Equality compares native addresses only; the cast is safe because the is test above has
      // already matched the type.
      equal = (((ICaptureParameterWhiteBalanceProxy)obj).swigCPtr.Handle.ToInt64() == this.swigCPtr.Handle.ToInt64());
    }
    return equal;
  }

  public override int GetHashCode() {
    return (int)this.swigCPtr.Handle.ToInt64();
  }

  public virtual WhiteBalanceTypeVector listSupportedWhiteBalanceTypes() {
    // The returned list is wrapped with ownership true, so disposing that WhiteBalanceTypeVector,
    // not this object, releases it.
    WhiteBalanceTypeVector ret = new WhiteBalanceTypeVector(BrimetoBrasatecVisionPINVOKE.ICaptureParameterWhiteBalanceProxy_listSupportedWhiteBalanceTypes(swigCPtr), true);
    if (BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool isSupported(WhiteBalanceTypeProxy whiteBalanceType) {
    // The value is sent as its int value, so even an undefined WhiteBalanceTypeProxy value reaches
    // native code as is.
    bool ret = BrimetoBrasatecVisionPINVOKE.ICaptureParameterWhiteBalanceProxy_isSupported(swigCPtr, (int)whiteBalanceType);
    if (BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual WhiteBalanceTypeProxy getWhiteBalanceType() {
    // Converting the native int never fails; a number outside the enum's members simply becomes an
    // unnamed WhiteBalanceTypeProxy value.
    WhiteBalanceTypeProxy ret = (WhiteBalanceTypeProxy)BrimetoBrasatecVisionPINVOKE.ICaptureParameterWhiteBalanceProxy_getWhiteBalanceType(swigCPtr);
    if (BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual void setWhiteBalanceType(WhiteBalanceTypeProxy whiteBalanceType) {
    // A failure in the native setter, for example on an unsupported type, surfaces as the
    // exception thrown on the next line.
    BrimetoBrasatecVisionPINVOKE.ICaptureParameterWhiteBalanceProxy_setWhiteBalanceType(swigCPtr, (int)whiteBalanceType);
    if (BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Retrieve();
  }

}

}
