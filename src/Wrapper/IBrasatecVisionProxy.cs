/*
 * Wraps a native vision object so managed callers can list cameras, check for and fetch a camera,
 * and create frame decoders. Each call passes the held native pointer to the native side. It then
 * checks the pending-exception slot and rethrows any error the native side recorded before
 * returning. Returned wrappers differ in ownership: the camera vector and decoders own their
 * native memory and delete it on Dispose, while cameras and the result of getBrasatecVision only
 * borrow it.
 */
namespace Brimeto.Brasatec.DriverProxy.Vision.Wrapper {
  using System;
  using System.Runtime.InteropServices;
  using Brimeto.Brasatec.DriverProxy.Common.Wrapper;

/// <summary>
/// Camera entry point. getBrasatecVision obtains one from a generic interface.
/// </summary>
public class IBrasatecVisionProxy : IBrasatecInterfaceProxy {
  /// <summary>
  /// Pointer to the object as this class sees it; the base class receives the pointer produced by
  /// the upcast call instead.
  /// </summary>
  private HandleRef swigCPtr;

  public IBrasatecVisionProxy(IntPtr cPtr, bool cMemoryOwn) : base(BrimetoBrasatecVisionPINVOKE.IBrasatecVisionProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(IBrasatecVisionProxy obj) {
    return ((object)obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IBrasatecVisionProxy() {
    Dispose();
  }

  /// <summary>
  /// Deletes the native object only while this wrapper owns it and clears the pointer, so a second
  /// call skips the delete; the base then releases its own handle.
  /// </summary>
  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          BrimetoBrasatecVisionPINVOKE.delete_IBrasatecVisionProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  /// <summary>
  /// Equality is identity of the native pointer, so two separate wrappers around the same native
  /// object compare equal.
  /// </summary>
  public override bool Equals(object obj) {
    bool equal = false;
    if (obj is IBrasatecVisionProxy)
      equal = (((IBrasatecVisionProxy)obj).swigCPtr.Handle.ToInt64() == this.swigCPtr.Handle.ToInt64());
    return equal;
  }

  public override int GetHashCode() {
    return (int)swigCPtr.Handle.ToInt64();
  }

  //<summary>
  //Lists all available camera models in the system.
  //</summary>
  public virtual CameraInformationVector listAvailableCameras() {
    // true makes the returned vector own its native storage and delete it when disposed.
    CameraInformationVector ret = new CameraInformationVector(BrimetoBrasatecVisionPINVOKE.IBrasatecVisionProxy_listAvailableCameras(swigCPtr), true);
    if (BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  //<summary>
  //Checks whether a certain camera is attached to the system.
  //</summary>
  public virtual bool hasCamera(CameraInformationProxy cameraInformation) {
    // The enum crosses to native code as its int value.
    bool ret = BrimetoBrasatecVisionPINVOKE.IBrasatecVisionProxy_hasCamera(swigCPtr, (int)cameraInformation);
    if (BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  //<summary>
  //Returns an instance of a camera object.
  //</summary>
  public virtual ICameraProxy getCamera(CameraInformationProxy cameraId) {
    IntPtr cPtr = BrimetoBrasatecVisionPINVOKE.IBrasatecVisionProxy_getCamera(swigCPtr, (int)cameraId);
    // false means disposing the camera wrapper leaves the native camera untouched.
    ICameraProxy ret = (cPtr == IntPtr.Zero) ? null : new ICameraProxy(cPtr, false);
    if (BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  //<summary>
  //Create an instance of a frame decoder.
  //</summary>
  public virtual IFrameDecoderProxy CreateFrameDecoder(FrameDecoderTypeProxy type) {
    IntPtr cPtr = BrimetoBrasatecVisionPINVOKE.IBrasatecVisionProxy_CreateFrameDecoder(swigCPtr, (int)type);
    // true hands ownership to the caller: disposing the decoder deletes the native decoder.
    IFrameDecoderProxy ret = (cPtr == IntPtr.Zero) ? null : new IFrameDecoderProxy(cPtr, true);
    if (BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Converts a generic interface through the native side; a zero result gives null, otherwise a
  /// wrapper that does not own the object.
  /// </summary>
  public static IBrasatecVisionProxy getBrasatecVision(IBrasatecInterfaceProxy iObj) {
    IntPtr cPtr = BrimetoBrasatecVisionPINVOKE.IBrasatecVisionProxy_getBrasatecVision(IBrasatecInterfaceProxy.getCPtr(iObj));
    IBrasatecVisionProxy ret = (cPtr == IntPtr.Zero) ? null : new IBrasatecVisionProxy(cPtr, false);
    if (BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}
}
