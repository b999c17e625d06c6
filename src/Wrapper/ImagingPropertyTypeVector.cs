/*
 * Presents a native vector of imaging property types, such as the one listSupportedPropertyTypes
 * returns, as a read-only enumerable. The indexer and Count go through getitem and size, each a
 * BrimetoBrasatecVisionPINVOKE call followed by a pending-error check. The nested enumerator steps
 * an index up from -1 and reads elements through the indexer. The default constructor allocates
 * and owns a native vector, while the internal one adopts a pointer with the ownership it is
 * given.
 */
namespace Brimeto.Brasatec.DriverProxy.Vision.Wrapper {

using System;
using System.Runtime.InteropServices;
using System.Collections;
using System.Collections.Generic;

public class ImagingPropertyTypeVector : IEnumerable<ImagingPropertyTypeProxy> {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal ImagingPropertyTypeVector(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ImagingPropertyTypeVector obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ImagingPropertyTypeVector() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          BrimetoBrasatecVisionPINVOKE.delete_ImagingPropertyTypeVector(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// Every access is a native call, with no managed range check before getitem.
  /// </summary>
  public ImagingPropertyTypeProxy this[int index]  {
    get {
      return getitem(index);
    }
  }

  public int Count {
    get {
      // Queried from native code on every read, which lets the enumerator see the current length
      // at each step.
      return (int)size();
    }
  }

  System.Collections.Generic.IEnumerator<ImagingPropertyTypeProxy> System.Collections.Generic.IEnumerable<ImagingPropertyTypeProxy>.GetEnumerator() {
    return new ImagingPropertyTypeVectorEnumerator(this);
  }

  IEnumerator System.Collections.IEnumerable.GetEnumerator() {
    return new ImagingPropertyTypeVectorEnumerator(this);
  }

  public ImagingPropertyTypeVectorEnumerator GetEnumerator() {
    return new ImagingPropertyTypeVectorEnumerator(this);
  }

  // Type-safe enumerator
  public sealed class ImagingPropertyTypeVectorEnumerator : System.Collections.Generic.IEnumerator<ImagingPropertyTypeProxy>, IDisposable
  {
    private ImagingPropertyTypeVector collectionRef;
    private int currentIndex;
    /// <summary>
    /// Holds the element as object, so the enum value is boxed on each MoveNext and unboxed by
    /// Current.
    /// </summary>
    private object currentObject;

    public ImagingPropertyTypeVectorEnumerator(ImagingPropertyTypeVector collection) {
      collectionRef = collection;
      currentIndex = -1;
      currentObject = null;
    }

    // Type-safe iterator Current
    public ImagingPropertyTypeProxy Current {
      get {
        if (currentIndex == -1)
          throw new InvalidOperationException("Enumeration not started.");
        // Past-the-end is judged against a fresh Count, so if elements are removed natively during
        // the loop, Current throws instead of returning the stale cached value.
        if (currentIndex > collectionRef.Count - 1)
          throw new InvalidOperationException("Enumeration finished.");
        return (ImagingPropertyTypeProxy)currentObject;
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
      // For an empty vector size is 0, so the first call returns false and Current keeps throwing
      // "Enumeration not started."
      bool moveOkay = (currentIndex+1 < size) && (size > 0);
      if (moveOkay) {
        currentIndex++;
        currentObject = collectionRef[currentIndex];
      }
      return moveOkay;
    }

    /// <summary>
    /// Reset and Dispose both rewind to -1 and drop the cached element, so the enumerator can walk
    /// the vector again from the start.
    /// </summary>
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
    uint ret = BrimetoBrasatecVisionPINVOKE.ImagingPropertyTypeVector_size(swigCPtr);
    if (BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public ImagingPropertyTypeProxy getitem(int index) {
    // The native integer is cast to the enum without validation, the reverse of the int cast
    // hasProperty uses when sending a type.
    ImagingPropertyTypeProxy ret = (ImagingPropertyTypeProxy)BrimetoBrasatecVisionPINVOKE.ImagingPropertyTypeVector_getitem(swigCPtr, index);
    if (BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Allocates a new native vector that this wrapper owns and deletes on Dispose or finalization.
  /// </summary>
  public ImagingPropertyTypeVector() : this(BrimetoBrasatecVisionPINVOKE.new_ImagingPropertyTypeVector(), true) {
    if (BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Retrieve();
  }

}

}
