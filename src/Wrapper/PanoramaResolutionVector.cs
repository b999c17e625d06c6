/*
 * Presents a native list of PanoramaResolutionProxy values to managed code as a read-only sequence
 * for foreach and LINQ. The nested enumerator asks size for the count and getitem for each
 * element, and both go through native calls on the held pointer. Each GetEnumerator call creates
 * an independent enumerator positioned before the first element. The native vector is deleted on
 * Dispose only when this wrapper was created as its owner.
 */
namespace Brimeto.Brasatec.DriverProxy.Vision.Wrapper {

using System;
using System.Runtime.InteropServices;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// Read-only wrapper over a native vector of panorama resolutions. Each element is read from native
/// code one index at a time.
/// </summary>
public class PanoramaResolutionVector : IEnumerable<PanoramaResolutionProxy> {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal PanoramaResolutionVector(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(PanoramaResolutionVector obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~PanoramaResolutionVector() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        // A borrowed vector just drops its handle; only an owning wrapper calls the native delete,
        // and only once.
        if (swigCMemOwn) {
          swigCMemOwn = false;
          BrimetoBrasatecVisionPINVOKE.delete_PanoramaResolutionVector(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  IEnumerator<PanoramaResolutionProxy> IEnumerable<PanoramaResolutionProxy>.GetEnumerator() {
    return new PanoramaResolutionVectorEnumerator(this);
  }

  IEnumerator IEnumerable.GetEnumerator() {
    return new PanoramaResolutionVectorEnumerator(this);
  }

  /// <summary>
  /// foreach picks this public overload, avoiding an interface call for each step.
  /// </summary>
  public PanoramaResolutionVectorEnumerator GetEnumerator() {
    return new PanoramaResolutionVectorEnumerator(this);
  }

  /// <summary>
  /// The size is read from the native vector on every step; Current returns the element cached by
  /// the last successful MoveNext.
  /// </summary>
  public sealed class PanoramaResolutionVectorEnumerator : IEnumerator<PanoramaResolutionProxy>, IDisposable, IEnumerator {
    private PanoramaResolutionVector collectionRef;
    private int currentIndex;
    private object currentObject;

    public PanoramaResolutionVectorEnumerator(PanoramaResolutionVector collection) {
      collectionRef = collection;
      // Starting at -1 means the first successful MoveNext lands on index 0.
      currentIndex = -1;
      currentObject = null;
    }

    public PanoramaResolutionProxy Current {
      get {
        if (currentIndex == -1)
          throw new InvalidOperationException("Enumeration not started.");
        // Example: for size 2, after both elements the index stays at 1 even when MoveNext returns
        // false, so Current keeps returning the second element unless the native size shrinks.
        if (currentIndex > (int)collectionRef.size() - 1)
          throw new InvalidOperationException("Enumeration finished.");
        return (PanoramaResolutionProxy)currentObject;
      }
    }

    object IEnumerator.Current {
      get {
        return Current;
      }
    }

    public bool MoveNext() {
      // Re-reading the size makes each step one native call plus one more for getitem; an empty
      // vector (size 0) returns false at once.
      int size = (int)collectionRef.size();
      bool moveOkay = (currentIndex+1 < size);
      if (moveOkay) {
        currentIndex++;
        // Caches the converted value so repeated reads of Current do not fetch the element again.
        currentObject = collectionRef.getitem(currentIndex);
      }
      return moveOkay;
    }

    public void Reset() {
      // After Reset, Current throws again until the next MoveNext.
      currentIndex = -1;
      currentObject = null;
    }

    public void Dispose() {
      currentIndex = -1;
      currentObject = null;
    }
  }

  public uint size() {
    uint ret = BrimetoBrasatecVisionPINVOKE.PanoramaResolutionVector_size(swigCPtr);
    if (BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public PanoramaResolutionProxy getitem(int index) {
    // The int from native code is cast to the enum without validation, and no range check on index
    // happens on this side.
    PanoramaResolutionProxy ret = (PanoramaResolutionProxy)BrimetoBrasatecVisionPINVOKE.PanoramaResolutionVector_getitem(swigCPtr, index);
    if (BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
