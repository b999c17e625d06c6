/*
 * Makes a native vector of frame types usable as an indexable, enumerable managed collection.
 * Reads go through size and getitem, each a single P/Invoke call followed by a rethrow of any
 * recorded native error. The nested enumerator tracks only an index and the last fetched element,
 * requesting both the count and the element from native code as it advances. Owned vectors,
 * created by the public constructor, are deleted on Dispose; the internal constructor wraps a
 * pointer with the ownership its caller chooses.
 */
using System ;
using System . Runtime . InteropServices ;
using System . Collections ;
using System . Collections . Generic ;
using Brimeto . Brasatec . DriverProxy . Common . Wrapper ;

namespace Brimeto . Brasatec . DriverProxy . Vision . Wrapper {
public class FrameTypeVector : global :: System . Collections . IEnumerable
    , global :: System . Collections . Generic . IEnumerable<FrameTypeProxy>
{
  private HandleRef swigCPtr ;
  protected bool swigCMemOwn ;
  internal FrameTypeVector ( global :: System.IntPtr cPtr , bool cMemoryOwn )
  {
    swigCMemOwn = cMemoryOwn ;
    swigCPtr = new HandleRef ( this , cPtr ) ;
  }

  internal static HandleRef getCPtr ( FrameTypeVector obj )
  {
    return ( obj == null ) ? new HandleRef ( null , global :: System . IntPtr . Zero ) : obj . swigCPtr ;
  }

  ~FrameTypeVector ( )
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
          // Dropping ownership before the delete, then zeroing the handle, makes repeated Dispose
          // calls harmless no-ops.
          swigCMemOwn = false ;
          BrimetoBrasatecVisionPINVOKE . delete_FrameTypeVector ( swigCPtr ) ;
        }
        swigCPtr = new HandleRef ( null , global :: System . IntPtr . Zero ) ;
      }
      global :: System . GC . SuppressFinalize ( this ) ;
    }
  }

  public FrameTypeProxy this [ int index ]  {
    get {
      return getitem ( index ) ;
    }
  }

  public int Count {
    get {
      // Converts the unsigned native count to int for the enumerator and for callers.
      return ( int ) size ( ) ;
    }
  }

    /// <summary>
    /// Both interface GetEnumerator forms and the public one return the same enumerator type, each
    /// starting fresh.
    /// </summary>
    System . Collections . Generic . IEnumerator<FrameTypeProxy> System . Collections . Generic . IEnumerable<FrameTypeProxy> . GetEnumerator ( ) {
    return new FrameTypeVectorEnumerator ( this ) ;
  }

  System . Collections . IEnumerator System . Collections . IEnumerable . GetEnumerator ( ) {
    return new FrameTypeVectorEnumerator ( this ) ;
  }

  public FrameTypeVectorEnumerator GetEnumerator ( ) {
    return new FrameTypeVectorEnumerator ( this ) ;
  }

  public sealed class FrameTypeVectorEnumerator : global :: System . Collections . IEnumerator
      , global :: System . Collections . Generic . IEnumerator<FrameTypeProxy>
  {
    private FrameTypeVector collectionRef ;
    private int currentIndex ;
    private object currentObject ;
    public FrameTypeVectorEnumerator ( FrameTypeVector collection ) {
      collectionRef = collection ;
      // The index starts before element 0, so reading Current first throws "Enumeration not
      // started."
      currentIndex = -1 ;
      currentObject = null ;
    }

      public FrameTypeProxy Current {
      get {
        if ( currentIndex == -1 )
          throw new global :: System . InvalidOperationException ( "Enumeration not started." ) ;
        // MoveNext stops at Count - 1, so this only fires if the native count drops after a
        // successful move.
        if ( currentIndex > collectionRef . Count - 1 )
          throw new global :: System . InvalidOperationException ( "Enumeration finished." ) ;
        return ( FrameTypeProxy ) currentObject ;
      }
    }

      object global :: System . Collections . IEnumerator . Current {
      get {
        return Current ;
      }
    }

    public bool MoveNext ( ) {
      // Each advance re-queries the size and fetches the next element, so changes to the native
      // vector are seen mid-enumeration.
      int size = collectionRef . Count ;
      // For an empty vector, 0 < 0 is false on the first call, so enumeration ends at once with
      // the index still -1.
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
    /// Puts the enumerator back to not started; the collection is not disposed.
    /// </summary>
    public void Dispose() {
        currentIndex = -1;
        currentObject = null;
    }
  }

  public uint size ( ) {
    uint ret = BrimetoBrasatecVisionPINVOKE . FrameTypeVector_size ( swigCPtr ) ;
    if ( BrimetoBrasatecVisionPINVOKE . SWIGPendingException . Pending ) throw BrimetoBrasatecVisionPINVOKE . SWIGPendingException . Retrieve ( ) ;
    return ret ;
  }

  public FrameTypeProxy getitem ( int index ) {
    // The index is handed to native code unchecked; a native error, if recorded, is rethrown next.
    FrameTypeProxy ret = ( FrameTypeProxy ) BrimetoBrasatecVisionPINVOKE . FrameTypeVector_getitem ( swigCPtr , index ) ;
    if ( BrimetoBrasatecVisionPINVOKE . SWIGPendingException . Pending ) throw BrimetoBrasatecVisionPINVOKE . SWIGPendingException . Retrieve ( ) ;
    return ret ;
  }

  public FrameTypeVector ( ) : this ( BrimetoBrasatecVisionPINVOKE . new_FrameTypeVector ( ) , true )
  {
    if ( BrimetoBrasatecVisionPINVOKE . SWIGPendingException . Pending ) throw BrimetoBrasatecVisionPINVOKE . SWIGPendingException . Retrieve ( ) ;
  }

}

}
