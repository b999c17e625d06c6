/*
 * Exposes a native vector of capture parameter types as a read-only .NET collection. Every read
 * sends the held native pointer through BrimetoBrasatecVisionPINVOKE and then checks for a pending
 * native exception, which it rethrows. Count and the indexer delegate to size and getitem. The
 * nested enumerator advances an index from -1 up to Count-1 and reads each element through the
 * indexer. Whether Dispose and the finalizer delete the native vector depends on the ownership
 * flag.
 */
namespace Brimeto.Brasatec.DriverProxy.Vision.Wrapper {
using System;
using System.Runtime.InteropServices;

public class CaptureParameterTypeVector : System.Collections.Generic.IEnumerable<CaptureParameterTypeProxy>, System.Collections.IEnumerable {
  /// <summary>
  /// Native pointer, held alongside this wrapper so the GC keeps the wrapper alive for the duration
  /// of native calls that use it.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// Set by the public constructor and passed in by internal callers; only when true does Dispose
  /// delete the native vector.
  /// </summary>
  protected bool swigCMemOwn;

  internal CaptureParameterTypeVector(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(CaptureParameterTypeVector obj) {
    // Gives native calls a zero handle for a null wrapper rather than dereferencing it.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~CaptureParameterTypeVector() {
    Dispose();
  }

  public virtual void Dispose() {
    // Locking on the instance serializes an explicit Dispose against the finalizer's call, and
    // zeroing the handle makes later calls do nothing.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          BrimetoBrasatecVisionPINVOKE.delete_CaptureParameterTypeVector(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // Runs even when the handle was already zero, so a disposed wrapper is never finalized.
      GC.SuppressFinalize(this);
    }
  }

  public CaptureParameterTypeProxy this[int index]  {
    get {
      return getitem(index);
    }
  }

  public int Count {
    get {
      // Narrows the unsigned native count to int; for a vector of 4 elements the enumerator can
      // visit indices 0 through 3.
      return (int)size();
    }
  }

  System.Collections.Generic.IEnumerator<CaptureParameterTypeProxy> System.Collections.Generic.IEnumerable<CaptureParameterTypeProxy>.GetEnumerator() {
    return new CaptureParameterTypeVectorEnumerator(this);
  }

  System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() {
    return new CaptureParameterTypeVectorEnumerator(this);
  }

  public CaptureParameterTypeVectorEnumerator GetEnumerator() {
    return new CaptureParameterTypeVectorEnumerator(this);
  }

  // Type-safe enumerator
  public sealed class CaptureParameterTypeVectorEnumerator : System.Collections.Generic.IEnumerator<CaptureParameterTypeProxy>, System.IDisposable
  {
    private CaptureParameterTypeVector collectionRef;
    private int currentIndex;
    private object currentObject;
    public CaptureParameterTypeVectorEnumerator(CaptureParameterTypeVector collection) {
      collectionRef = collection;
      // Before the first MoveNext, Current throws "Enumeration not started."
      currentIndex = -1;
      currentObject = null;
    }

    // Type-safe iterator Current
    public CaptureParameterTypeProxy Current {
      get {
        if (currentIndex == -1)
          throw new InvalidOperationException("Enumeration not started.");
        if (currentIndex > collectionRef.Count - 1)
          throw new InvalidOperationException("Enumeration finished.");
        return (CaptureParameterTypeProxy)currentObject;
      }
    }

    // Type-unsafe IEnumerator.Current
    object System.Collections.IEnumerator.Current {
      get {
        return Current;
      }
    }

    public bool MoveNext() {
      // Count is read again on each call rather than captured once at construction.
      int size = collectionRef.Count;
      bool moveOkay = (currentIndex+1 < size);
      if (moveOkay) {
        currentIndex++;
        // Caches the fetched value so Current returns it without another native call.
        currentObject = collectionRef[currentIndex];
      }
      return moveOkay;
    }

    public void Reset() {
      // After Reset the next MoveNext starts again at index 0.
      currentIndex = -1;
      currentObject = null;
    }
    
    public void Dispose() {
        currentIndex = -1;
        currentObject = null;
    }
  }

  public uint size() {
    uint ret = BrimetoBrasatecVisionPINVOKE.CaptureParameterTypeVector_size(swigCPtr);
    if (BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public CaptureParameterTypeProxy getitem(int index) {
    // The native side returns an int that is cast to CaptureParameterTypeProxy; the index is
    // forwarded unchanged, with no bounds check on this side.
    int ret = BrimetoBrasatecVisionPINVOKE.CaptureParameterTypeVector_getitem(swigCPtr, index);
    if (BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Retrieve();
    return (CaptureParameterTypeProxy)ret;
  }

  /// <summary>
  /// Allocates a new, empty native vector that this wrapper owns and must delete.
  /// </summary>
  public CaptureParameterTypeVector() : this(BrimetoBrasatecVisionPINVOKE.new_CaptureParameterTypeVector(), true) {
    if (BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Retrieve();
  }

}

}
