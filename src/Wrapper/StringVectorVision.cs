/*
 * Wraps a native string vector behind a handle so managed code can read its items by index and
 * enumerate them. Each native call is followed by a check for a pending native exception, which is
 * then rethrown in managed code. Dispose, or the finalizer, deletes the native vector only when
 * this wrapper owns it, and afterwards leaves the handle at zero.
 */
namespace Brimeto.Brasatec.DriverProxy.Vision.Wrapper {

using System;
using System.Runtime.InteropServices;
using System.Collections;
using System.Collections.Generic;

/// <exclude/>
public class StringVectorVision : IEnumerable<string> {
  private HandleRef swigCPtr;
  /// <summary>
  /// True when this wrapper must delete the native vector; Dispose clears it before deleting so a
  /// second call cannot delete twice.
  /// </summary>
  protected bool swigCMemOwn;

  internal StringVectorVision(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(StringVectorVision obj) {
    // A null wrapper becomes a zero handle, so native code receives a null pointer rather than the
    // call failing in managed code.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~StringVectorVision() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          BrimetoBrasatecVisionPINVOKE.delete_StringVectorVision(swigCPtr);
        }
        // The handle is zeroed even when the memory is not owned, so the wrapper stops referring
        // to the native vector.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // Once cleanup has run, the finalizer is no longer needed.
      GC.SuppressFinalize(this);
    }
  }

  public string this[int index] {
    get {
      return getitem(index);
    }
  }

  public int Count {
    get {
      return (int)size();
    }
  }

  IEnumerator<string> IEnumerable<string>.GetEnumerator() {
    return new StringVectorVisionEnumerator(this);
  }

  IEnumerator IEnumerable.GetEnumerator() {
    return new StringVectorVisionEnumerator(this);
  }

  public StringVectorVisionEnumerator GetEnumerator() {
    return new StringVectorVisionEnumerator(this);
  }

  // Type-safe enumerator
  public sealed class StringVectorVisionEnumerator : System.Collections.Generic.IEnumerator<string>, IDisposable {
    private StringVectorVision collectionRef;
    private int currentIndex;
    private object currentObject;

    public StringVectorVisionEnumerator(StringVectorVision collection) {
      collectionRef = collection;
      currentIndex = -1;
      currentObject = null;
    }

    // Type-safe iterator Current
    public string Current {
      get {
        if (currentIndex == -1)
          throw new InvalidOperationException("Enumeration not started.");
        // Compared with the live Count, so Current throws if the vector is now shorter than the
        // cached position.
        if (currentIndex > collectionRef.Count - 1)
          throw new InvalidOperationException("Enumeration finished.");
        return (string)currentObject;
      }
    }

    // IEnumerator
    object System.Collections.IEnumerator.Current {
      get {
        return Current;
      }
    }

    public bool MoveNext() {
      // Size is fetched from native code on every step; for a vector of 2 items, the third
      // MoveNext sees 2 < 2 fail and leaves the index at 1.
      int size = collectionRef.Count;
      bool moveOkay = currentIndex+1 < size;
      if (moveOkay) {
        currentIndex++;
        // The item is fetched once here and cached, so Current makes no native call.
        currentObject = collectionRef[currentIndex];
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
    uint ret = BrimetoBrasatecVisionPINVOKE.StringVectorVision_size(swigCPtr);
    if (BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string getitem(int index) {
    string ret = BrimetoBrasatecVisionPINVOKE.StringVectorVision_getitem(swigCPtr, index);
    if (BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Creates a new native vector that this wrapper owns and will delete.
  /// </summary>
  public StringVectorVision() : this(BrimetoBrasatecVisionPINVOKE.new_StringVectorVision(), true) {
    if (BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Retrieve();
  }

}

}
