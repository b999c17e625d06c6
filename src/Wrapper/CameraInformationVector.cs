/*
 * Wraps a native vector of camera information values as a read-only .NET collection. Each read
 * passes the stored native pointer to BrimetoBrasatecVisionPINVOKE, then rethrows any exception
 * the native side left pending. The indexer and Count forward to getitem and size. The nested
 * enumerator walks indices 0 to Count-1 through the indexer. The native vector is freed only when
 * this wrapper owns it, either on Dispose or from the finalizer.
 */
namespace Brimeto.Brasatec.DriverProxy.Vision.Wrapper {
using System;
using System.Runtime.InteropServices;

public class CameraInformationVector : System.Collections.Generic.IEnumerable<CameraInformationProxy>, System.Collections.IEnumerable {
  /// <summary>
  /// Native address paired with this wrapper so the wrapper stays reachable while a native call
  /// that receives it is running; it becomes the zero handle after Dispose.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True only when this wrapper must delete the native vector; the public constructor sets it, and
  /// the internal one takes it from the caller.
  /// </summary>
  protected bool swigCMemOwn;

  internal CameraInformationVector(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(CameraInformationVector obj) {
    // A null wrapper maps to a zero handle, so native calls receive a null pointer instead of
    // failing here with a NullReferenceException.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~CameraInformationVector() {
    Dispose();
  }

  public virtual void Dispose() {
    // Ownership is cleared before the delete call and the handle is zeroed afterward, so a second
    // Dispose or a later finalizer run finds nothing to free.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          BrimetoBrasatecVisionPINVOKE.delete_CameraInformationVector(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public CameraInformationProxy this[int index]  {
    get {
      return getitem(index);
    }
  }

  public int Count {
    get {
      // size returns an unsigned count that is narrowed to int here; the enumerator rereads this
      // value on every MoveNext.
      return (int)size();
    }
  }

  System.Collections.Generic.IEnumerator<CameraInformationProxy> System.Collections.Generic.IEnumerable<CameraInformationProxy>.GetEnumerator() {
    return new CameraInformationVectorEnumerator(this);
  }

  System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() {
    return new CameraInformationVectorEnumerator(this);
  }

  public CameraInformationVectorEnumerator GetEnumerator() {
    return new CameraInformationVectorEnumerator(this);
  }

  // Type-safe enumerator
  public sealed class CameraInformationVectorEnumerator : System.Collections.Generic.IEnumerator<CameraInformationProxy>, System.IDisposable
  {
    private CameraInformationVector collectionRef;
    private int currentIndex;
    private object currentObject;
    public CameraInformationVectorEnumerator(CameraInformationVector collection) {
      collectionRef = collection;
      // -1 marks the position before the first element, and Current rejects it until MoveNext
      // succeeds.
      currentIndex = -1;
      currentObject = null;
    }

    // Type-safe iterator Current
    public CameraInformationProxy Current {
      get {
        if (currentIndex == -1)
          throw new InvalidOperationException("Enumeration not started.");
        if (currentIndex > collectionRef.Count - 1)
          throw new InvalidOperationException("Enumeration finished.");
        return (CameraInformationProxy)currentObject;
      }
    }

    // Type-unsafe IEnumerator.Current
    object System.Collections.IEnumerator.Current {
      get {
        return Current;
      }
    }

    public bool MoveNext() {
      int size = collectionRef.Count;
      // Starting from -1 with Count 2, the first call moves to 0, the second to 1, and the third
      // returns false and leaves the position at 1.
      bool moveOkay = (currentIndex+1 < size);
      if (moveOkay) {
        currentIndex++;
        // The element is fetched once and cached, so reading Current does not call into native
        // code.
        currentObject = collectionRef[currentIndex];
      }
      return moveOkay;
    }

    public void Reset() {
      currentIndex = -1;
      currentObject = null;
    }
    
    public void Dispose() {
        // Returns to the not-started state; the vector is left alone because the enumerator does
        // not own it.
        currentIndex = -1;
        currentObject = null;
    }
  }

  public uint size() {
    uint ret = BrimetoBrasatecVisionPINVOKE.CameraInformationVector_size(swigCPtr);
    if (BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public CameraInformationProxy getitem(int index) {
    // The native call yields an int that is cast to the proxy type; no range check is done here,
    // so an out-of-range index is left to the native side and its pending exception.
    int ret = BrimetoBrasatecVisionPINVOKE.CameraInformationVector_getitem(swigCPtr, index);
    if (BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Retrieve();
    return (CameraInformationProxy)ret;
  }

  /// <summary>
  /// Creates an empty native vector owned by this wrapper, then rethrows any exception raised
  /// during native construction.
  /// </summary>
  public CameraInformationVector() : this(BrimetoBrasatecVisionPINVOKE.new_CameraInformationVector(), true) {
    if (BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Retrieve();
  }

}

}
