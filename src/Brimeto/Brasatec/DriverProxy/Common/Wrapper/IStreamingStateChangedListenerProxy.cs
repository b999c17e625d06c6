/*
 * Lets managed code receive native streaming-state notifications by subclassing a native listener.
 * The public constructor creates the native listener and then connects it. If a subclass declares
 * streamingStateChanged, the instance goes into the static directorMap0 under its native address
 * and the native side gets swigDelegate0; otherwise it gets null. A native call enters
 * SwigDirectorstreamingStateChanged, which finds the instance by address and calls its override
 * with a non-owning event wrapper. Disposing an owning instance deletes the native listener and
 * removes the registration.
 */
namespace Brimeto.Brasatec.DriverProxy.Common.Wrapper {

using System;
using System.Linq;
using System.Runtime.InteropServices;
using System.Collections.Generic;
using Brimeto.Brasatec.DriverProxy.Vision.Wrapper;

/// <summary>
/// Subclass and override streamingStateChanged to receive native callbacks. They arrive through
/// swigDelegate0 and are routed by native address through directorMap0.
/// </summary>
public class IStreamingStateChangedListenerProxy : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;
  /// <summary>
  /// Weak handle stored in directorMap0, so the map does not keep the listener alive; allocated
  /// only by the public constructor and freed in SwigDirectorDisconnect.
  /// </summary>
  private GCHandle _gcHandle;

  internal IStreamingStateChangedListenerProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(IStreamingStateChangedListenerProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IStreamingStateChangedListenerProxy() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          swigCMemOwn = false;
          BrimetoBrasatecVisionPINVOKE.delete_IStreamingStateChangedListenerProxy(swigCPtr);
          // Runs while swigCPtr still holds the native address that serves as the map key; the
          // address is cleared only afterwards.
          SwigDirectorDisconnect();
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public override  bool Equals(object obj) {
      bool equal = false;
      if (obj is IStreamingStateChangedListenerProxy)
          equal = ((IStreamingStateChangedListenerProxy)obj).swigCPtr.Handle.ToInt64() == swigCPtr.Handle.ToInt64();
      return equal;
  }
  
  public override  int GetHashCode() {
      return (int)swigCPtr.Handle.ToInt64();
  }

  public virtual void streamingStateChanged(StreamingStateChangedEventProxy arg0) {
    BrimetoBrasatecVisionPINVOKE.IStreamingStateChangedListenerProxy_streamingStateChanged(swigCPtr, StreamingStateChangedEventProxy.getCPtr(arg0));
    if (BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Retrieve();
  }

  public IStreamingStateChangedListenerProxy() : this(BrimetoBrasatecVisionPINVOKE.new_IStreamingStateChangedListenerProxy(), true) {
    if (BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Retrieve();
    // Must come after the base constructor call, which sets swigCPtr, the address used as the map
    // key.
    SwigDirectorConnect();
  }

  private void SwigDirectorConnect() {
    _gcHandle = GCHandle.Alloc(this, GCHandleType.Weak);
    // For example, a subclass overriding streamingStateChanged(StreamingStateChangedEventProxy)
    // gives true, while a plain instance of this class gives false and is never put in the map.
    bool derived = SwigDerivedClassHasMethod("streamingStateChanged", swigMethodTypes0);
    // The map is static and shared by every instance, so each access takes its lock.
    if (derived)
      lock (directorMap0) directorMap0.Add(swigCPtr.Handle, _gcHandle);

    BrimetoBrasatecVisionPINVOKE.IStreamingStateChangedListenerProxy_director_connect(swigCPtr, derived ? swigDelegate0 : null);
  }

  private void SwigDirectorDisconnect() {
    lock (directorMap0)
      directorMap0.Remove(swigCPtr.Handle);
    // The IsAllocated check covers an owning instance made through the internal constructor, which
    // never allocated the handle.
    if (_gcHandle.IsAllocated) _gcHandle.Free();
  }

  /// <summary>
  /// Picks the first instance method with exactly this name and parameter types. The DeclaringType
  /// check passes only when a subclass declares the method.
  /// </summary>
  private bool SwigDerivedClassHasMethod(string methodName, Type[] methodTypes) {
    // Filters instance methods by name, pairs each with its parameter types, keeps exact
    // type-sequence matches and takes the first.
    System.Reflection.MethodInfo methodInfo = this.GetType().GetMethods(
          System.Reflection.BindingFlags.NonPublic |
          System.Reflection.BindingFlags.Public |
          System.Reflection.BindingFlags.Instance).Where(
              m => m.Name == methodName).Select(
                  m => new { Method = m, Params = m.GetParameters() }).Select(
                      m => new { Method = m.Method, ParamTypes = m.Params.Select(p => p.ParameterType).ToArray() }).Where(
                          m => m.ParamTypes.SequenceEqual(methodTypes)).Select(m => m.Method).FirstOrDefault();

    // For this class itself DeclaringType is IStreamingStateChangedListenerProxy, and IsSubclassOf
    // is false for a type compared with itself, so only a declaration in a subclass counts.
    bool hasDerivedMethod = methodInfo != null &&
        methodInfo.DeclaringType.IsSubclassOf(typeof(IStreamingStateChangedListenerProxy));

    return hasDerivedMethod;
  }

  /// <summary>
  /// Marks the static method as a native callback of the given delegate type.
  /// </summary>
  [ObjCRuntime.MonoPInvokeCallbackAttribute(typeof(SwigDelegateIStreamingStateChangedListenerProxy_0))]
  private static void SwigDirectorstreamingStateChanged(IntPtr intPtr, IntPtr arg0) {
    // Lookup and call run under the map lock, so a concurrent Dispose cannot remove the entry
    // midway. The event wrapper does not own the native event, so disposing it never deletes it.
    lock (directorMap0)
      ((IStreamingStateChangedListenerProxy)directorMap0[intPtr].Target).streamingStateChanged(new StreamingStateChangedEventProxy(arg0, false));
  }

  /// <summary>
  /// The static field keeps the delegate reachable for as long as the native side may hold its
  /// function pointer.
  /// </summary>
  private static SwigDelegateIStreamingStateChangedListenerProxy_0 swigDelegate0 = new SwigDelegateIStreamingStateChangedListenerProxy_0(SwigDirectorstreamingStateChanged);

  private static Type[] swigMethodTypes0 = new Type[] { typeof(StreamingStateChangedEventProxy) };
  private static Dictionary<IntPtr, GCHandle> directorMap0 = new Dictionary<IntPtr, GCHandle>();

  /// <summary>
  /// Marker attributes for the callback and its delegate; the callback attribute only stores its
  /// delegate type.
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
  [ObjCRuntime.MonoNativeFunctionWrapperAttribute]
  public delegate void SwigDelegateIStreamingStateChangedListenerProxy_0(IntPtr intPtr, IntPtr arg0);
}

}
