/*
 * Lets managed code receive native panorama state-change notifications by subclassing this
 * listener and overriding onPanoramaStateChange. Creating an instance with the parameterless
 * constructor builds the native listener and connects it. If reflection finds an override on the
 * runtime type, a weak handle is put in a static map keyed by the native pointer, and a static
 * delegate is passed to native code. Native calls enter the static callback, which looks up the
 * instance and runs the override. Dispose deletes an owned native object before removing the map
 * entry and freeing the handle.
 */
namespace Brimeto.Brasatec.DriverProxy.Vision.Wrapper {
  using System;
  using System.Runtime.InteropServices;

public class IPanoramaStateListenerProxy : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;
  /// <summary>
  /// Weak handle, so registration in the static map does not keep the listener from being
  /// collected; freed on disconnect.
  /// </summary>
  private System.Runtime.InteropServices.GCHandle _gcHandle;

  public IPanoramaStateListenerProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(IPanoramaStateListenerProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IPanoramaStateListenerProxy() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          BrimetoBrasatecVisionPINVOKE.delete_IPanoramaStateListenerProxy(swigCPtr);
		  // Placed before the pointer reset below because the map key is swigCPtr.Handle.
		  SwigDirectorDisconnect();
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public override bool Equals(object obj) {
    bool equal = false;
    if (obj is IPanoramaStateListenerProxy)
      equal = (((IPanoramaStateListenerProxy)obj).swigCPtr.Handle.ToInt64() == this.swigCPtr.Handle.ToInt64());
    return equal;
  }

  public override int GetHashCode() {
    return (int)swigCPtr.Handle.ToInt64();
  }

  //<summary>
  //Constructor.
  //</summary>
  public IPanoramaStateListenerProxy() : this(BrimetoBrasatecVisionPINVOKE.new_IPanoramaStateListenerProxy(), true) {
    if (BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Retrieve();
    // Runs after the native object exists and its pointer is stored, as registration and connect
    // both need that pointer.
    SwigDirectorConnect();
  }

  //<summary>
  //This function will be called whenever the panorama state changes.
  //</summary>
  public virtual void onPanoramaStateChange(PanoramaStateUpdateEventProxy panoramaStateUpdate) {
    // Forwards to the native implementation; an override in a subclass replaces this for
    // native-originated calls.
    BrimetoBrasatecVisionPINVOKE.IPanoramaStateListenerProxy_onPanoramaStateChange(swigCPtr, PanoramaStateUpdateEventProxy.getCPtr(panoramaStateUpdate));
    if (BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Retrieve();
  }

  //-------------- DIRECTOR STUFF
  private void SwigDirectorConnect() {
    _gcHandle = System.Runtime.InteropServices.GCHandle.Alloc(this, System.Runtime.InteropServices.GCHandleType.Weak);
    // Example: for a subclass overriding onPanoramaStateChange this is true; for a plain instance
    // it is false, nothing is registered, and null is passed as the callback.
    bool derived = SwigDerivedClassHasMethod("onPanoramaStateChange", swigMethodTypes0);
    if (derived)
      lock (directorMap0) directorMap0.Add(swigCPtr.Handle, _gcHandle);
    BrimetoBrasatecVisionPINVOKE.IPanoramaStateListenerProxy_director_connect(swigCPtr, derived ? swigDelegate0 : null);
  }

  private void SwigDirectorDisconnect() {
    lock (directorMap0) directorMap0.Remove(swigCPtr.Handle);
    if (_gcHandle.IsAllocated) _gcHandle.Free();
  }

  private bool SwigDerivedClassHasMethod(string methodName, Type[] methodTypes) {
    // Uses the object's runtime type, so methods declared on a subclass are included.
    System.Reflection.MethodInfo[] methodInfos = this.GetType().GetMethods(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
    System.Reflection.MethodInfo methodInfo = null;
    foreach (System.Reflection.MethodInfo candidate in methodInfos) {
      if (candidate.Name != methodName)
        continue;
      System.Reflection.ParameterInfo[] parameters = candidate.GetParameters();
      if (parameters == null || parameters.Length != methodTypes.Length)
        continue;
      bool parametersMatch = true;
      for (int i = 0; i < parameters.Length && parametersMatch; i++)
        parametersMatch = parameters[i].ParameterType == methodTypes[i];
      if (parametersMatch) {
        methodInfo = candidate;
        break;
      }
    }
    // Accepts only a method declared on a subclass.
    bool hasDerivedMethod = methodInfo != null && methodInfo.DeclaringType.IsSubclassOf(typeof(IPanoramaStateListenerProxy));
    return hasDerivedMethod;
  }

  [ObjCRuntime.MonoPInvokeCallback(typeof(SwigDelegateIPanoramaStateListenerProxy_0))]
  private static void SwigDirectoronPanoramaStateChange(IntPtr intPtr, IntPtr panoramaStateUpdate) {
    GCHandle thisHandle = new GCHandle();
    lock (directorMap0) {
      // Throws KeyNotFoundException if the native pointer has no entry in the map.
      thisHandle = directorMap0[intPtr];

      ((IPanoramaStateListenerProxy)thisHandle.Target).onPanoramaStateChange(new PanoramaStateUpdateEventProxy(panoramaStateUpdate, false));
    }
  }

  [ObjCRuntime.MonoNativeFunctionWrapper]
  public delegate void SwigDelegateIPanoramaStateListenerProxy_0(IntPtr intPtr, IntPtr panoramaStateUpdate);
  /// <summary>
  /// Kept in a static field so the delegate stays reachable while native code holds it.
  /// </summary>
  private static SwigDelegateIPanoramaStateListenerProxy_0 swigDelegate0 = new SwigDelegateIPanoramaStateListenerProxy_0(SwigDirectoronPanoramaStateChange);

  private static Type[] swigMethodTypes0 = new Type[] { typeof(PanoramaStateUpdateEventProxy) };
  /// <summary>
  /// One map for every instance of the class, always accessed under its own lock.
  /// </summary>
  private static System.Collections.Generic.Dictionary<System.IntPtr, System.Runtime.InteropServices.GCHandle> directorMap0 = new System.Collections.Generic.Dictionary<System.IntPtr, System.Runtime.InteropServices.GCHandle>();


  /// <summary>
  /// Local attribute types so the annotations compile; the shown code never inspects them.
  /// </summary>
  public class ObjCRuntime {
    public class MonoPInvokeCallbackAttribute : Attribute {
      private Type type;
      public MonoPInvokeCallbackAttribute (Type t) { type = t; }
    }

    public class MonoNativeFunctionWrapperAttribute : System.Attribute {
      public MonoNativeFunctionWrapperAttribute () { }
    }
  }
}
}
