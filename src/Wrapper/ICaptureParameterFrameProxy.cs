/*
 * Wraps a native frame capture parameter, derived from the panoramic capture parameter wrapper.
 * Through it callers list the available frame types, create a frame of a given type, get or set
 * the current frame, or read the default frame. Frames from createFrame are wrapped with the
 * owning flag true, while those from getFrame and getDefaultFrame are wrapped with it false. The
 * vector returned by listAllFrameTypes is also wrapped as owning.
 */
namespace Brimeto.Brasatec.DriverProxy.Vision.Wrapper {

using System;
using System.Runtime.InteropServices;

public class ICaptureParameterFrameProxy : IPanoramicCaptureParameterProxy {
  private HandleRef swigCPtr;
 
  public ICaptureParameterFrameProxy(IntPtr cPtr, bool cMemoryOwn) : base(BrimetoBrasatecVisionPINVOKE.ICaptureParameterFrameProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(ICaptureParameterFrameProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ICaptureParameterFrameProxy() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          BrimetoBrasatecVisionPINVOKE.delete_ICaptureParameterFrameProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public override bool Equals(object obj) {
  bool equal = false;
  if (obj is ICaptureParameterFrameProxy)
    equal = (((ICaptureParameterFrameProxy)obj).swigCPtr.Handle.ToInt64() == this.swigCPtr.Handle.ToInt64());
  return equal;
}

  public override int GetHashCode() {
    return (int)this.swigCPtr.Handle.ToInt64();
  }

  public virtual FrameTypeVector listAllFrameTypes() {
    // Each call builds a new vector wrapper with its owning flag true, so lists from separate
    // calls are distinct managed objects for the caller to dispose.
    FrameTypeVector ret = new FrameTypeVector(BrimetoBrasatecVisionPINVOKE.ICaptureParameterFrameProxy_listAllFrameTypes(swigCPtr), true);
    if (BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual Brimeto.Brasatec.DriverProxy.Common.Wrapper.IFrameProxy createFrame(Brimeto.Brasatec.DriverProxy.Common.Wrapper.FrameTypeProxy frameType) {
    IntPtr cPtr = BrimetoBrasatecVisionPINVOKE.ICaptureParameterFrameProxy_createFrame(swigCPtr, (int)frameType);
    // Unlike getFrame and getDefaultFrame, the wrapper here is created with its owning flag true,
    // so the returned frame is marked as held by the caller rather than by this parameter.
    Brimeto.Brasatec.DriverProxy.Common.Wrapper.IFrameProxy ret = (cPtr == IntPtr.Zero) ? null : new Brimeto.Brasatec.DriverProxy.Common.Wrapper.IFrameProxy(cPtr, true);
    if (BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual Brimeto.Brasatec.DriverProxy.Common.Wrapper.IFrameProxy getFrame() {
    IntPtr cPtr = BrimetoBrasatecVisionPINVOKE.ICaptureParameterFrameProxy_getFrame(swigCPtr);
    // A zero native pointer gives null, so callers must handle a null result before using the
    // frame.
    Brimeto.Brasatec.DriverProxy.Common.Wrapper.IFrameProxy ret = (cPtr == IntPtr.Zero) ? null : new Brimeto.Brasatec.DriverProxy.Common.Wrapper.IFrameProxy(cPtr, false);
    if (BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual void setFrame(Brimeto.Brasatec.DriverProxy.Common.Wrapper.IFrameProxy frame) {
    // getCPtr turns a null frame into a zero handle, so passing null sends a null pointer to the
    // native setter rather than throwing here.
    BrimetoBrasatecVisionPINVOKE.ICaptureParameterFrameProxy_setFrame(swigCPtr, Brimeto.Brasatec.DriverProxy.Common.Wrapper.IFrameProxy.getCPtr(frame));
    if (BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual Brimeto.Brasatec.DriverProxy.Common.Wrapper.IFrameProxy getDefaultFrame() {
    IntPtr cPtr = BrimetoBrasatecVisionPINVOKE.ICaptureParameterFrameProxy_getDefaultFrame(swigCPtr);
    Brimeto.Brasatec.DriverProxy.Common.Wrapper.IFrameProxy ret = (cPtr == IntPtr.Zero) ? null : new Brimeto.Brasatec.DriverProxy.Common.Wrapper.IFrameProxy(cPtr, false);
    if (BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
