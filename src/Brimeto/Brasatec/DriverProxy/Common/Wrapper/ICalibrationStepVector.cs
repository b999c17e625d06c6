/*
 * Lets foreach and LINQ walk a native vector of calibration steps. getSteps builds it as an owning
 * wrapper, so disposing the vector frees the vector but not its steps. Enumerators read size and
 * items through the vector's two native calls, and getitem wraps each step pointer in a new
 * non-owning ICalibrationStepProxy. Two walks over the same vector therefore give distinct wrapper
 * objects that still compare equal.
 */
namespace Brimeto.Brasatec.DriverProxy.Common.Wrapper {

using System;
using System.Runtime.InteropServices;
using System.Collections;
using System.Collections.Generic;
using Brimeto.Brasatec.DriverProxy.Vision.Wrapper;

/// <summary>
/// Read-only wrapper over a native vector of calibration steps. The steps are borrowed from their
/// container; each is read from native code one index at a time.
/// </summary>
public class ICalibrationStepVector : IEnumerable<ICalibrationStepProxy> {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  /// <summary>
  /// getSteps passes true for cMemoryOwn, so Dispose deletes the native copy of the vector.
  /// </summary>
  internal ICalibrationStepVector(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Null maps to a zero handle, so native calls accept a missing vector.
  /// </summary>
  internal static HandleRef getCPtr(ICalibrationStepVector obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ICalibrationStepVector() {
    Dispose();
  }

  /// <summary>
  /// The flag is cleared before the delete and the handle zeroed after it, so the vector is deleted
  /// at most once, however often this runs.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          BrimetoBrasatecVisionPINVOKE.delete_ICalibrationStepVector(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  IEnumerator<ICalibrationStepProxy> IEnumerable<ICalibrationStepProxy>.GetEnumerator() {
    return new ICalibrationStepVectorEnumerator(this);
  }

  IEnumerator IEnumerable.GetEnumerator() {
    return new ICalibrationStepVectorEnumerator(this);
  }

  /// <summary>
  /// foreach picks this public overload; the explicit interface versions return the same enumerator
  /// type.
  /// </summary>
  public ICalibrationStepVectorEnumerator GetEnumerator() {
    return new ICalibrationStepVectorEnumerator(this);
  }

  /// <summary>
  /// The size is read from the native vector on every step; Current returns the element cached by
  /// the last successful MoveNext.
  /// </summary>
  public sealed class ICalibrationStepVectorEnumerator : IEnumerator<ICalibrationStepProxy>, IDisposable, IEnumerator {
    private ICalibrationStepVector collectionRef;
    private int currentIndex;
    private object currentObject;

    public ICalibrationStepVectorEnumerator(ICalibrationStepVector collection) {
      collectionRef = collection;
      // -1 is the position before the first step.
      currentIndex = -1;
      currentObject = null;
    }

    public ICalibrationStepProxy Current {
      get {
        if (currentIndex == -1)
          throw new InvalidOperationException("Enumeration not started.");
        // After MoveNext returns false the index stays on the last step, so Current keeps
        // returning it; this error appears only if the native vector shrank.
        if (currentIndex > (int)collectionRef.size() - 1)
          throw new InvalidOperationException("Enumeration finished.");
        return (ICalibrationStepProxy)currentObject;
      }
    }

    object IEnumerator.Current {
      get {
        return Current;
      }
    }

    public bool MoveNext() {
      // Example: with 2 steps, calls at index -1 and 0 succeed and the call at index 1 returns
      // false, because 2 < 2 is false.
      int size = (int)collectionRef.size();
      bool moveOkay = (currentIndex+1 < size);
      if (moveOkay) {
        currentIndex++;
        // A null native pointer yields a null element, which Current then returns as is.
        currentObject = collectionRef.getitem(currentIndex);
      }
      return moveOkay;
    }

    public void Reset() {
      currentIndex = -1;
      currentObject = null;
    }

    /// <summary>
    /// Resets the cursor only; the vector and its steps are untouched.
    /// </summary>
    public void Dispose() {
      currentIndex = -1;
      currentObject = null;
    }
  }

  public uint size() {
    uint ret = BrimetoBrasatecVisionPINVOKE.ICalibrationStepVector_size(swigCPtr);
    if (BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The index goes to native code unchecked; any exception the native side leaves pending is
  /// rethrown after the wrapper is built.
  /// </summary>
  public ICalibrationStepProxy getitem(int index) {
    IntPtr cPtr = BrimetoBrasatecVisionPINVOKE.ICalibrationStepVector_getitem(swigCPtr, index);
    // Items are non-owning: disposing one frees nothing, the container keeps the step.
    ICalibrationStepProxy ret = (cPtr == IntPtr.Zero) ? null : new ICalibrationStepProxy(cPtr, false);
    if (BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
