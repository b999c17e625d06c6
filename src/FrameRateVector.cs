/*
 * Presents a native vector of frame rates as a read-only managed collection that foreach can walk.
 * The indexer and Count each cross into native code through getitem and size, which rethrow any
 * error the native call records. Enumeration asks for the count and the current element afresh on
 * every step rather than copying the vector. Instances made with the public constructor own a new
 * empty native vector and delete it on Dispose; the internal constructor wraps an existing pointer
 * with the ownership it is handed.
 */
using System ;
using System . Runtime . InteropServices ;
using System . Collections ;
using System . Collections . Generic ;

namespace Brimeto . Brasatec . DriverProxy . Vision . Wrapper {
public class FrameRateVector : global :: System . Collections . IEnumerable
    , global :: System . Collections . Generic . IEnumerable<FrameRateProxy>
{
  private HandleRef swigCPtr ;
  protected bool swigCMemOwn ;
  internal FrameRateVector ( global :: System.IntPtr cPtr , bool cMemoryOwn )
  {
    swigCMemOwn = cMemoryOwn ;
    swigCPtr = new HandleRef ( this , cPtr ) ;
  }

  internal static HandleRef getCPtr ( FrameRateVector obj )
  {
    return ( obj == null ) ? new HandleRef ( null , global :: System . IntPtr . Zero ) : obj . swigCPtr ;
  }

  ~FrameRateVector ( )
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
          // The flag is cleared before deletion and the handle zeroed after, so the finalizer
          // running after an explicit Dispose does nothing further.
          swigCMemOwn = false ;
          BrimetoBrasatecVisionPINVOKE . delete_FrameRateVector ( swigCPtr ) ;
        }
        swigCPtr = new HandleRef ( null , global :: System . IntPtr . Zero ) ;
      }
      global :: System . GC . SuppressFinalize ( this ) ;
    }
  }

  public FrameRateProxy this [ int index ]  {
    get {
      return getitem ( index ) ;
    }
  }

  public int Count {
    get {
      // Casts the unsigned native size to int for use as the loop bound.
      return ( int ) size ( ) ;
    }
  }

    System . Collections . Generic . IEnumerator<FrameRateProxy> System . Collections . Generic . IEnumerable<FrameRateProxy> . GetEnumerator ( ) {
    return new FrameRateVectorEnumerator ( this ) ;
  }

  System . Collections . IEnumerator System . Collections . IEnumerable . GetEnumerator ( ) {
    return new FrameRateVectorEnumerator ( this ) ;
  }

  /// <summary>
  /// This public overload lets foreach use the concrete enumerator type directly.
  /// </summary>
  public FrameRateVectorEnumerator GetEnumerator ( ) {
    return new FrameRateVectorEnumerator ( this ) ;
  }

  public sealed class FrameRateVectorEnumerator : global :: System . Collections . IEnumerator
      , global :: System . Collections . Generic . IEnumerator<FrameRateProxy>
  {
    private FrameRateVector collectionRef ;
    private int currentIndex ;
    private object currentObject ;
    public FrameRateVectorEnumerator ( FrameRateVector collection ) {
      collectionRef = collection ;
      // -1 means not started; Current throws until the first successful MoveNext.
      currentIndex = -1 ;
      currentObject = null ;
    }

      public FrameRateProxy Current {
      get {
        if ( currentIndex == -1 )
          throw new global :: System . InvalidOperationException ( "Enumeration not started." ) ;
        // Reached only when the native size has shrunk below currentIndex + 1 since the last move,
        // since MoveNext never steps past Count - 1.
        if ( currentIndex > collectionRef . Count - 1 )
          throw new global :: System . InvalidOperationException ( "Enumeration finished." ) ;
        return ( FrameRateProxy ) currentObject ;
      }
    }

      object global :: System . Collections . IEnumerator . Current {
      get {
        return Current ;
      }
    }

    public bool MoveNext ( ) {
      // Size is fetched again each step; one move therefore makes two native calls.
      int size = collectionRef . Count ;
      // For Count 1: from -1, 0 < 1 moves to 0; the next call tests 1 < 1, returns false and
      // leaves the index at 0.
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
    /// Resets the position like Reset; the collection and its native vector stay alive.
    /// </summary>
    public void Dispose() {
        currentIndex = -1;
        currentObject = null;
    }
  }

  public uint size ( ) {
    uint ret = BrimetoBrasatecVisionPINVOKE . FrameRateVector_size ( swigCPtr ) ;
    if ( BrimetoBrasatecVisionPINVOKE . SWIGPendingException . Pending ) throw BrimetoBrasatecVisionPINVOKE . SWIGPendingException . Retrieve ( ) ;
    return ret ;
  }

  public FrameRateProxy getitem ( int index ) {
    // The managed side does not check the index; a native error, if one is recorded, is rethrown
    // below.
    FrameRateProxy ret = ( FrameRateProxy ) BrimetoBrasatecVisionPINVOKE . FrameRateVector_getitem ( swigCPtr , index ) ;
    if ( BrimetoBrasatecVisionPINVOKE . SWIGPendingException . Pending ) throw BrimetoBrasatecVisionPINVOKE . SWIGPendingException . Retrieve ( ) ;
    return ret ;
  }

  public FrameRateVector ( ) : this ( BrimetoBrasatecVisionPINVOKE . new_FrameRateVector ( ) , true )
  {
    if ( BrimetoBrasatecVisionPINVOKE . SWIGPendingException . Pending ) throw BrimetoBrasatecVisionPINVOKE . SWIGPendingException . Retrieve ( ) ;
  }

}

}
