/*
 * Wraps a native focus-mode-changed event object so managed code can create one from a
 * FocusModeProxy value and read the mode back through P/Invoke calls. Each instance holds a handle
 * to the native object plus an ownership flag, and only owned instances delete the native object
 * when disposed or finalized.
 */
using System ;
using System . Runtime . InteropServices ;
using Brimeto . Brasatec . DriverProxy . Common . Wrapper ;

namespace Brimeto . Brasatec . DriverProxy . Vision . Wrapper {
public class FocusModeChangedEventProxy : global :: System . IDisposable {
  private HandleRef swigCPtr ;
  protected bool swigCMemOwn ;
  internal FocusModeChangedEventProxy ( global :: System.IntPtr cPtr , bool cMemoryOwn )
  {
    swigCMemOwn = cMemoryOwn ;
    swigCPtr = new HandleRef ( this , cPtr ) ;
  }

  /// <summary>
  /// Lets other wrappers pass this object into native calls; a null argument becomes a zero handle
  /// instead of throwing.
  /// </summary>
  internal static HandleRef getCPtr ( FocusModeChangedEventProxy obj )
  {
    return ( obj == null ) ? new HandleRef ( null , global :: System . IntPtr . Zero ) : obj . swigCPtr ;
  }

  ~FocusModeChangedEventProxy ( )
  {
    Dispose ( ) ;
  }

  public virtual void Dispose ( )
  {
    lock ( this )
    {
      // Zeroing the handle below makes any later Dispose, such as the finalizer's after an
      // explicit call, skip straight to SuppressFinalize.
      if ( swigCPtr . Handle != global :: System . IntPtr . Zero )
      {
        if ( swigCMemOwn )
        {
          swigCMemOwn = false ;
          BrimetoBrasatecVisionPINVOKE . delete_FocusModeChangedEventProxy ( swigCPtr ) ;
        }
        swigCPtr = new HandleRef ( null , global :: System . IntPtr . Zero ) ;
      }
      global :: System . GC . SuppressFinalize ( this ) ;
    }
  }

  public override bool Equals ( object obj )
  {
    bool equal = false ;
    // Equality is by native address, so two wrappers around one native object compare equal.
    if ( obj is FocusModeChangedEventProxy )
      equal = ( ( FocusModeChangedEventProxy ) obj ) . swigCPtr . Handle . ToInt64 ( ) == this . swigCPtr . Handle . ToInt64 ( ) ;
    return equal ;
  }

  public override int GetHashCode ( )
  {
    return ( int ) swigCPtr . Handle . ToInt64 ( ) ;
  }

  /// <summary>
  /// The enum travels as its int value, and the new native object is owned, so this wrapper deletes
  /// it on Dispose.
  /// </summary>
  public FocusModeChangedEventProxy ( FocusModeProxy mode ) : this ( BrimetoBrasatecVisionPINVOKE . new_FocusModeChangedEventProxy ( ( int ) mode ) , true )
  {
    if ( BrimetoBrasatecVisionPINVOKE . SWIGPendingException . Pending ) throw BrimetoBrasatecVisionPINVOKE . SWIGPendingException . Retrieve ( ) ;
  }

  public FocusModeProxy getMode ( )
  {
    FocusModeProxy ret = ( FocusModeProxy ) BrimetoBrasatecVisionPINVOKE . FocusModeChangedEventProxy_getMode ( swigCPtr ) ;
    // Any error the native call recorded is rethrown here before the value is returned.
    if ( BrimetoBrasatecVisionPINVOKE . SWIGPendingException . Pending ) throw BrimetoBrasatecVisionPINVOKE . SWIGPendingException . Retrieve ( ) ;
    return ret ;
  }
}

}
