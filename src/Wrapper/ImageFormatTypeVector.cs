/*
 * Exposes a native vector of image format values as a read-only .NET collection. Count and the
 * indexer forward to size and getitem, which call through BrimetoBrasatecVisionPINVOKE and rethrow
 * pending native errors. The nested enumerator walks indices 0 to Count-1 by calling the indexer.
 * The parameterless constructor creates a native vector and owns it, while the internal
 * constructor adopts a pointer with the ownership it is given.
 */
namespace Brimeto.Brasatec.DriverProxy.Vision.Wrapper {

using System;
using System.Runtime.InteropServices;
using System.Collections;
using System.Collections.Generic;

public class ImageFormatTypeVector : IEnumerable<ImageFormatTypeProxy> {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal ImageFormatTypeVector(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ImageFormatTypeVector obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ImageFormatTypeVector() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          BrimetoBrasatecVisionPINVOKE.delete_ImageFormatTypeVector(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public ImageFormatTypeProxy this[int index]  {
    get {
      return getitem(index);
    }
  }

  public int Count {
    get {
      // The unsigned native size is cast to int and fetched from native code on every read, never
      // cached.
      return (int)size();
    }
  }

  System.Collections.Generic.IEnumerator<ImageFormatTypeProxy> System.Collections.Generic.IEnumerable<ImageFormatTypeProxy>.GetEnumerator() {
    return new ImageFormatTypeVectorEnumerator(this);
  }

  IEnumerator System.Collections.IEnumerable.GetEnumerator() {
    return new ImageFormatTypeVectorEnumerator(this);
  }

  /// <summary>
  /// This public, concretely typed overload lets foreach use the enumerator directly. The two
  /// explicit interface versions return the same kind of object.
  /// </summary>
  public ImageFormatTypeVectorEnumerator GetEnumerator() {
    return new ImageFormatTypeVectorEnumerator(this);
  }

  // Type-safe enumerator
  public sealed class ImageFormatTypeVectorEnumerator : System.Collections.Generic.IEnumerator<ImageFormatTypeProxy>, IDisposable
  {
    private ImageFormatTypeVector collectionRef;
    private int currentIndex;
    private object currentObject;

    public ImageFormatTypeVectorEnumerator(ImageFormatTypeVector collection) {
      collectionRef = collection;
      // -1 means "before the first element", which Current rejects until MoveNext succeeds.
      currentIndex = -1;
      currentObject = null;
    }

    // Type-safe iterator Current
    public ImageFormatTypeProxy Current {
      get {
        if (currentIndex == -1)
          throw new InvalidOperationException("Enumeration not started.");
        // Count is read again here, so this only fires if the native vector shrank after MoveNext.
        // A normal end of loop leaves currentIndex on the last element.
        if (currentIndex > collectionRef.Count - 1)
          throw new InvalidOperationException("Enumeration finished.");
        return (ImageFormatTypeProxy)currentObject;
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
      // With Count 3, successive calls move to 0, 1 and 2 and then return false without advancing,
      // so the index stays at 2.
      bool moveOkay = (currentIndex+1 < size) && (size > 0);
      if (moveOkay) {
        currentIndex++;
        // The value is fetched once per step and cached, so reading Current makes no native call.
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
    uint ret = BrimetoBrasatecVisionPINVOKE.ImageFormatTypeVector_size(swigCPtr);
    if (BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public ImageFormatTypeProxy getitem(int index) {
    // There is no managed bounds check. Whatever the native getitem does with an out-of-range
    // index shows up only through the pending-exception check.
    ImageFormatTypeProxy ret = (ImageFormatTypeProxy)BrimetoBrasatecVisionPINVOKE.ImageFormatTypeVector_getitem(swigCPtr, index);
    if (BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public ImageFormatTypeVector() : this(BrimetoBrasatecVisionPINVOKE.new_ImageFormatTypeVector(), true) {
    if (BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Retrieve();
  }

}

}
