/*
 * Lets managed code receive video streaming updates from native code. The public constructor
 * creates a native listener and checks whether a subclass overrides videoStreamingUpdate. If it
 * does, the instance is registered in directorMap0 under its native address and the static
 * delegate is handed to native code. When native code fires, the static callback finds the address
 * in the map, resolves the weak handle to the instance, and calls the override with a non-owning
 * event wrapper. Dispose deletes an owned native listener, then removes the map entry and frees
 * the handle.
 */
namespace Brimeto.Brasatec.DriverProxy.Vision.Wrapper {

using System;
using System.Linq;
using System.Runtime.InteropServices;
using System.Collections.Generic;

/// <summary>
/// Subclass and override videoStreamingUpdate to receive native callbacks. They arrive through
/// swigDelegate0 and are routed by native address through directorMap0.
/// </summary>
public class IVideoStreamingUpdateListenerProxy : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;
  /// <summary>
  /// A weak handle, so the map entry does not keep the listener alive; it is allocated only by
  /// SwigDirectorConnect.
  /// </summary>
  private GCHandle _gcHandle;

  internal IVideoStreamingUpdateListenerProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(IVideoStreamingUpdateListenerProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IVideoStreamingUpdateListenerProxy() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          swigCMemOwn = false;
          BrimetoBrasatecVisionPINVOKE.delete_IVideoStreamingUpdateListenerProxy(swigCPtr);
          // This runs only for an owned listener, such as one made by the public constructor; an
          // internal wrapper built with cMemoryOwn false skips it.
          SwigDirectorDisconnect();
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public override  bool Equals(object obj) {
      bool equal = false;
      if (obj is IVideoStreamingUpdateListenerProxy)
          equal = ((IVideoStreamingUpdateListenerProxy)obj).swigCPtr.Handle.ToInt64() == swigCPtr.Handle.ToInt64();
      return equal;
  }
  
  public override  int GetHashCode() {
      return (int)swigCPtr.Handle.ToInt64();
  }

  /// <summary>
  /// This base body calls the native implementation directly. Native updates reach managed code
  /// only when a subclass overrides this method, because SwigDirectorConnect registers the callback
  /// just in that case.
  /// </summary>
  public virtual void videoStreamingUpdate(VideoStreamingUpdateEventProxy arg0) {
    BrimetoBrasatecVisionPINVOKE.IVideoStreamingUpdateListenerProxy_videoStreamingUpdate(swigCPtr, VideoStreamingUpdateEventProxy.getCPtr(arg0));
    if (BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The native listener is created first, so swigCPtr already holds its address when
  /// SwigDirectorConnect uses that address as the map key.
  /// </summary>
  public IVideoStreamingUpdateListenerProxy() : this(BrimetoBrasatecVisionPINVOKE.new_IVideoStreamingUpdateListenerProxy(), true) {
    if (BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Retrieve();
    SwigDirectorConnect();
  }

  private void SwigDirectorConnect() {
    _gcHandle = GCHandle.Alloc(this, GCHandleType.Weak);
    // Without an override, null is passed as the callback and no map entry is added.
    bool derived = SwigDerivedClassHasMethod("videoStreamingUpdate", swigMethodTypes0);
    if (derived)
      lock (directorMap0) directorMap0.Add(swigCPtr.Handle, _gcHandle);

    BrimetoBrasatecVisionPINVOKE.IVideoStreamingUpdateListenerProxy_director_connect(swigCPtr, derived ? swigDelegate0 : null);
  }

  private void SwigDirectorDisconnect() {
    lock (directorMap0)
      directorMap0.Remove(swigCPtr.Handle);
    // Remove is a no-op when no override added an entry; the handle is freed whenever connect
    // allocated it, whether or not there was an override.
    if (_gcHandle.IsAllocated) _gcHandle.Free();
  }

  /// <summary>
  /// Picks the first instance method with exactly this name and parameter types. The DeclaringType
  /// check passes only when a subclass declares the method.
  /// </summary>
  private bool SwigDerivedClassHasMethod(string methodName, Type[] methodTypes) {
    // Parameter types must equal swigMethodTypes0 exactly and in order, so an overload such as
    // videoStreamingUpdate(object) is never picked.
    System.Reflection.MethodInfo methodInfo = this.GetType().GetMethods(
          System.Reflection.BindingFlags.NonPublic |
          System.Reflection.BindingFlags.Public |
          System.Reflection.BindingFlags.Instance).Where(
              m => m.Name == methodName).Select(
                  m => new { Method = m, Params = m.GetParameters() }).Select(
                      m => new { Method = m.Method, ParamTypes = m.Params.Select(p => p.ParameterType).ToArray() }).Where(
                          m => m.ParamTypes.SequenceEqual(methodTypes)).Select(m => m.Method).FirstOrDefault();

    bool hasDerivedMethod = methodInfo != null &&
        methodInfo.DeclaringType.IsSubclassOf(typeof(IVideoStreamingUpdateListenerProxy));

    return hasDerivedMethod;
  }

  [ObjCRuntime.MonoPInvokeCallbackAttribute(typeof(SwigDelegateIVideoStreamingUpdateListenerProxy_0))]
  private static void SwigDirectorvideoStreamingUpdate(IntPtr intPtr, IntPtr arg0) {
    // The event is wrapped with cMemoryOwn false, so the listener borrows it for the call; the
    // override runs with directorMap0 locked, and a Dispose on another thread waits until it
    // returns.
    lock (directorMap0)
      ((IVideoStreamingUpdateListenerProxy)directorMap0[intPtr].Target).videoStreamingUpdate(new VideoStreamingUpdateEventProxy(arg0, false));
  }

  /// <summary>
  /// Kept in a static field so the delegate handed to native code stays reachable for the life of
  /// the type.
  /// </summary>
  private static SwigDelegateIVideoStreamingUpdateListenerProxy_0 swigDelegate0 = new SwigDelegateIVideoStreamingUpdateListenerProxy_0(SwigDirectorvideoStreamingUpdate);

  private static Type[] swigMethodTypes0 = new Type[] { typeof(VideoStreamingUpdateEventProxy) };
  /// <summary>
  /// Shared by all listeners, keyed by native listener address, and guarded by locking the
  /// dictionary itself.
  /// </summary>
  private static Dictionary<IntPtr, GCHandle> directorMap0 = new Dictionary<IntPtr, GCHandle>();

  /// <summary>
  /// The attributes on the callback and delegate resolve to these nested classes; in this code they
  /// only store a Type and add no behavior.
  /// </summary>
  public class ObjCRuntime {
      public class MonoPInvokeCallbackAttribute : Attribute {
          private Type type;
          public MonoPInvokeCallbackAttribute(Type t) {
              type = t;
          }
      }
      public class MonoNativeFunctionWrapperAttribute : Attribute {
      }
  }
  /// <summary>
  /// Callback shape for native code: the listener's native address first, then the event's native
  /// address.
  /// </summary>
  [ObjCRuntime.MonoNativeFunctionWrapperAttribute]
  public delegate void SwigDelegateIVideoStreamingUpdateListenerProxy_0(IntPtr intPtr, IntPtr arg0);
}

}
