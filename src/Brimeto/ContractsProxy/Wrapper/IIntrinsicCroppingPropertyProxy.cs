/*
 * Returns six integer pixel values of a native crop description: output size, source origin and
 * source size. Each value is fetched from native code again on every call. The proxy holds a
 * HandleRef built from the pointer and ownership flag it receives. Each getter hands that handle
 * to BrimetoBrasatecVisionPINVOKE and then throws any exception pending on the current thread.
 * Dispose deletes the native object only for an owning proxy.
 */
using System;
using System.Runtime.InteropServices;
using Brimeto.Brasatec.DriverProxy.Vision.Wrapper;

namespace Brimeto.ContractsProxy.Wrapper {

/// <summary>
/// Wraps the native contract property that describes the crop of the sensor area into the output
/// image: output size, source origin and source size in pixels.
/// </summary>
public class IIntrinsicCroppingPropertyProxy : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  public IIntrinsicCroppingPropertyProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(IIntrinsicCroppingPropertyProxy obj) {
    // A null proxy yields a zero handle rather than a NullReferenceException, so the native entry
    // receiving it gets a null pointer. The wrapper part is null because there is no proxy to keep
    // alive.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IIntrinsicCroppingPropertyProxy() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          swigCMemOwn = false;
          BrimetoBrasatecVisionPINVOKE.delete_IIntrinsicCroppingPropertyProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public override bool Equals(Object obj) {
    bool equal = false;
    if (obj is IIntrinsicCroppingPropertyProxy) {
      equal = (((IIntrinsicCroppingPropertyProxy)obj).swigCPtr.Handle.ToInt64() == this.swigCPtr.Handle.ToInt64());
    }
    return equal;
  }

  public override int GetHashCode() {
    // Casts the 64-bit address to int in the default unchecked context, keeping the low 32 bits.
    // For example, address 0x100000010 (4294967312) hashes to 16, the same as address 0x10. Equal
    // handles still always give equal hashes, which is all that Equals requires.
    return (int)this.swigCPtr.Handle.ToInt64();
  }

  public virtual int getImageWidth() {
    // Pixel counts come back as plain ints, with no range check on the managed side.
    int ret = BrimetoBrasatecVisionPINVOKE.IIntrinsicCroppingPropertyProxy_getImageWidth(swigCPtr);
    if (BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual int getImageHeight() {
    int ret = BrimetoBrasatecVisionPINVOKE.IIntrinsicCroppingPropertyProxy_getImageHeight(swigCPtr);
    if (BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual int getSourceColumnInPixel() {
    int ret = BrimetoBrasatecVisionPINVOKE.IIntrinsicCroppingPropertyProxy_getSourceColumnInPixel(swigCPtr);
    if (BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual int getSourceRowInPixel() {
    int ret = BrimetoBrasatecVisionPINVOKE.IIntrinsicCroppingPropertyProxy_getSourceRowInPixel(swigCPtr);
    if (BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual int getSourceWidthInPixel() {
    int ret = BrimetoBrasatecVisionPINVOKE.IIntrinsicCroppingPropertyProxy_getSourceWidthInPixel(swigCPtr);
    if (BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual int getSourceHeightInPixel() {
    int ret = BrimetoBrasatecVisionPINVOKE.IIntrinsicCroppingPropertyProxy_getSourceHeightInPixel(swigCPtr);
    if (BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
