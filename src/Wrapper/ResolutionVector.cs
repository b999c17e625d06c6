/*
 * Exposes a native vector of resolutions to .NET as an enumerable of ResolutionProxy. The
 * enumerator asks the native side for the size on each MoveNext and fetches one element per step
 * through getitem. Both calls go through the P/Invoke layer and rethrow any exception the native
 * code left pending. Disposal deletes the native vector only when this wrapper owns its memory,
 * and the finalizer runs the same Dispose.
 */
namespace Brimeto.Brasatec.DriverProxy.Vision.Wrapper {

using System;
using System.Runtime.InteropServices;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// Read-only wrapper over a native vector of resolutions. Each element is read from native code one
/// index at a time.
/// </summary>
public class ResolutionVector : IEnumerable<ResolutionProxy> {
  private HandleRef swigCPtr;
  /// <summary>
  /// Set when this wrapper must delete the native vector; Dispose clears it before the delete so
  /// the delete happens once.
  /// </summary>
  protected bool swigCMemOwn;

  internal ResolutionVector(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper maps to a zero handle for the native call.
  /// </summary>
  internal static HandleRef getCPtr(ResolutionVector obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ResolutionVector() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          BrimetoBrasatecVisionPINVOKE.delete_ResolutionVector(swigCPtr);
        }
        // The handle is zeroed whether or not it was owned, so a second Dispose, including the
        // finalizer's, finds nothing to do.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  IEnumerator<ResolutionProxy> IEnumerable<ResolutionProxy>.GetEnumerator() {
    return new ResolutionVectorEnumerator(this);
  }

  IEnumerator IEnumerable.GetEnumerator() {
    return new ResolutionVectorEnumerator(this);
  }

  /// <summary>
  /// This public typed overload lets foreach bind to the enumerator directly instead of going
  /// through the interface versions.
  /// </summary>
  public ResolutionVectorEnumerator GetEnumerator() {
    return new ResolutionVectorEnumerator(this);
  }

  /// <summary>
  /// The size is read from the native vector on every step; Current returns the element cached by
  /// the last successful MoveNext.
  /// </summary>
  public sealed class ResolutionVectorEnumerator : IEnumerator<ResolutionProxy>, IDisposable, IEnumerator {
    private ResolutionVector collectionRef;
    private int currentIndex;
    private object currentObject;

    public ResolutionVectorEnumerator(ResolutionVector collection) {
      collectionRef = collection;
      currentIndex = -1;
      currentObject = null;
    }

    public ResolutionProxy Current {
      get {
        if (currentIndex == -1)
          throw new InvalidOperationException("Enumeration not started.");
        // The size is read again here, so Current also throws if the native vector shrank below
        // the cached index.
        if (currentIndex > (int)collectionRef.size() - 1)
          throw new InvalidOperationException("Enumeration finished.");
        return (ResolutionProxy)currentObject;
      }
    }

    object IEnumerator.Current {
      get {
        return Current;
      }
    }

    public bool MoveNext() {
      int size = (int)collectionRef.size();
      // With size 3, calls succeed for indices 0, 1 and 2; the fourth call returns false and
      // leaves the index at 2.
      bool moveOkay = (currentIndex+1 < size);
      if (moveOkay) {
        currentIndex++;
        currentObject = collectionRef.getitem(currentIndex);
      }
      return moveOkay;
    }

    public void Reset() {
      currentIndex = -1;
      currentObject = null;
    }

    public void Dispose() {
      currentIndex = -1;
      currentObject = null;
    }
  }

  public uint size() {
    uint ret = BrimetoBrasatecVisionPINVOKE.ResolutionVector_size(swigCPtr);
    // The native call records a failure as a pending exception, which is rethrown here before any
    // value is returned.
    if (BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public ResolutionProxy getitem(int index) {
    ResolutionProxy ret = (ResolutionProxy)BrimetoBrasatecVisionPINVOKE.ResolutionVector_getitem(swigCPtr, index);
    if (BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
