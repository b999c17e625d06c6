/*
 * Gives managed code read-only foreach access to a native list of PanoramaExposureModeProxy
 * values. size and getitem each make one native call. The nested enumerator walks indices 0
 * through size minus one using those two methods. All three GetEnumerator forms return a fresh
 * enumerator, so each foreach starts independently at index -1. Dispose deletes the native vector
 * only when this wrapper owns it.
 */
namespace Brimeto.Brasatec.DriverProxy.Vision.Wrapper {

using System;
using System.Runtime.InteropServices;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// Read-only wrapper over a native vector of panorama exposure modes. Each element is read from
/// native code one index at a time.
/// </summary>
public class PanoramaExposureModeVector : IEnumerable<PanoramaExposureModeProxy> {
  private HandleRef swigCPtr;
  /// <summary>
  /// Decides whether Dispose calls the native delete; it is cleared before that call.
  /// </summary>
  protected bool swigCMemOwn;

  internal PanoramaExposureModeVector(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(PanoramaExposureModeVector obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~PanoramaExposureModeVector() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          BrimetoBrasatecVisionPINVOKE.delete_PanoramaExposureModeVector(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  IEnumerator<PanoramaExposureModeProxy> IEnumerable<PanoramaExposureModeProxy>.GetEnumerator() {
    return new PanoramaExposureModeVectorEnumerator(this);
  }

  IEnumerator IEnumerable.GetEnumerator() {
    return new PanoramaExposureModeVectorEnumerator(this);
  }

  /// <summary>
  /// The public typed overload lets foreach bind to the sealed enumerator directly instead of going
  /// through the interface.
  /// </summary>
  public PanoramaExposureModeVectorEnumerator GetEnumerator() {
    return new PanoramaExposureModeVectorEnumerator(this);
  }

  /// <summary>
  /// The size is read from the native vector on every step; Current returns the element cached by
  /// the last successful MoveNext.
  /// </summary>
  public sealed class PanoramaExposureModeVectorEnumerator : IEnumerator<PanoramaExposureModeProxy>, IDisposable, IEnumerator {
    private PanoramaExposureModeVector collectionRef;
    private int currentIndex;
    private object currentObject;

    public PanoramaExposureModeVectorEnumerator(PanoramaExposureModeVector collection) {
      collectionRef = collection;
      // -1 means not started; the first MoveNext moves to index 0.
      currentIndex = -1;
      currentObject = null;
    }

    public PanoramaExposureModeProxy Current {
      get {
        if (currentIndex == -1)
          throw new InvalidOperationException("Enumeration not started.");
        // Example: with size 3, MoveNext reaches indices 0, 1 and 2, and a fourth MoveNext returns
        // false while leaving the index at 2. So this throws only if the native size has since
        // dropped to 2 or less.
        if (currentIndex > (int)collectionRef.size() - 1)
          throw new InvalidOperationException("Enumeration finished.");
        return (PanoramaExposureModeProxy)currentObject;
      }
    }

    object IEnumerator.Current {
      get {
        return Current;
      }
    }

    public bool MoveNext() {
      // The size is read again on each call, so elements added natively during enumeration are
      // still reached.
      int size = (int)collectionRef.size();
      bool moveOkay = (currentIndex+1 < size);
      if (moveOkay) {
        currentIndex++;
        // One native call per element; the value is cached so Current returns it without calling
        // getitem again.
        currentObject = collectionRef.getitem(currentIndex);
      }
      return moveOkay;
    }

    public void Reset() {
      currentIndex = -1;
      currentObject = null;
    }

    /// <summary>
    /// Only resets the position; the enumerator owns no native resource of its own.
    /// </summary>
    public void Dispose() {
      currentIndex = -1;
      currentObject = null;
    }
  }

  public uint size() {
    uint ret = BrimetoBrasatecVisionPINVOKE.PanoramaExposureModeVector_size(swigCPtr);
    if (BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public PanoramaExposureModeProxy getitem(int index) {
    // The index is not checked here; a negative or too-large value goes to native code as given,
    // and any failure returns through the pending-exception check.
    PanoramaExposureModeProxy ret = (PanoramaExposureModeProxy)BrimetoBrasatecVisionPINVOKE.PanoramaExposureModeVector_getitem(swigCPtr, index);
    if (BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
