/*
 * Wraps a native image-resolution capture parameter in a managed object that holds its native
 * pointer. Callers can list, test, read and set resolutions through it. Each call passes the
 * stored handle to a BrimetoBrasatecVisionPINVOKE entry point and rethrows any exception that call
 * left pending before it returns. The native object is freed on Dispose or finalization only when
 * this wrapper owns it.
 */
using System;
using System.Runtime.InteropServices;

namespace Brimeto.Brasatec.DriverProxy.Vision.Wrapper {

public class ICaptureParameterImageResolutionProxy : IImageCaptureParameterProxy {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base receives the pointer produced by the upcast call, while this class keeps the
  /// unconverted one. Its own native calls and its delete therefore use the derived-type pointer.
  /// </summary>
  public ICaptureParameterImageResolutionProxy(IntPtr cPtr, bool cMemoryOwn) : base(BrimetoBrasatecVisionPINVOKE.ICaptureParameterImageResolutionProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(ICaptureParameterImageResolutionProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ICaptureParameterImageResolutionProxy() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          swigCMemOwn = false;
          // swigCMemOwn is inherited rather than declared here, so clearing it before the delete
          // means base.Dispose, which runs next, reads the already-cleared value.
          BrimetoBrasatecVisionPINVOKE.delete_ICaptureParameterImageResolutionProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public override bool Equals(Object obj) {
    bool equal = false;
    if (obj is ICaptureParameterImageResolutionProxy) {
      equal = (((ICaptureParameterImageResolutionProxy)obj).swigCPtr.Handle.ToInt64() == this.swigCPtr.Handle.ToInt64());
    }
    return equal;
  }

  public override int GetHashCode() {
    // The cast keeps only the low 32 bits of the address, so a handle of 0x100000010 hashes to 16.
    return (int)this.swigCPtr.Handle.ToInt64();
  }

  public virtual ResolutionVector listSupportedResolutions() {
    ResolutionVector ret = new ResolutionVector(BrimetoBrasatecVisionPINVOKE.ICaptureParameterImageResolutionProxy_listSupportedResolutions(swigCPtr), true);
    if (BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool isSupported(ResolutionProxy imageResolution) {
    bool ret = BrimetoBrasatecVisionPINVOKE.ICaptureParameterImageResolutionProxy_isSupported(swigCPtr, (int)imageResolution);
    if (BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual ResolutionProxy getResolution() {
    int ret = BrimetoBrasatecVisionPINVOKE.ICaptureParameterImageResolutionProxy_getResolution(swigCPtr);
    if (BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Retrieve();
    // The native int is cast back without validation, so a value with no matching ResolutionProxy
    // member still comes back as that number.
    return (ResolutionProxy)ret;
  }

  public virtual void setResolution(ResolutionProxy resolution) {
    BrimetoBrasatecVisionPINVOKE.ICaptureParameterImageResolutionProxy_setResolution(swigCPtr, (int)resolution);
    if (BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Retrieve();
  }

}

}
