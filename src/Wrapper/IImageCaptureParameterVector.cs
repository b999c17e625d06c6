/*
 * Lets C# code count, index and enumerate a native vector of capture-parameter objects. Count and
 * the indexer call native code each time and cache nothing, so they always reflect the native
 * vector as it is at that moment. The nested enumerator walks indices 0 to Count-1 through the
 * indexer. Each element it yields is a non-owning proxy. Dispose, called directly or from the
 * finalizer, deletes the native vector only when this wrapper owns it.
 */
using System;
using System.Runtime.InteropServices;


using System.Collections;
using System.Collections.Generic;

namespace Brimeto.Brasatec.DriverProxy.Vision.Wrapper {

public class IImageCaptureParameterVector : IEnumerable<IImageCaptureParameterProxy>, IEnumerable
{
  /// <summary>
  /// Native pointer paired with this wrapper, so the wrapper stays reachable while a P/Invoke call
  /// is using the pointer.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True when this wrapper must delete the native vector. It is cleared before the delete, so a
  /// second Dispose never frees the vector twice.
  /// </summary>
  protected bool swigCMemOwn;

  internal IImageCaptureParameterVector(IntPtr cPtr, bool cMemoryOwn)
  {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Lets callers pass a possibly null wrapper to native code: null becomes a zero handle.
  /// </summary>
  internal static HandleRef getCPtr(IImageCaptureParameterVector obj)
  {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IImageCaptureParameterVector() {
    Dispose();
  }

  public virtual void Dispose()
  {
    // Locking on the instance makes overlapping Dispose calls run one after another.
    lock(this)
    {
      if(swigCPtr.Handle != IntPtr.Zero)
      {
        if (swigCMemOwn)
        {
          swigCMemOwn = false;
          BrimetoBrasatecVisionPINVOKE.delete_IImageCaptureParameterVector(swigCPtr);
        }
        // A zeroed handle makes later Dispose calls skip the delete.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

    public IImageCaptureParameterProxy this[int index]  
   {  
      get 
      {  
        return getitem(index);  
      }     
   }   
   
    public int Count {  
      get {
         // size() is unsigned, so a native count above int.MaxValue would turn negative in this
         // cast.
         return (int)size();
      }  
    } 

    System.Collections.Generic.IEnumerator<IImageCaptureParameterProxy> System.Collections.Generic.IEnumerable<IImageCaptureParameterProxy>.GetEnumerator() {
       return new IImageCaptureParameterVectorEnumerator(this);
    } 
  
    System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() {
       return new IImageCaptureParameterVectorEnumerator(this);
    } 

    public IImageCaptureParameterVectorEnumerator GetEnumerator() {
       return new IImageCaptureParameterVectorEnumerator(this);
    } 

    public sealed class IImageCaptureParameterVectorEnumerator : System.Collections.Generic.IEnumerator<IImageCaptureParameterProxy>, System.IDisposable, System.Collections.IEnumerator
    {  
      private IImageCaptureParameterVector collectionRef; 
      private int currentIndex; 
      private object currentObject; 
      public IImageCaptureParameterVectorEnumerator(IImageCaptureParameterVector collection) {  
        collectionRef = collection;  
        // -1 means "before the first element", so the first MoveNext moves to index 0.
        currentIndex = -1; 
        currentObject = null;
      } 
      
      public IImageCaptureParameterProxy Current { 
        get { 
          if (currentIndex == -1) {
            throw new System.InvalidOperationException("Enumeration not started.");
          }
          // A failed MoveNext leaves the index on the last element, so this throws only if the
          // native vector has shrunk since the last step.
          if (currentIndex > collectionRef.Count - 1) {
            throw new System.InvalidOperationException("Enumeration finished.");
          } 
          return (IImageCaptureParameterProxy)currentObject;
        } 
      } 

      object System.Collections.IEnumerator.Current {
        get {
          return Current;
        }
      }
      
      public bool MoveNext() {  
        // Count is read again on every step. With 3 elements the index goes -1, 0, 1, 2, and the
        // fourth call finds 3 < 3 false and returns false.
        int size = collectionRef.Count;
        bool moveOkay = (currentIndex+1 < size);
        if (moveOkay) {
          currentIndex++; 
          // The fetched proxy is kept so that reading Current makes no native call.
          currentObject = collectionRef[currentIndex];
        }
        return moveOkay; 
      }

      public void Reset() {  
        currentIndex = -1; 
        currentObject = null;
      }  

      /// <summary>
      /// Only resets the position. It does not dispose the vector or any proxy already returned.
      /// </summary>
      public void Dispose() {
        currentIndex = -1; 
        currentObject = null;
      }
    }
    				

  public uint size() {
    uint ret = BrimetoBrasatecVisionPINVOKE.IImageCaptureParameterVector_size(swigCPtr);
    // The P/Invoke layer records native failures as a pending exception. This check rethrows it in
    // managed code, right after the call that caused it.
    if (BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public IImageCaptureParameterProxy getitem(int index) {
    IntPtr cPtr = BrimetoBrasatecVisionPINVOKE.IImageCaptureParameterVector_getitem(swigCPtr, index);
    // The element proxy is built as non-owning, so disposing it leaves the native element alone. A
    // zero pointer becomes null.
    IImageCaptureParameterProxy ret = (cPtr == IntPtr.Zero) ? null : new IImageCaptureParameterProxy(cPtr, false);
    if (BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Creates an empty native vector that this wrapper owns and will delete on Dispose.
  /// </summary>
  public IImageCaptureParameterVector() : this(BrimetoBrasatecVisionPINVOKE.new_IImageCaptureParameterVector(), true) {
    if (BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecVisionPINVOKE.SWIGPendingException.Retrieve();
  }

}

}
