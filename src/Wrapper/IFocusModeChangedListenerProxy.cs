/*
 * Routes native focus-mode-changed notifications to a managed subclass that overrides
 * focusModeChanged. The public constructor creates an owned native listener and connects it. When
 * the override exists, a weak GCHandle to this instance goes into the static directorMap0 under
 * the native pointer, and swigDelegate0 is passed to native code. Native calls arrive at
 * SwigDirectorfocusModeChanged, which looks the instance up by that pointer and invokes the
 * override. Dispose deletes the native object and then removes the map entry and frees the handle.
 */
namespace Brimeto.Brasatec.DriverProxy.Vision.Wrapper {

using System;
using System.Linq;
using System.Runtime.InteropServices;
using System.Collections.Generic;

public class IFocusModeChangedListenerProxy : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;
  /// <summary>
  /// A weak handle, so the static map does not keep this instance alive. It is released in
  /// SwigDirectorDisconnect.
  /// </summary>
  private GCHandle _gcHandle;

  internal IFocusModeChangedListenerProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(IFocusModeChangedListenerProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IFocusModeChangedListenerProxy() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          swigCMemOwn = false;
          BrimetoBrasatecVisionPINVOKE.delete_IFocusModeChangedListenerProxy(swigCPtr);
          // This has to come before swigCPtr is reset below, since directorMap0 is keyed by the
          // handle still stored there. If no entry was added or no handle was allocated, the
          // remove and the free simply do nothing.
          SwigDirectorDisconnect();
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public override  bool Equals(object obj) {
      bool equal = false;
      if (obj is IFocusModeChangedListenerProxy)
          equal = ((IFocusModeChangedListenerProxy)obj).swigCPtr.Handle.ToInt64() == swigCPtr.Handle.ToInt64();
      return equal;
  }
  
  public override  int GetHashCode() {
      return (int)swigCPtr.Handle.ToInt64();
  }

  /// <summary>
  /// Without an override, this forwards the call to the native listener. An override in a subclass
  /// is what SwigDirectorfocusModeChanged invokes.
  /// </summary>
  public virtual void focusModeChanged(FocusModeChangedEventProxy arg0) {
    BrimetoBrasatecVisionPINVOKE.IFocusModeChangedListenerProxy_focusModeChanged(swigCPtr, FocusModeChangedEventProxy.getCPtr(arg0));
    if (BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Retrieve();
  }

  public IFocusModeChangedListenerProxy() : this(BrimetoBrasatecVisionPINVOKE.new_IFocusModeChangedListenerProxy(), true) {
    // If native construction failed, the exception is thrown here, before SwigDirectorConnect
    // allocates _gcHandle or adds anything to directorMap0.
    if (BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Retrieve();
    SwigDirectorConnect();
  }

  private void SwigDirectorConnect() {
    _gcHandle = GCHandle.Alloc(this, GCHandleType.Weak);
    bool derived = SwigDerivedClassHasMethod("focusModeChanged", swigMethodTypes0);
    // Example: an instance of a subclass that overrides focusModeChanged gets derived true, its
    // handle is added under swigCPtr.Handle, and swigDelegate0 is passed. A plain instance gets
    // derived false, and null is passed instead. Add throws if the key is already present.
    if (derived)
      lock (directorMap0) directorMap0.Add(swigCPtr.Handle, _gcHandle);

    BrimetoBrasatecVisionPINVOKE.IFocusModeChangedListenerProxy_director_connect(swigCPtr, derived ? swigDelegate0 : null);
  }

  private void SwigDirectorDisconnect() {
    lock (directorMap0)
      directorMap0.Remove(swigCPtr.Handle);
    if (_gcHandle.IsAllocated) _gcHandle.Free();
  }

  /// <summary>
  /// Matches the first instance method with this exact name and parameter list. The DeclaringType
  /// check passes only when a subclass declares the method.
  /// </summary>
  private bool SwigDerivedClassHasMethod(string methodName, Type[] methodTypes) {
    // Because GetMethods runs on the runtime type, an overriding method is the one found, and its
    // DeclaringType is the subclass.
    System.Reflection.MethodInfo methodInfo = this.GetType().GetMethods(
          System.Reflection.BindingFlags.NonPublic |
          System.Reflection.BindingFlags.Public |
          System.Reflection.BindingFlags.Instance).Where(
              m => m.Name == methodName).Select(
                  m => new { Method = m, Params = m.GetParameters() }).Select(
                      m => new { Method = m.Method, ParamTypes = m.Params.Select(p => p.ParameterType).ToArray() }).Where(
                          m => m.ParamTypes.SequenceEqual(methodTypes)).Select(m => m.Method).FirstOrDefault();

    bool hasDerivedMethod = methodInfo != null &&
        methodInfo.DeclaringType.IsSubclassOf(typeof(IFocusModeChangedListenerProxy));

    return hasDerivedMethod;
  }

  [ObjCRuntime.MonoPInvokeCallbackAttribute(typeof(SwigDelegateIFocusModeChangedListenerProxy_0))]
  private static void SwigDirectorfocusModeChanged(IntPtr intPtr, IntPtr arg0) {
    // Holding the lock serialises this lookup with Add and Remove on directorMap0. The event is
    // wrapped with cMemoryOwn false, so the native event is never deleted from here. If intPtr is
    // not a key, the indexer throws KeyNotFoundException.
    lock (directorMap0)
      ((IFocusModeChangedListenerProxy)directorMap0[intPtr].Target).focusModeChanged(new FocusModeChangedEventProxy(arg0, false));
  }

  /// <summary>
  /// Stored statically so the delegate given to native code is not collected while the class is
  /// loaded.
  /// </summary>
  private static SwigDelegateIFocusModeChangedListenerProxy_0 swigDelegate0 = new SwigDelegateIFocusModeChangedListenerProxy_0(SwigDirectorfocusModeChanged);

  private static Type[] swigMethodTypes0 = new Type[] { typeof(FocusModeChangedEventProxy) };
  /// <summary>
  /// One map for all instances, keyed by native listener pointer. It holds entries only for
  /// instances whose type overrides focusModeChanged.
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
  public delegate void SwigDelegateIFocusModeChangedListenerProxy_0(IntPtr intPtr, IntPtr arg0);
}

}
