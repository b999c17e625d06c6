/*
 * Presents a native vector of white-balance entries as a read-only enumerable collection. Count
 * and the indexer forward to size and getitem. Each of these makes one native call, then rethrows
 * any exception left pending by the interop layer. The enumerator reads Count on every MoveNext
 * and Current and fetches items by index from the live native vector, not from a snapshot.
 * Disposal deletes the native vector only when this wrapper owns it, which the public constructor
 * arranges.
 */
namespace Brimeto.Brasatec.DriverProxy.Vision.Wrapper {

using System;
using System.Runtime.InteropServices;
using System.Collections;
using System.Collections.Generic;

public class WhiteBalanceTypeVector : IEnumerable<WhiteBalanceTypeProxy> {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal WhiteBalanceTypeVector(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(WhiteBalanceTypeVector obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~WhiteBalanceTypeVector() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      // The same guarded release runs whether Dispose is called directly or from the finalizer.
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          BrimetoBrasatecVisionPINVOKE.delete_WhiteBalanceTypeVector(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public WhiteBalanceTypeProxy this[int index]  {
    get {
      return getitem(index);
    }
  }

  public int Count {
    get {
      // The unsigned native size is narrowed to int for the collection-style Count.
      return (int)size();
    }
  }
  IEnumerator<WhiteBalanceTypeProxy> IEnumerable<WhiteBalanceTypeProxy>.GetEnumerator() {
    return new WhiteBalanceTypeVectorEnumerator(this);
  }

  IEnumerator IEnumerable.GetEnumerator() {
    return new WhiteBalanceTypeVectorEnumerator(this);
  }

  /// <summary>
  /// foreach binds to this public method and gets the concrete enumerator type rather than the
  /// interface.
  /// </summary>
  public WhiteBalanceTypeVectorEnumerator GetEnumerator() {
    return new WhiteBalanceTypeVectorEnumerator(this);
  }

  // Type-safe enumerator
  /// Note that the IEnumerator documentation requires an InvalidOperationException to be thrown
  /// whenever the collection is modified. This has been done for changes in the size of the
  /// collection but not when one of the elements of the collection is modified as it is a bit
  /// tricky to detect unmanaged code that modifies the collection under our feet.
  public sealed class WhiteBalanceTypeVectorEnumerator : IEnumerator<WhiteBalanceTypeProxy>, IDisposable
    , IEnumerator
  {
    private WhiteBalanceTypeVector collectionRef;
    private int currentIndex;
    private object currentObject;

    public WhiteBalanceTypeVectorEnumerator(WhiteBalanceTypeVector collection) {
      collectionRef = collection;
      // An index of -1 means before the first element, so MoveNext must run before Current is
      // valid.
      currentIndex = -1;
      currentObject = null;
    }

    // Type-safe iterator Current
    public WhiteBalanceTypeProxy Current {
      get {
        if (currentIndex == -1)
          throw new InvalidOperationException("Enumeration not started.");
        // This trips only if the vector shrank below the current index, for example index 3 after
        // Count drops to 3.
        if (currentIndex > collectionRef.Count - 1)
          throw new InvalidOperationException("Enumeration finished.");
        return (WhiteBalanceTypeProxy)currentObject;
      }
    }

    // Type-unsafe IEnumerator.Current
    object IEnumerator.Current {
      get {
        return Current;
      }
    }

    public bool MoveNext() {
      int size = collectionRef.Count;
      // With two elements, calls read indices 0 and 1, and the third call sees 2 < 2 as false and
      // leaves the index at 1.
      bool moveOkay = (currentIndex+1 < size);
      if (moveOkay) {
        currentIndex++;
        // The item is fetched once per move and cached, so Current makes no further native fetch.
        currentObject = collectionRef[currentIndex];
      }
      return moveOkay;
    }

    public void Reset() {
      currentIndex = -1;
      currentObject = null;
    }

    public void Dispose() {
        // Unlike the outer Dispose, this only resets position and never releases the native
        // vector.
        currentIndex = -1;
        currentObject = null;
    }
  }

  public uint size() {
    uint ret = BrimetoBrasatecVisionPINVOKE.WhiteBalanceTypeVector_size(swigCPtr);
    if (BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public WhiteBalanceTypeProxy getitem(int index) {
    WhiteBalanceTypeProxy ret = (WhiteBalanceTypeProxy)BrimetoBrasatecVisionPINVOKE.WhiteBalanceTypeVector_getitem(swigCPtr, index);
    if (BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Creates an empty native vector that this wrapper owns and later deletes.
  /// </summary>
  public WhiteBalanceTypeVector() : this(BrimetoBrasatecVisionPINVOKE.new_WhiteBalanceTypeVector(), true) {
    if (BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Retrieve();
  }

}

}
