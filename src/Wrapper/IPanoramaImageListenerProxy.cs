/*
 * Lets managed code receive native panorama-update notifications by subclassing this listener and
 * overriding onPanoramaUpdate. The parameterless constructor creates the native listener and then
 * connects it. Reflection checks whether the runtime type overrides the method, and only then is a
 * weak handle stored in a static map keyed by the native pointer and a static delegate handed to
 * native code. Native calls arrive at the static callback, which finds the instance in the map and
 * invokes the override. Dispose deletes an owned native object, then removes the map entry and
 * frees the handle.
 */
namespace Brimeto.Brasatec.DriverProxy.Vision.Wrapper {
  using System;
  using System.Runtime.InteropServices;

public class IPanoramaImageListenerProxy : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;
  /// <summary>
  /// Weak, so the static map does not keep the listener alive; freed on disconnect.
  /// </summary>
  private System.Runtime.InteropServices.GCHandle _gcHandle;

  public IPanoramaImageListenerProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(IPanoramaImageListenerProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IPanoramaImageListenerProxy() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          BrimetoBrasatecVisionPINVOKE.delete_IPanoramaImageListenerProxy(swigCPtr);
		  // Must run before the pointer is cleared below, because the map entry is keyed by
		  // swigCPtr.Handle.
		  SwigDirectorDisconnect();
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public override bool Equals(object obj) {
    bool equal = false;
    if (obj is IPanoramaImageListenerProxy)
      equal = (((IPanoramaImageListenerProxy)obj).swigCPtr.Handle.ToInt64() == this.swigCPtr.Handle.ToInt64());
    return equal;
  }

  public override int GetHashCode() {
    return (int)swigCPtr.Handle.ToInt64();
  }

  //<summary>
  //Constructor.
  //</summary>
  public IPanoramaImageListenerProxy() : this(BrimetoBrasatecVisionPINVOKE.new_IPanoramaImageListenerProxy(), true) {
    if (BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Retrieve();
    // Connects only after the native pointer is stored, since both the map key and the connect
    // call use it.
    SwigDirectorConnect();
  }

  //<summary>
  //This function will be called whenever a panorama is updated.
  //</summary>
  public virtual void onPanoramaUpdate(PanoramaUpdateEventProxy panoramaUpdate) {
    // Calls the native implementation; when a subclass overrides this, native notifications reach
    // the override through the callback instead.
    BrimetoBrasatecVisionPINVOKE.IPanoramaImageListenerProxy_onPanoramaUpdate(swigCPtr, PanoramaUpdateEventProxy.getCPtr(panoramaUpdate));
    if (BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Retrieve();
  }

  //-------------- DIRECTOR STUFF
  private void SwigDirectorConnect() {
    _gcHandle = System.Runtime.InteropServices.GCHandle.Alloc(this, System.Runtime.InteropServices.GCHandleType.Weak);
    // Example: a subclass overriding onPanoramaUpdate makes this true; a plain instance of this
    // class registers nothing and passes null, so native code gets no managed callback.
    bool derived = SwigDerivedClassHasMethod("onPanoramaUpdate", swigMethodTypes0);
    if (derived)
      lock (directorMap0) directorMap0.Add(swigCPtr.Handle, _gcHandle);
    BrimetoBrasatecVisionPINVOKE.IPanoramaImageListenerProxy_director_connect(swigCPtr, derived ? swigDelegate0 : null);
  }

  private void SwigDirectorDisconnect() {
    lock (directorMap0) directorMap0.Remove(swigCPtr.Handle);
    if (_gcHandle.IsAllocated) _gcHandle.Free();
  }

  private bool SwigDerivedClassHasMethod(string methodName, Type[] methodTypes) {
    // Searches the runtime type, not this class, so a subclass's method is what gets found.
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
    // The matching method must be declared on a subclass.
    bool hasDerivedMethod = methodInfo != null && methodInfo.DeclaringType.IsSubclassOf(typeof(IPanoramaImageListenerProxy));
    return hasDerivedMethod;
  }

  [ObjCRuntime.MonoPInvokeCallback(typeof(SwigDelegateIPanoramaImageListenerProxy_0))]
  private static void SwigDirectoronPanoramaUpdate(IntPtr intPtr, IntPtr panoramaUpdate) {
    GCHandle thisHandle = new GCHandle();
    lock (directorMap0) {
      // The dictionary indexer throws KeyNotFoundException for a pointer that was never
      // registered.
      thisHandle = directorMap0[intPtr];

      ((IPanoramaImageListenerProxy)thisHandle.Target).onPanoramaUpdate(new PanoramaUpdateEventProxy(panoramaUpdate, false));
    }
  }

  [ObjCRuntime.MonoNativeFunctionWrapper]
  public delegate void SwigDelegateIPanoramaImageListenerProxy_0(IntPtr intPtr, IntPtr panoramaUpdate);
  /// <summary>
  /// Holding the delegate in a static field keeps it reachable for as long as native code may call
  /// it.
  /// </summary>
  private static SwigDelegateIPanoramaImageListenerProxy_0 swigDelegate0 = new SwigDelegateIPanoramaImageListenerProxy_0(SwigDirectoronPanoramaUpdate);

  private static Type[] swigMethodTypes0 = new Type[] { typeof(PanoramaUpdateEventProxy) };
  /// <summary>
  /// Shared by every instance of the class; each access takes a lock on it.
  /// </summary>
  private static System.Collections.Generic.Dictionary<System.IntPtr, System.Runtime.InteropServices.GCHandle> directorMap0 = new System.Collections.Generic.Dictionary<System.IntPtr, System.Runtime.InteropServices.GCHandle>();


  /// <summary>
  /// Local definitions that let the annotations on the callback and delegate resolve; nothing in
  /// the shown code reads them.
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
