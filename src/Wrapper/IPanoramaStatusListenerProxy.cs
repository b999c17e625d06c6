/*
 * Lets managed code receive native panorama status-change notifications by deriving from this
 * listener and overriding onPanoramaStatusChange. The parameterless constructor creates the native
 * listener and then connects it. Only if the runtime type declares an override is a weak handle
 * registered in a static map under the native pointer and a static delegate sent to native code.
 * Native notifications reach the static callback, which resolves the instance from the map and
 * calls the override. Dispose deletes an owned native object, then drops the map entry and frees
 * the handle.
 */
namespace Brimeto.Brasatec.DriverProxy.Vision.Wrapper {
  using System;
  using System.Runtime.InteropServices;

public class IPanoramaStatusListenerProxy : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;
  /// <summary>
  /// Weak handle: the map entry refers to the listener without keeping it alive; freed in
  /// SwigDirectorDisconnect.
  /// </summary>
  private System.Runtime.InteropServices.GCHandle _gcHandle;

  public IPanoramaStatusListenerProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(IPanoramaStatusListenerProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IPanoramaStatusListenerProxy() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          BrimetoBrasatecVisionPINVOKE.delete_IPanoramaStatusListenerProxy(swigCPtr);
		  // Has to happen before swigCPtr is reset below, since the entry is removed by that
		  // pointer's value.
		  SwigDirectorDisconnect();
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public override bool Equals(object obj) {
    bool equal = false;
    if (obj is IPanoramaStatusListenerProxy)
      equal = (((IPanoramaStatusListenerProxy)obj).swigCPtr.Handle.ToInt64() == this.swigCPtr.Handle.ToInt64());
    return equal;
  }

  public override int GetHashCode() {
    return (int)swigCPtr.Handle.ToInt64();
  }

  //<summary>
  //Constructor.
  //</summary>
  public IPanoramaStatusListenerProxy() : this(BrimetoBrasatecVisionPINVOKE.new_IPanoramaStatusListenerProxy(), true) {
    if (BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Retrieve();
    // Connecting needs the stored native pointer, so it follows the constructor chain and the
    // exception check.
    SwigDirectorConnect();
  }

  //<summary>
  //This function will be called whenever the panorama status changes.
  //</summary>
  public virtual void onPanoramaStatusChange(PanoramaStatusUpdateEventProxy panoramaStatusUpdate) {
    // Invokes the native implementation; a derived override takes its place for calls coming from
    // native code.
    BrimetoBrasatecVisionPINVOKE.IPanoramaStatusListenerProxy_onPanoramaStatusChange(swigCPtr, PanoramaStatusUpdateEventProxy.getCPtr(panoramaStatusUpdate));
    if (BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Retrieve();
  }

  //-------------- DIRECTOR STUFF
  private void SwigDirectorConnect() {
    _gcHandle = System.Runtime.InteropServices.GCHandle.Alloc(this, System.Runtime.InteropServices.GCHandleType.Weak);
    // Example: a derived class overriding onPanoramaStatusChange yields true and registers; a
    // plain instance yields false and native code receives a null callback.
    bool derived = SwigDerivedClassHasMethod("onPanoramaStatusChange", swigMethodTypes0);
    if (derived)
      lock (directorMap0) directorMap0.Add(swigCPtr.Handle, _gcHandle);
    BrimetoBrasatecVisionPINVOKE.IPanoramaStatusListenerProxy_director_connect(swigCPtr, derived ? swigDelegate0 : null);
  }

  private void SwigDirectorDisconnect() {
    lock (directorMap0) directorMap0.Remove(swigCPtr.Handle);
    if (_gcHandle.IsAllocated) _gcHandle.Free();
  }

  private bool SwigDerivedClassHasMethod(string methodName, Type[] methodTypes) {
    // Inspects the runtime type's instance methods, public and non-public, so subclass
    // declarations are seen.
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
    // The found method's declaring type must derive from this class.
    bool hasDerivedMethod = methodInfo != null && methodInfo.DeclaringType.IsSubclassOf(typeof(IPanoramaStatusListenerProxy));
    return hasDerivedMethod;
  }

  [ObjCRuntime.MonoPInvokeCallback(typeof(SwigDelegateIPanoramaStatusListenerProxy_0))]
  private static void SwigDirectoronPanoramaStatusChange(IntPtr intPtr, IntPtr panoramaStatusUpdate) {
    GCHandle thisHandle = new GCHandle();
    lock (directorMap0) {
      // A pointer missing from the map makes this lookup throw KeyNotFoundException.
      thisHandle = directorMap0[intPtr];

      ((IPanoramaStatusListenerProxy)thisHandle.Target).onPanoramaStatusChange(new PanoramaStatusUpdateEventProxy(panoramaStatusUpdate, false));
    }
  }

  [ObjCRuntime.MonoNativeFunctionWrapper]
  public delegate void SwigDelegateIPanoramaStatusListenerProxy_0(IntPtr intPtr, IntPtr panoramaStatusUpdate);
  /// <summary>
  /// Stored statically so the delegate given to native code stays reachable.
  /// </summary>
  private static SwigDelegateIPanoramaStatusListenerProxy_0 swigDelegate0 = new SwigDelegateIPanoramaStatusListenerProxy_0(SwigDirectoronPanoramaStatusChange);

  private static Type[] swigMethodTypes0 = new Type[] { typeof(PanoramaStatusUpdateEventProxy) };
  /// <summary>
  /// Shared by all instances and guarded by locking on itself.
  /// </summary>
  private static System.Collections.Generic.Dictionary<System.IntPtr, System.Runtime.InteropServices.GCHandle> directorMap0 = new System.Collections.Generic.Dictionary<System.IntPtr, System.Runtime.InteropServices.GCHandle>();


  /// <summary>
  /// Local attribute definitions so the annotations resolve; no shown code reads them.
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
