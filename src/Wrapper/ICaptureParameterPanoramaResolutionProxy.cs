/*
 * Wraps a native panorama-resolution capture parameter and derives from
 * IPanoramicCaptureParameterProxy. It lists supported panorama resolutions as a
 * PanoramaResolutionVector, tests a single value, and reads or sets the current one. After each
 * native call it rethrows any exception BrimetoBrasatecVisionPINVOKE has left pending. For
 * teardown it deletes through its own pointer, then defers to base.Dispose.
 */
using System;
using System.Runtime.InteropServices;

namespace Brimeto.Brasatec.DriverProxy.Vision.Wrapper {

public class ICaptureParameterPanoramaResolutionProxy : IPanoramicCaptureParameterProxy {
  private HandleRef swigCPtr;

  /// <summary>
  /// The upcast is evaluated as the base-constructor argument, so the base is set up with the
  /// converted pointer before this body stores the original.
  /// </summary>
  public ICaptureParameterPanoramaResolutionProxy(IntPtr cPtr, bool cMemoryOwn) : base(BrimetoBrasatecVisionPINVOKE.ICaptureParameterPanoramaResolutionProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(ICaptureParameterPanoramaResolutionProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Reached only if Dispose was never called, because Dispose suppresses finalization.
  /// </summary>
  ~ICaptureParameterPanoramaResolutionProxy() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          swigCMemOwn = false;
          BrimetoBrasatecVisionPINVOKE.delete_ICaptureParameterPanoramaResolutionProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public override bool Equals(Object obj) {
    bool equal = false;
    if (obj is ICaptureParameterPanoramaResolutionProxy) {
      equal = (((ICaptureParameterPanoramaResolutionProxy)obj).swigCPtr.Handle.ToInt64() == this.swigCPtr.Handle.ToInt64());
    }
    return equal;
  }

  public override int GetHashCode() {
    // The 64-bit address is truncated to int, so handles that differ only above bit 31 share a
    // hash; Equals still tells them apart.
    return (int)this.swigCPtr.Handle.ToInt64();
  }

  public virtual PanoramaResolutionVector listSupportedResolutions() {
    PanoramaResolutionVector ret = new PanoramaResolutionVector(BrimetoBrasatecVisionPINVOKE.ICaptureParameterPanoramaResolutionProxy_listSupportedResolutions(swigCPtr), true);
    if (BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool isSupported(PanoramaResolutionProxy resolution) {
    // The enum goes over as its int, so a caller can ask about values that
    // listSupportedResolutions does not contain; the native call gives the answer.
    bool ret = BrimetoBrasatecVisionPINVOKE.ICaptureParameterPanoramaResolutionProxy_isSupported(swigCPtr, (int)resolution);
    if (BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual PanoramaResolutionProxy getResolution() {
    int ret = BrimetoBrasatecVisionPINVOKE.ICaptureParameterPanoramaResolutionProxy_getResolution(swigCPtr);
    if (BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Retrieve();
    return (PanoramaResolutionProxy)ret;
  }

  public virtual void setResolution(PanoramaResolutionProxy resolution) {
    BrimetoBrasatecVisionPINVOKE.ICaptureParameterPanoramaResolutionProxy_setResolution(swigCPtr, (int)resolution);
    if (BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Retrieve();
  }

}

}
