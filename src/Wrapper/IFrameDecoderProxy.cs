/*
 * Wraps a native frame decoder. Type reports the decoder kind, InitDecoder passes a width and
 * height, CloseDecoder forwards a close, and DecodeFrame hands over an input frame buffer together
 * with an ARGB output buffer. Both buffers are pinned for the length of the native call and
 * described to it by pointer and length. Unlike the other wrappers, the constructor and getCPtr
 * are public, so outside code can wrap an existing native pointer and choose whether this instance
 * deletes it.
 */
namespace Brimeto.Brasatec.DriverProxy.Vision.Wrapper {

using System;
using System.Runtime.InteropServices;

public class IFrameDecoderProxy : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  public IFrameDecoderProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(IFrameDecoderProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IFrameDecoderProxy() {
    Dispose();
  }

  /// <summary>
  /// This also runs from the finalizer, so an owned decoder that was never disposed is deleted when
  /// the wrapper is collected.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          swigCMemOwn = false;
          BrimetoBrasatecVisionPINVOKE.delete_IFrameDecoderProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public override  bool Equals(object obj) {
      bool equal = false;
      if (obj is IFrameDecoderProxy)
          equal = ((IFrameDecoderProxy)obj).swigCPtr.Handle.ToInt64() == swigCPtr.Handle.ToInt64();
      return equal;
  }
  
  public override  int GetHashCode() {
      return (int)swigCPtr.Handle.ToInt64();
  }

  public virtual FrameDecoderTypeProxy Type() {
    int ret = BrimetoBrasatecVisionPINVOKE.IFrameDecoderProxy_Type(swigCPtr);
    if (BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Retrieve();
    // The cast performs no check, so a value with no named FrameDecoderTypeProxy member comes back
    // as an unnamed enum value.
    return (FrameDecoderTypeProxy)ret;
  }

  public virtual void InitDecoder(int width, int height) {
    BrimetoBrasatecVisionPINVOKE.IFrameDecoderProxy_InitDecoder(swigCPtr, width, height);
    if (BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void CloseDecoder() {
    BrimetoBrasatecVisionPINVOKE.IFrameDecoderProxy_CloseDecoder(swigCPtr);
    if (BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Retrieve();
  }

  public unsafe virtual uint DecodeFrame(byte[] framebuffer, byte[] ARGBbuffer) {
    // fixed yields a null pointer for an empty array, so an empty buffer is passed as IntPtr.Zero
    // with length 0. A null array throws NullReferenceException at .Length before any native call.
    fixed (byte* framebufferPtr = framebuffer) {
      BrimetoBrasatecVisionPINVOKE.ArrayAndSizeBundle framebufferBundle = new BrimetoBrasatecVisionPINVOKE.ArrayAndSizeBundle((IntPtr)framebufferPtr, (uint)framebuffer.Length);
      fixed (byte* argbPtr = ARGBbuffer) {
        BrimetoBrasatecVisionPINVOKE.ArrayAndSizeBundle argbBundle = new BrimetoBrasatecVisionPINVOKE.ArrayAndSizeBundle((IntPtr)argbPtr, (uint)ARGBbuffer.Length);
        // The arrays are pinned only until the fixed blocks end, so the native side can rely on
        // these addresses only during this call.
        uint ret = BrimetoBrasatecVisionPINVOKE.IFrameDecoderProxy_DecodeFrame__SWIG_0(swigCPtr, framebufferBundle, argbBundle);
        if (BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }
    }
  }

  /// <summary>
  /// Works like the two-argument overload, except that the native call also writes a status code
  /// into decodeStatus. The pinning rules are the same.
  /// </summary>
  public unsafe virtual uint DecodeFrame(byte[] framebuffer, byte[] ARGBbuffer, out int decodeStatus) {
    fixed (byte* framebufferPtr = framebuffer) {
      BrimetoBrasatecVisionPINVOKE.ArrayAndSizeBundle framebufferBundle = new BrimetoBrasatecVisionPINVOKE.ArrayAndSizeBundle((IntPtr)framebufferPtr, (uint)framebuffer.Length);
      fixed (byte* argbPtr = ARGBbuffer) {
        BrimetoBrasatecVisionPINVOKE.ArrayAndSizeBundle argbBundle = new BrimetoBrasatecVisionPINVOKE.ArrayAndSizeBundle((IntPtr)argbPtr, (uint)ARGBbuffer.Length);
        uint ret = BrimetoBrasatecVisionPINVOKE.IFrameDecoderProxy_DecodeFrame__SWIG_1(swigCPtr, framebufferBundle, argbBundle, out decodeStatus);
        if (BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }
    }
  }

}

}
