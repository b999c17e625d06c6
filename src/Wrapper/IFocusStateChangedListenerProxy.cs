/*
 * Delivers native focus-state-changed notifications to managed code through a subclass that
 * overrides focusStateChanged. The public constructor creates an owned native listener and
 * connects it. When the runtime type overrides the method, a weak GCHandle to this instance is
 * registered in the static directorMap0 under the native pointer, and swigDelegate0 is given to
 * native code. Native calls land in SwigDirectorfocusStateChanged, which resolves the instance
 * from the pointer and calls the override. Dispose deletes the native listener, then removes the
 * registration and frees the handle.
 */
namespace Brimeto.Brasatec.DriverProxy.Vision.Wrapper {

using System;
using System.Linq;
using System.Runtime.InteropServices;
using System.Collections.Generic;

public class IFocusStateChangedListenerProxy : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;
  /// <summary>
  /// A weak handle, so registration in directorMap0 does not keep this wrapper from being
  /// collected. It is freed in SwigDirectorDisconnect.
  /// </summary>
  private GCHandle _gcHandle;

  internal IFocusStateChangedListenerProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(IFocusStateChangedListenerProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IFocusStateChangedListenerProxy() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          swigCMemOwn = false;
          BrimetoBrasatecVisionPINVOKE.delete_IFocusStateChangedListenerProxy(swigCPtr);
          // The ordering matters: the map key is the handle in swigCPtr, which is cleared right
          // after. An unregistered pointer or an unallocated handle makes this a no-op.
          SwigDirectorDisconnect();
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public override  bool Equals(object obj) {
      bool equal = false;
      if (obj is IFocusStateChangedListenerProxy)
          equal = ((IFocusStateChangedListenerProxy)obj).swigCPtr.Handle.ToInt64() == swigCPtr.Handle.ToInt64();
      return equal;
  }
  
  public override  int GetHashCode() {
      return (int)swigCPtr.Handle.ToInt64();
  }

  /// <summary>
  /// On an instance without an override, the call is passed to the native listener. A subclass
  /// override takes its place and is what the director callback runs.
  /// </summary>
  public virtual void focusStateChanged(FocusStateChangedEventProxy arg0) {
    BrimetoBrasatecVisionPINVOKE.IFocusStateChangedListenerProxy_focusStateChanged(swigCPtr, FocusStateChangedEventProxy.getCPtr(arg0));
    if (BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Retrieve();
  }

  public IFocusStateChangedListenerProxy() : this(BrimetoBrasatecVisionPINVOKE.new_IFocusStateChangedListenerProxy(), true) {
    // A failed native construction throws here, so _gcHandle is never allocated and directorMap0
    // is left untouched.
    if (BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Retrieve();
    SwigDirectorConnect();
  }

  private void SwigDirectorConnect() {
    _gcHandle = GCHandle.Alloc(this, GCHandleType.Weak);
    bool derived = SwigDerivedClassHasMethod("focusStateChanged", swigMethodTypes0);
    // Example: for a subclass that overrides focusStateChanged, derived is true, the handle is
    // registered, and swigDelegate0 is passed. For a plain instance, derived is false, nothing is
    // registered, and null is passed. Add throws on a duplicate pointer.
    if (derived)
      lock (directorMap0) directorMap0.Add(swigCPtr.Handle, _gcHandle);

    BrimetoBrasatecVisionPINVOKE.IFocusStateChangedListenerProxy_director_connect(swigCPtr, derived ? swigDelegate0 : null);
  }

  private void SwigDirectorDisconnect() {
    lock (directorMap0)
      directorMap0.Remove(swigCPtr.Handle);
    if (_gcHandle.IsAllocated) _gcHandle.Free();
  }

  /// <summary>
  /// Takes the first instance method matching name and parameter types exactly. The DeclaringType
  /// test is true only when a subclass declares the method.
  /// </summary>
  private bool SwigDerivedClassHasMethod(string methodName, Type[] methodTypes) {
    // GetMethods on the runtime type yields the override when one exists, so DeclaringType names
    // the subclass that declared it.
    System.Reflection.MethodInfo methodInfo = this.GetType().GetMethods(
          System.Reflection.BindingFlags.NonPublic |
          System.Reflection.BindingFlags.Public |
          System.Reflection.BindingFlags.Instance).Where(
              m => m.Name == methodName).Select(
                  m => new { Method = m, Params = m.GetParameters() }).Select(
                      m => new { Method = m.Method, ParamTypes = m.Params.Select(p => p.ParameterType).ToArray() }).Where(
                          m => m.ParamTypes.SequenceEqual(methodTypes)).Select(m => m.Method).FirstOrDefault();

    bool hasDerivedMethod = methodInfo != null &&
        methodInfo.DeclaringType.IsSubclassOf(typeof(IFocusStateChangedListenerProxy));

    return hasDerivedMethod;
  }

  [ObjCRuntime.MonoPInvokeCallbackAttribute(typeof(SwigDelegateIFocusStateChangedListenerProxy_0))]
  private static void SwigDirectorfocusStateChanged(IntPtr intPtr, IntPtr arg0) {
    // The lock keeps this lookup consistent with concurrent Add and Remove. The event wrapper is
    // created without ownership, so it never deletes the native event. An unregistered intPtr
    // makes the indexer throw KeyNotFoundException.
    lock (directorMap0)
      ((IFocusStateChangedListenerProxy)directorMap0[intPtr].Target).focusStateChanged(new FocusStateChangedEventProxy(arg0, false));
  }

  /// <summary>
  /// Held in a static field so the delegate passed to native code remains reachable while the class
  /// is loaded.
  /// </summary>
  private static SwigDelegateIFocusStateChangedListenerProxy_0 swigDelegate0 = new SwigDelegateIFocusStateChangedListenerProxy_0(SwigDirectorfocusStateChanged);

  private static Type[] swigMethodTypes0 = new Type[] { typeof(FocusStateChangedEventProxy) };
  /// <summary>
  /// Shared across instances and keyed by native listener pointer. Only instances whose type
  /// overrides focusStateChanged are registered.
  /// </summary>
  private static Dictionary<IntPtr, GCHandle> directorMap0 = new Dictionary<IntPtr, GCHandle>();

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
  public delegate void SwigDelegateIFocusStateChangedListenerProxy_0(IntPtr intPtr, IntPtr arg0);
}

}
