/*
 * Exposes a native vector of requirement-type values to foreach and LINQ. The wrapper holds a
 * native pointer and an ownership flag. size and getitem each make one native call and rethrow any
 * exception the native side left pending. Enumerators keep a reference to the vector and read it
 * through those two calls, so the vector must stay undisposed while any enumerator is in use.
 */
namespace Brimeto.Brasatec.DriverProxy.Common.Wrapper {

using System;
using System.Runtime.InteropServices;
using System.Collections;
using System.Collections.Generic;
using Brimeto.Brasatec.DriverProxy.Vision.Wrapper;

/// <summary>
/// Read-only wrapper over a native vector of calibration requirement types. Each element is read
/// from native code one index at a time.
/// </summary>
public class CalibrationRequirementTypeVector : IEnumerable<CalibrationRequirementTypeProxy> {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  /// <summary>
  /// cMemoryOwn decides whether Dispose deletes the native vector;
  /// listSupportedCalibrationRequirementTypes passes true, so the wrapper frees the copy it
  /// receives.
  /// </summary>
  internal CalibrationRequirementTypeVector(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper maps to a zero handle instead of throwing, so native calls can take null.
  /// </summary>
  internal static HandleRef getCPtr(CalibrationRequirementTypeVector obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~CalibrationRequirementTypeVector() {
    Dispose();
  }

  /// <summary>
  /// The flag is cleared before the delete and the handle zeroed after it, so a second call or the
  /// finalizer deletes nothing more; the lock serializes an explicit call with the finalizer.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          BrimetoBrasatecVisionPINVOKE.delete_CalibrationRequirementTypeVector(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  IEnumerator<CalibrationRequirementTypeProxy> IEnumerable<CalibrationRequirementTypeProxy>.GetEnumerator() {
    return new CalibrationRequirementTypeVectorEnumerator(this);
  }

  IEnumerator IEnumerable.GetEnumerator() {
    return new CalibrationRequirementTypeVectorEnumerator(this);
  }

  /// <summary>
  /// foreach binds to this public overload and gets the concrete enumerator; the two explicit
  /// interface versions return the same type for interface callers.
  /// </summary>
  public CalibrationRequirementTypeVectorEnumerator GetEnumerator() {
    return new CalibrationRequirementTypeVectorEnumerator(this);
  }

  /// <summary>
  /// The size is read from the native vector on every step; Current returns the element cached by
  /// the last successful MoveNext.
  /// </summary>
  public sealed class CalibrationRequirementTypeVectorEnumerator : IEnumerator<CalibrationRequirementTypeProxy>, IDisposable, IEnumerator {
    private CalibrationRequirementTypeVector collectionRef;
    private int currentIndex;
    private object currentObject;

    public CalibrationRequirementTypeVectorEnumerator(CalibrationRequirementTypeVector collection) {
      collectionRef = collection;
      // -1 marks the position before the first element; the first successful MoveNext moves it to
      // 0.
      currentIndex = -1;
      currentObject = null;
    }

    public CalibrationRequirementTypeProxy Current {
      get {
        if (currentIndex == -1)
          throw new InvalidOperationException("Enumeration not started.");
        // A MoveNext that returns false leaves the index on the last element, so with size 2 the
        // index stays 1 and Current still returns that element; this branch is reached only if the
        // native vector shrank below the index.
        if (currentIndex > (int)collectionRef.size() - 1)
          throw new InvalidOperationException("Enumeration finished.");
        return (CalibrationRequirementTypeProxy)currentObject;
      }
    }

    object IEnumerator.Current {
      get {
        return Current;
      }
    }

    public bool MoveNext() {
      // Example: size 3 with index 2 gives 3 < 3, so MoveNext returns false and leaves the index
      // and cached value unchanged.
      int size = (int)collectionRef.size();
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

    /// <summary>
    /// Only the cursor is reset; the vector itself is never freed here.
    /// </summary>
    public void Dispose() {
      currentIndex = -1;
      currentObject = null;
    }
  }

  public uint size() {
    uint ret = BrimetoBrasatecVisionPINVOKE.CalibrationRequirementTypeVector_size(swigCPtr);
    if (BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The index is passed to native code unchecked, and the returned int is cast to the enum without
  /// checking that it names a member.
  /// </summary>
  public CalibrationRequirementTypeProxy getitem(int index) {
    CalibrationRequirementTypeProxy ret = (CalibrationRequirementTypeProxy)BrimetoBrasatecVisionPINVOKE.CalibrationRequirementTypeVector_getitem(swigCPtr, index);
    if (BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
