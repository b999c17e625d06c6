/*
 * Exposes a native vector of panoramic capture parameters as a read-only enumerable. Count and the
 * indexer call size and getitem on the native vector each time. The nested enumerator walks
 * indices from 0 upward through them. Items come back as wrappers that do not own their element,
 * so disposing one leaves the vector intact. The parameterless constructor creates a native vector
 * owned by this wrapper.
 */
namespace Brimeto.Brasatec.DriverProxy.Vision.Wrapper {
  using System;
  using System.Runtime.InteropServices;
  using System.Collections;
  using System.Collections.Generic;

public class IPanoramicCaptureParameterVector : global::System.Collections.Generic.IEnumerable<IPanoramicCaptureParameterProxy>, global::System.Collections.IEnumerable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal IPanoramicCaptureParameterVector(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(IPanoramicCaptureParameterVector obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IPanoramicCaptureParameterVector() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          BrimetoBrasatecVisionPINVOKE.delete_IPanoramicCaptureParameterVector(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public IPanoramicCaptureParameterProxy this[int index]  {
    get {
      return getitem(index);
    }
  }

  //<summary>
  //Returns the number of elements from vector
  //</summary>
  public int Count {
    get {
      // size is unsigned; the int cast is what the enumerator compares indices against.
      return (int)size();
    }
  }

  global::System.Collections.Generic.IEnumerator<IPanoramicCaptureParameterProxy> global::System.Collections.Generic.IEnumerable<IPanoramicCaptureParameterProxy>.GetEnumerator() {
    return new IPanoramicCaptureParameterVectorEnumerator(this);
  }

  global::System.Collections.IEnumerator global::System.Collections.IEnumerable.GetEnumerator() {
    return new IPanoramicCaptureParameterVectorEnumerator(this);
  }

  public IPanoramicCaptureParameterVectorEnumerator GetEnumerator() {
    return new IPanoramicCaptureParameterVectorEnumerator(this);
  }

  public sealed class IPanoramicCaptureParameterVectorEnumerator : global::System.Collections.Generic.IEnumerator<IPanoramicCaptureParameterProxy>, global::System.Collections.IEnumerator {
    private IPanoramicCaptureParameterVector collectionRef;
    /// <summary>
    /// -1 marks the position before the first item; Reset and Dispose return to it.
    /// </summary>
    private int currentIndex;
    /// <summary>
    /// Item fetched by the last successful MoveNext, so reading Current makes no native call.
    /// </summary>
    private object currentObject;

    public IPanoramicCaptureParameterVectorEnumerator(IPanoramicCaptureParameterVector collection) {
      collectionRef = collection;
      currentIndex = -1;
      currentObject = null;
    }

    // Type-safe iterator Current
    public IPanoramicCaptureParameterProxy Current {
      get {
      if (currentIndex == -1)
        throw new InvalidOperationException("Enumeration not started.");
      // Example with Count 2: two successful MoveNext calls leave currentIndex at 1 and a third
      // returns false without moving, so this check fires only if Count later drops to 1 or less.
      if (currentIndex > collectionRef.Count - 1)
        throw new InvalidOperationException("Enumeration finished.");
      return (IPanoramicCaptureParameterProxy)currentObject;
      }
    }

    // Type-unsafe IEnumerator.Current
    object global::System.Collections.IEnumerator.Current {
      get {
        return Current;
      }
    }

    public bool MoveNext() {
      int size = collectionRef.Count;
      // Count is read on every step, so a native size change shows up at the next call.
      bool moveOkay = (currentIndex+1 < size);
      if (moveOkay) {
        currentIndex++;
        currentObject = collectionRef[currentIndex];
      }
      return moveOkay;
    }

    public void Reset() {
      currentIndex = -1;
      currentObject = null;
    }

    /// <summary>
    /// Clears state like Reset; the enumerator holds no native resource to free.
    /// </summary>
    public void Dispose() {
      currentIndex = -1;
      currentObject = null;
    }
  }
  public uint size() {
    uint ret = BrimetoBrasatecVisionPINVOKE.IPanoramicCaptureParameterVector_size(swigCPtr);
    if (BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public IPanoramicCaptureParameterProxy getitem(int index) {
    IntPtr cPtr = BrimetoBrasatecVisionPINVOKE.IPanoramicCaptureParameterVector_getitem(swigCPtr, index);
    // false: the element stays owned by the vector.
    IPanoramicCaptureParameterProxy ret = (cPtr == IntPtr.Zero) ? null : new IPanoramicCaptureParameterProxy(cPtr, false);
    if (BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// true: this wrapper owns the new native vector and deletes it on Dispose.
  /// </summary>
  public IPanoramicCaptureParameterVector() : this(BrimetoBrasatecVisionPINVOKE.new_IPanoramicCaptureParameterVector(), true) {
    if (BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Retrieve();
  }

}
}
