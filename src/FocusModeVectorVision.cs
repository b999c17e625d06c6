/*
 * Exposes a native vector of focus modes as a read-only, enumerable managed collection. Count and
 * the indexer forward to size and getitem, each of which makes one P/Invoke call and rethrows any
 * native error. The nested enumerator walks indices by calling these on every step, so no elements
 * are copied up front. The public constructor creates an owned empty native vector, while the
 * internal one wraps an existing pointer with whatever ownership the caller gives; Dispose deletes
 * only owned vectors and then zeroes the handle.
 */
using System ;
using System . Runtime . InteropServices ;
using System . Collections ;
using System . Collections . Generic ;
using Brimeto . Brasatec . DriverProxy . Common . Wrapper ;

namespace Brimeto . Brasatec . DriverProxy . Vision . Wrapper {
public class FocusModeVectorVision : global :: System . Collections . IEnumerable
    , global :: System . Collections . Generic . IEnumerable<FocusModeProxy>
{
  private HandleRef swigCPtr ;
  protected bool swigCMemOwn ;
  internal FocusModeVectorVision ( global :: System.IntPtr cPtr , bool cMemoryOwn )
  {
    swigCMemOwn = cMemoryOwn ;
    swigCPtr = new HandleRef ( this , cPtr ) ;
  }

  internal static HandleRef getCPtr ( FocusModeVectorVision obj )
  {
    return ( obj == null ) ? new HandleRef ( null , global :: System . IntPtr . Zero ) : obj . swigCPtr ;
  }

  ~FocusModeVectorVision ( )
  {
    Dispose ( ) ;
  }

  public virtual void Dispose ( )
  {
    lock ( this )
    {
      if ( swigCPtr . Handle != global :: System . IntPtr . Zero )
      {
        if ( swigCMemOwn )
        {
          // Clearing the flag and zeroing the handle keeps a second Dispose, such as the
          // finalizer's, from deleting the same vector twice.
          swigCMemOwn = false ;
          BrimetoBrasatecVisionPINVOKE . delete_FocusModeVectorVision ( swigCPtr ) ;
        }
        swigCPtr = new HandleRef ( null , global :: System . IntPtr . Zero ) ;
      }
      global :: System . GC . SuppressFinalize ( this ) ;
    }
  }

  public FocusModeProxy this [ int index ]  {
    get {
      return getitem ( index ) ;
    }
  }

  public int Count {
    get {
      // size returns uint; this int is what the indexer bounds and the enumerator compare against.
      return ( int ) size ( ) ;
    }
  }

    System . Collections . Generic . IEnumerator<FocusModeProxy> System . Collections . Generic . IEnumerable<FocusModeProxy> . GetEnumerator ( ) {
    return new FocusModeVectorVisionEnumerator ( this ) ;
  }

  System . Collections . IEnumerator System . Collections . IEnumerable . GetEnumerator ( ) {
    return new FocusModeVectorVisionEnumerator ( this ) ;
  }

  public FocusModeVectorVisionEnumerator GetEnumerator ( ) {
    return new FocusModeVectorVisionEnumerator ( this ) ;
  }

  public sealed class FocusModeVectorVisionEnumerator : global :: System . Collections . IEnumerator
      , global :: System . Collections . Generic . IEnumerator<FocusModeProxy>
  {
    private FocusModeVectorVision collectionRef ;
    private int currentIndex ;
    private object currentObject ;
    public FocusModeVectorVisionEnumerator ( FocusModeVectorVision collection ) {
      collectionRef = collection ;
      // Starting at -1 places the enumerator before the first element, so Current throws until
      // MoveNext succeeds.
      currentIndex = -1 ;
      currentObject = null ;
    }

      public FocusModeProxy Current {
      get {
        if ( currentIndex == -1 )
          throw new global :: System . InvalidOperationException ( "Enumeration not started." ) ;
        // With Count 3 the index stops at 2, because MoveNext refuses to step to 3; this branch
        // fires only if the native count has dropped below currentIndex + 1 after a move.
        if ( currentIndex > collectionRef . Count - 1 )
          throw new global :: System . InvalidOperationException ( "Enumeration finished." ) ;
        return ( FocusModeProxy ) currentObject ;
      }
    }

      object global :: System . Collections . IEnumerator . Current {
      get {
        return Current ;
      }
    }

    public bool MoveNext ( ) {
      // Count is re-read on every step, so each move costs a native size call plus a getitem call;
      // the fetched value is cached in currentObject for Current.
      int size = collectionRef . Count ;
      // Example with Count 2: from -1, 0 < 2 moves to 0, 1 < 2 moves to 1, then 2 < 2 is false and
      // the index stays at 1.
      bool moveOkay = ( currentIndex + 1 < size ) ;
      if ( moveOkay ) {
        currentIndex ++ ;
        currentObject = collectionRef [ currentIndex ] ;
      }
      return moveOkay ;
    }

    public void Reset ( ) {
      currentIndex = -1 ;
      currentObject = null ;
    }

    /// <summary>
    /// Disposing only rewinds to the not-started state; the native vector is untouched.
    /// </summary>
    public void Dispose() {
        currentIndex = -1;
        currentObject = null;
    }
  }

  public uint size ( ) {
    uint ret = BrimetoBrasatecVisionPINVOKE . FocusModeVectorVision_size ( swigCPtr ) ;
    if ( BrimetoBrasatecVisionPINVOKE . SWIGPendingException . Pending ) throw BrimetoBrasatecVisionPINVOKE . SWIGPendingException . Retrieve ( ) ;
    return ret ;
  }

  public FocusModeProxy getitem ( int index ) {
    // No bounds check happens on the managed side; whatever error the native call records is
    // rethrown on the next line.
    FocusModeProxy ret = ( FocusModeProxy ) BrimetoBrasatecVisionPINVOKE . FocusModeVectorVision_getitem ( swigCPtr , index ) ;
    if ( BrimetoBrasatecVisionPINVOKE . SWIGPendingException . Pending ) throw BrimetoBrasatecVisionPINVOKE . SWIGPendingException . Retrieve ( ) ;
    return ret ;
  }

  public FocusModeVectorVision ( ) : this ( BrimetoBrasatecVisionPINVOKE . new_FocusModeVectorVision ( ) , true )
  {
    // The native vector starts empty and is owned by this wrapper.
    if ( BrimetoBrasatecVisionPINVOKE . SWIGPendingException . Pending ) throw BrimetoBrasatecVisionPINVOKE . SWIGPendingException . Retrieve ( ) ;
  }

}

}
