/*
 * Both size and getitem make one P/Invoke call on the native handle and throw any exception that
 * call left pending. The nested enumerator calls them on each step. Dispose frees the native
 * vector only if this wrapper owns it, and the finalizer calls Dispose when the caller did not.
 */
namespace Brimeto.Brasatec.DriverProxy.Common.Wrapper {

using System;
using System.Runtime.InteropServices;
using System.Collections;
using System.Collections.Generic;
using Brimeto.Brasatec.DriverProxy.Vision.Wrapper;

/// <summary>
/// Read-only wrapper over a native vector of calibration parameter types. Each element is read
/// from native code one index at a time.
/// </summary>
public class CalibrationParameterTypeVector : IEnumerable<CalibrationParameterTypeProxy> {
  /// <summary>
  /// HandleRef keeps this wrapper from being collected while a native call uses the pointer; it is
  /// zeroed on dispose.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True only when this wrapper must delete the native vector.
  /// </summary>
  protected bool swigCMemOwn;

  internal CalibrationParameterTypeVector(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper yields a zero handle, so native calls get a null pointer.
  /// </summary>
  internal static HandleRef getCPtr(CalibrationParameterTypeVector obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~CalibrationParameterTypeVector() {
    Dispose();
  }

  public virtual void Dispose() {
    // The lock and the zero check make a second Dispose, or the finalizer after Dispose, do
    // nothing.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // Ownership is cleared before deleting, so the vector is deleted at most once.
          swigCMemOwn = false;
          BrimetoBrasatecVisionPINVOKE.delete_CalibrationParameterTypeVector(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  IEnumerator<CalibrationParameterTypeProxy> IEnumerable<CalibrationParameterTypeProxy>.GetEnumerator() {
    return new CalibrationParameterTypeVectorEnumerator(this);
  }

  IEnumerator IEnumerable.GetEnumerator() {
    return new CalibrationParameterTypeVectorEnumerator(this);
  }

  public CalibrationParameterTypeVectorEnumerator GetEnumerator() {
    return new CalibrationParameterTypeVectorEnumerator(this);
  }

  /// <summary>
  /// The size is read from the native vector on every step; Current returns the element cached by
  /// the last successful MoveNext.
  /// </summary>
  public sealed class CalibrationParameterTypeVectorEnumerator : IEnumerator<CalibrationParameterTypeProxy>, IDisposable, IEnumerator {
    private CalibrationParameterTypeVector collectionRef;
    private int currentIndex;
    private object currentObject;

    public CalibrationParameterTypeVectorEnumerator(CalibrationParameterTypeVector collection) {
      collectionRef = collection;
      currentIndex = -1;
      currentObject = null;
    }

    public CalibrationParameterTypeProxy Current {
      get {
        if (currentIndex == -1)
          throw new InvalidOperationException("Enumeration not started.");
        // The live size is rechecked, so this throws only if the native vector shrank after the
        // element was cached.
        if (currentIndex > (int)collectionRef.size() - 1)
          throw new InvalidOperationException("Enumeration finished.");
        return (CalibrationParameterTypeProxy)currentObject;
      }
    }

    object IEnumerator.Current {
      get {
        return Current;
      }
    }

    public bool MoveNext() {
      int size = (int)collectionRef.size();
      // For size 2, the index goes from -1 to 0, then to 1; the third call returns false and
      // leaves it at 1.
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
    uint ret = BrimetoBrasatecVisionPINVOKE.CalibrationParameterTypeVector_size(swigCPtr);
    // A failed native call is thrown here instead of returning its size.
    if (BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public CalibrationParameterTypeProxy getitem(int index) {
    CalibrationParameterTypeProxy ret = (CalibrationParameterTypeProxy)BrimetoBrasatecVisionPINVOKE.CalibrationParameterTypeVector_getitem(swigCPtr, index);
    // The native value is cast to the enum unchecked; a pending native exception is thrown
    // instead.
    if (BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
