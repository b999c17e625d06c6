/*
 * Wraps a native focus-state-changed event object, built from a FocusStateProxy value whose state
 * can be read back through P/Invoke. The wrapper owns what it creates through the public
 * constructor, while the internal constructor takes ownership as given; disposal deletes only
 * owned objects and then zeroes the handle.
 */
using System ;
using System . Runtime . InteropServices ;

namespace Brimeto . Brasatec . DriverProxy . Vision . Wrapper {
public class FocusStateChangedEventProxy : global :: System . IDisposable {
  private HandleRef swigCPtr ;
  protected bool swigCMemOwn ;
  internal FocusStateChangedEventProxy ( global :: System.IntPtr cPtr , bool cMemoryOwn )
  {
    swigCMemOwn = cMemoryOwn ;
    swigCPtr = new HandleRef ( this , cPtr ) ;
  }

  /// <summary>
  /// A null argument yields a zero handle, so native calls receive a null pointer rather than a
  /// managed exception.
  /// </summary>
  internal static HandleRef getCPtr ( FocusStateChangedEventProxy obj )
  {
    return ( obj == null ) ? new HandleRef ( null , global :: System . IntPtr . Zero ) : obj . swigCPtr ;
  }

  ~FocusStateChangedEventProxy ( )
  {
    Dispose ( ) ;
  }

  public virtual void Dispose ( )
  {
    lock ( this )
    {
      // After the first Dispose the handle is zero, so a repeat call only suppresses finalization
      // again.
      if ( swigCPtr . Handle != global :: System . IntPtr . Zero )
      {
        if ( swigCMemOwn )
        {
          swigCMemOwn = false ;
          BrimetoBrasatecVisionPINVOKE . delete_FocusStateChangedEventProxy ( swigCPtr ) ;
        }
        swigCPtr = new HandleRef ( null , global :: System . IntPtr . Zero ) ;
      }
      global :: System . GC . SuppressFinalize ( this ) ;
    }
  }

  public override bool Equals ( object obj )
  {
    bool equal = false ;
    // Compares native addresses, not the state values, so separate native events with the same
    // state are not equal.
    if ( obj is FocusStateChangedEventProxy )
      equal = ( ( FocusStateChangedEventProxy ) obj ) . swigCPtr . Handle . ToInt64 ( ) == this . swigCPtr . Handle . ToInt64 ( ) ;
    return equal ;
  }

  public override int GetHashCode ( )
  {
    // Casts the address to int, keeping the hash consistent with Equals.
    return ( int ) swigCPtr . Handle . ToInt64 ( ) ;
  }

  /// <summary>
  /// The state goes over as its int value; any native error is rethrown once construction finishes.
  /// </summary>
  public FocusStateChangedEventProxy ( FocusStateProxy state ) : this ( BrimetoBrasatecVisionPINVOKE . new_FocusStateChangedEventProxy ( ( int ) state ) , true )
  {
    if ( BrimetoBrasatecVisionPINVOKE . SWIGPendingException . Pending ) throw BrimetoBrasatecVisionPINVOKE . SWIGPendingException . Retrieve ( ) ;
  }

  public FocusStateProxy getState ( ) {
    // The native int is cast back to the enum after the call, then checked for a pending native
    // error.
    FocusStateProxy ret = ( FocusStateProxy ) BrimetoBrasatecVisionPINVOKE . FocusStateChangedEventProxy_getState ( swigCPtr ) ;
    if ( BrimetoBrasatecVisionPINVOKE . SWIGPendingException . Pending ) throw BrimetoBrasatecVisionPINVOKE . SWIGPendingException . Retrieve ( ) ;
    return ret ;
  }

}

}
