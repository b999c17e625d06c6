/*
 * Binds every managed call into the BrimetoBrasatecVision native library. Each static extern maps
 * one managed name to one exported symbol, and proxy classes pass their HandleRef as the first
 * argument. Related or new native objects come back as raw IntPtr values for a wrapper to hold,
 * and enums cross as int. Lists come back as vector pointers that are read through paired size and
 * getitem entries, and calls back into managed code go through delegates handed over by
 * director_connect entries. Type initialization registers the error callbacks before any entry
 * runs, and SWIGPendingException carries each recorded error from the callback to the wrapper that
 * made the call.
 */
using System;
using System.Runtime.InteropServices;

namespace Brimeto.Brasatec.DriverProxy.Vision.Wrapper {

/// <summary>
/// The entry points of the native vision driver. Native code reports an error by calling one of
/// the callbacks registered from the static constructor, which sets the pending exception of the
/// calling thread; every wrapper checks it after its call.
/// </summary>
internal class BrimetoBrasatecVisionPINVOKE {

  /// <summary>
  /// One delegate type serves all five error slots, and each callback receives only a message
  /// string, which the marshaler copies out of native memory before the lambda runs. Which
  /// exception gets built depends solely on which slot a delegate fills in the registration call.
  /// </summary>
  public delegate void ExceptionDelegate(string message);

  /// <summary>
  /// Each delegate is kept in a static readonly field because native code holds only the function
  /// pointer made from it. A delegate that existed only as a temporary could be collected after
  /// registration, and the next native error would then call through a dead pointer. The lambda
  /// only records the exception; the throw happens later in the wrapper, after the native call has
  /// returned.
  /// </summary>
  private static readonly ExceptionDelegate applicationDelegate = message => SWIGPendingException.Set(new ApplicationException(message));
  private static readonly ExceptionDelegate argumentDelegate = message => SWIGPendingException.Set(new ArgumentException(message));
  /// <summary>
  /// Both argument exceptions are built with a null parameter name so that the native text lands in
  /// Message. Their single-string constructors would instead treat the text as the parameter name.
  /// </summary>
  private static readonly ExceptionDelegate argumentNullDelegate = message => SWIGPendingException.Set(new ArgumentNullException(null, message));
  private static readonly ExceptionDelegate argumentOutOfRangeDelegate = message => SWIGPendingException.Set(new ArgumentOutOfRangeException(null, message));
  /// <summary>
  /// The declaration order of these five fields has no effect on the mapping; only the argument
  /// order in the registration call does.
  /// </summary>
  private static readonly ExceptionDelegate invalidOperationDelegate = message => SWIGPendingException.Set(new InvalidOperationException(message));

  /// <summary>
  /// The library name has no extension, so the runtime applies the platform's usual file naming
  /// when it probes for it. The five delegates must arrive in this order: application, argument,
  /// argument-null, argument-out-of-range, invalid-operation. Because they share one delegate type,
  /// swapping two still compiles but makes native errors surface as the wrong exception type.
  /// </summary>
  [DllImport("BrimetoBrasatecVision", EntryPoint="SWIGRegisterExceptionCallbacks_BrimetoBrasatecVision")]
  private static extern void SWIGRegisterExceptionCallbacks_BrimetoBrasatecVision(ExceptionDelegate application, ExceptionDelegate argument, ExceptionDelegate argumentNull, ExceptionDelegate argumentOutOfRange, ExceptionDelegate invalidOperation);

  /// <summary>
  /// Because the class declares a static constructor, the runtime runs it just before the first
  /// access to any static member, and every extern below is such a member. The first native call
  /// from any proxy therefore registers the callbacks first. The field initializers above run
  /// before this body, so none of the five delegates is null when passed. If the library cannot be
  /// loaded here, type initialization fails and every later use of this class throws
  /// TypeInitializationException.
  /// </summary>
  static BrimetoBrasatecVisionPINVOKE() {
    SWIGRegisterExceptionCallbacks_BrimetoBrasatecVision(applicationDelegate, argumentDelegate, argumentNullDelegate, argumentOutOfRangeDelegate, invalidOperationDelegate);
  }

  /// <summary>
  /// One slot per thread, shared by every wrapper. The native callback fills it during a call and
  /// the wrapper reads it on the same thread right afterwards. An error raised during a call on one
  /// thread therefore never appears after a call on another thread.
  /// </summary>
  public class SWIGPendingException {
    /// <summary>
    /// ThreadStatic gives each thread its own copy of the field. The null initializer runs only on
    /// the thread that initializes the type, but null is also the default on every other thread, so
    /// all threads begin with an empty slot.
    /// </summary>
    [ThreadStatic]
    private static Exception pendingException = null;

    /// <summary>
    /// Reading this does not clear the slot. A true result must be followed by Retrieve; otherwise
    /// the same exception stays and is reported again after the next native call on this thread.
    /// </summary>
    public static bool Pending {
      get { return pendingException != null; }
    }

    /// <summary>
    /// Overwrites without checking, so if one native call reports two errors, only the last one
    /// reaches the caller.
    /// </summary>
    public static void Set(Exception e) {
      pendingException = e;
    }

    /// <summary>
    /// Takes and clears in one step, which lets each wrapper throw the result directly. The slot is
    /// empty again before the throw, so the next call on this thread starts clean. With nothing
    /// pending it returns null, which is why wrappers ask Pending first.
    /// </summary>
    public static Exception Retrieve() {
      Exception e = pendingException;
      pendingException = null;
      return e;
    }
  }

  /// <summary>
  /// Sequential layout keeps the fields in declared order, pointer then 32-bit size, and the native
  /// struct that the image stream and frame decoder entries take by value must match it. In a
  /// 64-bit process the struct takes 16 bytes: 8 for the pointer, 4 for the size and 4 of trailing
  /// padding. In a 32-bit process it takes 8.
  /// </summary>
  [StructLayout(LayoutKind.Sequential)]
  public struct ArrayAndSizeBundle {
    /// <summary>
    /// Only this address crosses the boundary, never the data behind it. The memory must therefore
    /// stay in place for the whole call: use a pinned managed array or an unmanaged buffer, not an
    /// array the garbage collector may move.
    /// </summary>
    public IntPtr array;
    /// <summary>
    /// Unsigned, so a managed int length needs a cast before it is stored, and a negative length
    /// cannot be expressed. The unit it counts is defined by the native function that receives the
    /// bundle.
    /// </summary>
    public uint size;

    public ArrayAndSizeBundle(IntPtr array, uint size) {
      this.array = array;
      this.size = size;
    }
  }

  /// <summary>
  /// Upcast entries take and return raw IntPtr values rather than HandleRef, so nothing keeps a
  /// source wrapper alive across them. The caller must keep the object that owns the input pointer
  /// alive until the result has been wrapped.
  /// </summary>
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_IBrasatecVisionProxy_SWIGUpcast")]
  public static extern IntPtr IBrasatecVisionProxy_SWIGUpcast(IntPtr cPtr);
  /// <summary>
  /// Each delete_ entry frees the native object behind its handle. The contract proxies in this
  /// document call theirs only while they own the object, and zero their handle immediately
  /// afterwards. Only one wrapper per native object should therefore be created as its owner.
  /// </summary>
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_delete_IBrasatecVisionProxy")]
  public static extern void delete_IBrasatecVisionProxy(HandleRef self);
  /// <summary>
  /// Returns a bare pointer whose signature records no owner. The wrapper built on it carries that
  /// choice in its ownership flag, and that flag decides whether the matching delete_ entry is ever
  /// called.
  /// </summary>
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_IBrasatecVisionProxy_listAvailableCameras")]
  public static extern IntPtr IBrasatecVisionProxy_listAvailableCameras(HandleRef self);
  /// <summary>
  /// bool uses default marshaling: a 4-byte value in which any nonzero value means true. The native
  /// export must therefore return a 32-bit boolean. The int argument is an enum value passed as its
  /// integer.
  /// </summary>
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_IBrasatecVisionProxy_hasCamera")]
  public static extern bool IBrasatecVisionProxy_hasCamera(HandleRef self, int cameraInformation);
  /// <summary>
  /// The id travels as a plain int by value; like every int argument in this class, the managed
  /// side passes it on without checking.
  /// </summary>
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_IBrasatecVisionProxy_getCamera")]
  public static extern IntPtr IBrasatecVisionProxy_getCamera(HandleRef self, int cameraId);
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_IBrasatecVisionProxy_CreateFrameDecoder")]
  public static extern IntPtr IBrasatecVisionProxy_CreateFrameDecoder(HandleRef self, int type);
  /// <summary>
  /// Entries whose single parameter is named iObj take one object handle and return one raw pointer
  /// for the type named in the entry. Many entries below share this shape, covering features,
  /// capture parameters, properties, images and calibrations. Each result is wrapped with an
  /// ownership flag that the caller chooses.
  /// </summary>
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_IBrasatecVisionProxy_getBrasatecVision")]
  public static extern IntPtr IBrasatecVisionProxy_getBrasatecVision(HandleRef iObj);
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_delete_ICameraProxy")]
  public static extern void delete_ICameraProxy(HandleRef self);
  /// <summary>
  /// Enum results cross as int. Casting the int back to a C# enum never fails, even for a value the
  /// enum does not name, so code that switches on the result needs a default branch.
  /// </summary>
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_ICameraProxy_getCameraInfo")]
  public static extern int ICameraProxy_getCameraInfo(HandleRef self);
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_ICameraProxy_hasProperty")]
  public static extern bool ICameraProxy_hasProperty(HandleRef self, int type);
  /// <summary>
  /// Takes the same type integer as hasProperty and returns a raw property pointer. Its lifetime
  /// and ownership are set by the wrapper the caller builds on it.
  /// </summary>
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_ICameraProxy_getProperty")]
  public static extern IntPtr ICameraProxy_getProperty(HandleRef self, int type);
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_ICameraProxy_hasFeature")]
  public static extern bool ICameraProxy_hasFeature(HandleRef self, int type);
  /// <summary>
  /// Features use the same has-then-get pair as properties, keyed by an int type value, and the
  /// feature comes back as a raw pointer.
  /// </summary>
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_ICameraProxy_getFeature")]
  public static extern IntPtr ICameraProxy_getFeature(HandleRef self, int type);
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_delete_ICameraFeatureProxy")]
  public static extern void delete_ICameraFeatureProxy(HandleRef self);
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_ICameraFeatureProxy_getFeatureType")]
  public static extern int ICameraFeatureProxy_getFeatureType(HandleRef self);
  /// <summary>
  /// List entries return a raw pointer and no count. The contents can be read only after wrapping,
  /// through the size and getitem entries of a vector type.
  /// </summary>
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_ICameraFeatureProxy_listSupportedCaptureParameterTypes")]
  public static extern IntPtr ICameraFeatureProxy_listSupportedCaptureParameterTypes(HandleRef self);
  /// <summary>
  /// isSupported takes a capture parameter type as an int and answers with a 4-byte boolean. A
  /// caller can use it to check a type before passing it to createCaptureParameter.
  /// </summary>
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_ICameraFeatureProxy_isSupported")]
  public static extern bool ICameraFeatureProxy_isSupported(HandleRef self, int captureParameterType);
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_ICameraFeatureProxy_createCaptureParameter")]
  public static extern IntPtr ICameraFeatureProxy_createCaptureParameter(HandleRef self, int type);
  /// <summary>
  /// The first of four iObj entries on camera features, one per feature kind named in the entry.
  /// Each takes the general feature handle and returns a raw pointer for the specific kind.
  /// </summary>
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_ICameraFeatureProxy_getCameraFeatureImage")]
  public static extern IntPtr ICameraFeatureProxy_getCameraFeatureImage(HandleRef iObj);
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_ICameraFeatureProxy_getCameraFeatureVideo")]
  public static extern IntPtr ICameraFeatureProxy_getCameraFeatureVideo(HandleRef iObj);
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_ICameraFeatureProxy_getCameraFeatureFocus")]
  public static extern IntPtr ICameraFeatureProxy_getCameraFeatureFocus(HandleRef iObj);
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_ICameraFeatureProxy_getCameraFeaturePanorama")]
  public static extern IntPtr ICameraFeatureProxy_getCameraFeaturePanorama(HandleRef iObj);
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_ICameraFeatureImageProxy_SWIGUpcast")]
  public static extern IntPtr ICameraFeatureImageProxy_SWIGUpcast(IntPtr cPtr);
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_delete_ICameraFeatureImageProxy")]
  public static extern void delete_ICameraFeatureImageProxy(HandleRef self);
  /// <summary>
  /// The __SWIG_0 and __SWIG_1 suffixes give the two captureImage forms distinct exported symbols:
  /// the first takes only self, the second also a capture parameter handle. A C# overload cannot
  /// choose between exports by itself, so each managed name spells out its suffix.
  /// </summary>
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_ICameraFeatureImageProxy_captureImage__SWIG_0")]
  public static extern IntPtr ICameraFeatureImageProxy_captureImage__SWIG_0(HandleRef self);
  /// <summary>
  /// The parameter handle is a HandleRef, so its wrapper stays alive for the duration of the call.
  /// Nothing in the signature says native code keeps the pointer afterwards, so treat it as
  /// borrowed only for the call.
  /// </summary>
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_ICameraFeatureImageProxy_captureImage__SWIG_1")]
  public static extern IntPtr ICameraFeatureImageProxy_captureImage__SWIG_1(HandleRef self, HandleRef captureParameters);
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_ICameraFeatureVideoProxy_SWIGUpcast")]
  public static extern IntPtr ICameraFeatureVideoProxy_SWIGUpcast(IntPtr cPtr);
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_delete_ICameraFeatureVideoProxy")]
  public static extern void delete_ICameraFeatureVideoProxy(HandleRef self);
  /// <summary>
  /// Listeners are passed as HandleRef, which keeps the listener wrapper alive only during this
  /// call. If native code keeps the pointer for later notifications, the managed listener must stay
  /// referenced until the matching remove call. That remove call must be given a handle to the same
  /// native listener.
  /// </summary>
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_ICameraFeatureVideoProxy_addVideoStreamingUpdateListener")]
  public static extern void ICameraFeatureVideoProxy_addVideoStreamingUpdateListener(HandleRef self, HandleRef listener);
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_ICameraFeatureVideoProxy_removeVideoStreamingUpdateListener")]
  public static extern void ICameraFeatureVideoProxy_removeVideoStreamingUpdateListener(HandleRef self, HandleRef listener);
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_ICameraFeatureVideoProxy_addStreamingStateChangedListener")]
  public static extern void ICameraFeatureVideoProxy_addStreamingStateChangedListener(HandleRef self, HandleRef listener);
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_ICameraFeatureVideoProxy_removeStreamingStateChangedListener")]
  public static extern void ICameraFeatureVideoProxy_removeStreamingStateChangedListener(HandleRef self, HandleRef listener);
  /// <summary>
  /// Streaming state comes back as an enum integer. startVideo, stopVideo and changeVideo return
  /// nothing, so their failures show up only through the pending slot.
  /// </summary>
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_ICameraFeatureVideoProxy_getVideoStreamingState")]
  public static extern int ICameraFeatureVideoProxy_getVideoStreamingState(HandleRef self);
  /// <summary>
  /// Starting and changing video both take a capture parameter handle, borrowed for the call like
  /// the one passed to captureImage.
  /// </summary>
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_ICameraFeatureVideoProxy_startVideo")]
  public static extern void ICameraFeatureVideoProxy_startVideo(HandleRef self, HandleRef captureParameters);
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_ICameraFeatureVideoProxy_stopVideo")]
  public static extern void ICameraFeatureVideoProxy_stopVideo(HandleRef self);
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_ICameraFeatureVideoProxy_changeVideo")]
  public static extern void ICameraFeatureVideoProxy_changeVideo(HandleRef self, HandleRef captureParameters);
  /// <summary>
  /// The getter returns a raw communicator pointer while the setter takes a HandleRef. A
  /// communicator fetched here must therefore be wrapped before it can be passed back.
  /// </summary>
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_ICameraFeatureVideoProxy_getCommunicator")]
  public static extern IntPtr ICameraFeatureVideoProxy_getCommunicator(HandleRef self);
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_ICameraFeatureVideoProxy_setCommunicator")]
  public static extern void ICameraFeatureVideoProxy_setCommunicator(HandleRef self, HandleRef communicator);
  /// <summary>
  /// The two doubles, named ha and va, travel by value. The result is a raw pointer, and the caller
  /// wraps the one returned by each call.
  /// </summary>
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_ICameraFeatureVideoProxy_getImageCalibration")]
  public static extern IntPtr ICameraFeatureVideoProxy_getImageCalibration(HandleRef self, double ha, double va);
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_ICameraFeaturePanoramaProxy_SWIGUpcast")]
  public static extern IntPtr ICameraFeaturePanoramaProxy_SWIGUpcast(IntPtr cPtr);
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_delete_ICameraFeaturePanoramaProxy")]
  public static extern void delete_ICameraFeaturePanoramaProxy(HandleRef self);
  /// <summary>
  /// Panorama image, state and status listeners each have their own add and remove entry, all
  /// taking the listener as a HandleRef under the lifetime rule described for video listeners.
  /// </summary>
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_ICameraFeaturePanoramaProxy_addPanoramaImageListener")]
  public static extern void ICameraFeaturePanoramaProxy_addPanoramaImageListener(HandleRef self, HandleRef panoramaImageListener);
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_ICameraFeaturePanoramaProxy_removePanoramaImageListener")]
  public static extern void ICameraFeaturePanoramaProxy_removePanoramaImageListener(HandleRef self, HandleRef panoramaImageListener);
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_ICameraFeaturePanoramaProxy_addPanoramaStateListener")]
  public static extern void ICameraFeaturePanoramaProxy_addPanoramaStateListener(HandleRef self, HandleRef panoramaStateListener);
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_ICameraFeaturePanoramaProxy_removePanoramaStateListener")]
  public static extern void ICameraFeaturePanoramaProxy_removePanoramaStateListener(HandleRef self, HandleRef panoramaStateListener);
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_ICameraFeaturePanoramaProxy_addPanoramaStatusListener")]
  public static extern void ICameraFeaturePanoramaProxy_addPanoramaStatusListener(HandleRef self, HandleRef panoramaStatusListener);
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_ICameraFeaturePanoramaProxy_removePanoramaStatusListener")]
  public static extern void ICameraFeaturePanoramaProxy_removePanoramaStatusListener(HandleRef self, HandleRef panoramaStatusListener);
  /// <summary>
  /// startPanorama and stopPanorama return nothing, so any failure is reported only through the
  /// pending slot after the call.
  /// </summary>
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_ICameraFeaturePanoramaProxy_startPanorama")]
  public static extern void ICameraFeaturePanoramaProxy_startPanorama(HandleRef self, HandleRef captureParameters);
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_ICameraFeaturePanoramaProxy_stopPanorama")]
  public static extern void ICameraFeaturePanoramaProxy_stopPanorama(HandleRef self);
  /// <summary>
  /// Takes the same kind of capture parameter handle as startPanorama, but returns a raw pointer
  /// instead of nothing.
  /// </summary>
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_ICameraFeaturePanoramaProxy_estimatePanorama")]
  public static extern IntPtr ICameraFeaturePanoramaProxy_estimatePanorama(HandleRef self, HandleRef captureParameters);
  /// <summary>
  /// Panorama state comes back as an enum integer, cast back by the caller.
  /// </summary>
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_ICameraFeaturePanoramaProxy_getPanoramaState")]
  public static extern int ICameraFeaturePanoramaProxy_getPanoramaState(HandleRef self);
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_ICameraFeatureFocusProxy_SWIGUpcast")]
  public static extern IntPtr ICameraFeatureFocusProxy_SWIGUpcast(IntPtr cPtr);
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_delete_ICameraFeatureFocusProxy")]
  public static extern void delete_ICameraFeatureFocusProxy(HandleRef self);
  /// <summary>
  /// Focus state, focus value and focus mode each have a separate add and remove pair. All of them
  /// pass listeners as HandleRef, under the same lifetime rule as the video listeners.
  /// </summary>
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_ICameraFeatureFocusProxy_addFocusStateChangedListener")]
  public static extern void ICameraFeatureFocusProxy_addFocusStateChangedListener(HandleRef self, HandleRef listener);
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_ICameraFeatureFocusProxy_removeFocusStateChangedListener")]
  public static extern void ICameraFeatureFocusProxy_removeFocusStateChangedListener(HandleRef self, HandleRef listener);
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_ICameraFeatureFocusProxy_addFocusChangedListener")]
  public static extern void ICameraFeatureFocusProxy_addFocusChangedListener(HandleRef self, HandleRef listener);
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_ICameraFeatureFocusProxy_removeFocusChangedListener")]
  public static extern void ICameraFeatureFocusProxy_removeFocusChangedListener(HandleRef self, HandleRef listener);
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_ICameraFeatureFocusProxy_addFocusModeChangedListener")]
  public static extern void ICameraFeatureFocusProxy_addFocusModeChangedListener(HandleRef self, HandleRef listener);
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_ICameraFeatureFocusProxy_removeFocusModeChangedListener")]
  public static extern void ICameraFeatureFocusProxy_removeFocusModeChangedListener(HandleRef self, HandleRef listener);
  /// <summary>
  /// Current focus state and focus mode both come back as enum integers.
  /// </summary>
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_ICameraFeatureFocusProxy_getCurrentFocusState")]
  public static extern int ICameraFeatureFocusProxy_getCurrentFocusState(HandleRef self);
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_ICameraFeatureFocusProxy_getFocusMode")]
  public static extern int ICameraFeatureFocusProxy_getFocusMode(HandleRef self);
  /// <summary>
  /// Focus modes cross as ints, and nothing on the managed side validates the value passed here.
  /// isFocusModeSupported and listSupportedFocusModes let a caller check a mode first.
  /// </summary>
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_ICameraFeatureFocusProxy_setFocusMode")]
  public static extern void ICameraFeatureFocusProxy_setFocusMode(HandleRef self, int focusMode);
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_ICameraFeatureFocusProxy_listSupportedFocusModes")]
  public static extern IntPtr ICameraFeatureFocusProxy_listSupportedFocusModes(HandleRef self);
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_ICameraFeatureFocusProxy_isFocusModeSupported")]
  public static extern bool ICameraFeatureFocusProxy_isFocusModeSupported(HandleRef self, int focusMode);
  /// <summary>
  /// Minimum, maximum and current position step are all ints. Nothing here clamps the value given
  /// to setPositionStep to the reported minimum and maximum.
  /// </summary>
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_ICameraFeatureFocusProxy_getMinimumPositionStep")]
  public static extern int ICameraFeatureFocusProxy_getMinimumPositionStep(HandleRef self);
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_ICameraFeatureFocusProxy_getMaximumPositionStep")]
  public static extern int ICameraFeatureFocusProxy_getMaximumPositionStep(HandleRef self);
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_ICameraFeatureFocusProxy_setPositionStep")]
  public static extern void ICameraFeatureFocusProxy_setPositionStep(HandleRef self, int positionStep);
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_ICameraFeatureFocusProxy_getPositionStep")]
  public static extern int ICameraFeatureFocusProxy_getPositionStep(HandleRef self);
  /// <summary>
  /// The distance travels by value as a double, and getCurrentFocusDistance returns one; these
  /// declarations fix no unit for it.
  /// </summary>
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_ICameraFeatureFocusProxy_focusToDistance")]
  public static extern void ICameraFeatureFocusProxy_focusToDistance(HandleRef self, double distance);
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_ICameraFeatureFocusProxy_getCurrentFocusDistance")]
  public static extern double ICameraFeatureFocusProxy_getCurrentFocusDistance(HandleRef self);
  /// <summary>
  /// Capture parameters follow the common pattern: a delete_ entry for owners, a getType that
  /// returns an enum integer, and one iObj entry per concrete parameter kind.
  /// </summary>
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_delete_ICaptureParameterProxy")]
  public static extern void delete_ICaptureParameterProxy(HandleRef self);
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_ICaptureParameterProxy_getType")]
  public static extern int ICaptureParameterProxy_getType(HandleRef self);
  /// <summary>
  /// One iObj entry per capture parameter kind, from brightness through panorama exposure mode.
  /// Each returns a raw pointer for the kind named in the entry.
  /// </summary>
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_ICaptureParameterProxy_getCaptureParameterBrightness")]
  public static extern IntPtr ICaptureParameterProxy_getCaptureParameterBrightness(HandleRef iObj);
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_ICaptureParameterProxy_getCaptureParameterFrame")]
  public static extern IntPtr ICaptureParameterProxy_getCaptureParameterFrame(HandleRef iObj);
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_ICaptureParameterProxy_getCaptureParameterFrameRateMaximum")]
  public static extern IntPtr ICaptureParameterProxy_getCaptureParameterFrameRateMaximum(HandleRef iObj);
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_ICaptureParameterProxy_getCaptureParameterPanoramaOverlap")]
  public static extern IntPtr ICaptureParameterProxy_getCaptureParameterPanoramaOverlap(HandleRef iObj);
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_ICaptureParameterProxy_getCaptureParameterImageFormat")]
  public static extern IntPtr ICaptureParameterProxy_getCaptureParameterImageFormat(HandleRef iObj);
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_ICaptureParameterProxy_getCaptureParameterImageResolution")]
  public static extern IntPtr ICaptureParameterProxy_getCaptureParameterImageResolution(HandleRef iObj);
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_ICaptureParameterProxy_getCaptureParameterOpticalZoom")]
  public static extern IntPtr ICaptureParameterProxy_getCaptureParameterOpticalZoom(HandleRef iObj);
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_ICaptureParameterProxy_getCaptureParameterSharpness")]
  public static extern IntPtr ICaptureParameterProxy_getCaptureParameterSharpness(HandleRef iObj);
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_ICaptureParameterProxy_getCaptureParameterVideoQuality")]
  public static extern IntPtr ICaptureParameterProxy_getCaptureParameterVideoQuality(HandleRef iObj);
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_ICaptureParameterProxy_getCaptureParameterVideoDigitalZoom")]
  public static extern IntPtr ICaptureParameterProxy_getCaptureParameterVideoDigitalZoom(HandleRef iObj);
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_ICaptureParameterProxy_getCaptureParameterVideoResolution")]
  public static extern IntPtr ICaptureParameterProxy_getCaptureParameterVideoResolution(HandleRef iObj);
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_ICaptureParameterProxy_getCaptureParameterWhiteBalance")]
  public static extern IntPtr ICaptureParameterProxy_getCaptureParameterWhiteBalance(HandleRef iObj);
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_ICaptureParameterProxy_getCaptureParameterBrightnessReferenceWindow")]
  public static extern IntPtr ICaptureParameterProxy_getCaptureParameterBrightnessReferenceWindow(HandleRef iObj);
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_ICaptureParameterProxy_getCaptureParameterPanoramaResolution")]
  public static extern IntPtr ICaptureParameterProxy_getCaptureParameterPanoramaResolution(HandleRef iObj);
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_ICaptureParameterProxy_getCaptureParameterDynamicRange")]
  public static extern IntPtr ICaptureParameterProxy_getCaptureParameterDynamicRange(HandleRef iObj);
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_ICaptureParameterProxy_getCaptureParameterPanoramaExposureMode")]
  public static extern IntPtr ICaptureParameterProxy_getCaptureParameterPanoramaExposureMode(HandleRef iObj);
  /// <summary>
  /// Image, panoramic and video capture parameters each have only an upcast and a delete_ entry in
  /// this class, with no methods of their own.
  /// </summary>
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_IImageCaptureParameterProxy_SWIGUpcast")]
  public static extern IntPtr IImageCaptureParameterProxy_SWIGUpcast(IntPtr cPtr);
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_delete_IImageCaptureParameterProxy")]
  public static extern void delete_IImageCaptureParameterProxy(HandleRef self);
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_IPanoramicCaptureParameterProxy_SWIGUpcast")]
  public static extern IntPtr IPanoramicCaptureParameterProxy_SWIGUpcast(IntPtr cPtr);
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_delete_IPanoramicCaptureParameterProxy")]
  public static extern void delete_IPanoramicCaptureParameterProxy(HandleRef self);
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_IVideoCaptureParameterProxy_SWIGUpcast")]
  public static extern IntPtr IVideoCaptureParameterProxy_SWIGUpcast(IntPtr cPtr);
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_delete_IVideoCaptureParameterProxy")]
  public static extern void delete_IVideoCaptureParameterProxy(HandleRef self);
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_delete_ICaptureParameterBrightnessProxy")]
  public static extern void delete_ICaptureParameterBrightnessProxy(HandleRef self);
  /// <summary>
  /// Brightness bounds and value are ints. setBrightness forwards its argument unchanged, so
  /// keeping it between getMinBrightness and getMaxBrightness is up to the caller and native code.
  /// </summary>
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_ICaptureParameterBrightnessProxy_getMinBrightness")]
  public static extern int ICaptureParameterBrightnessProxy_getMinBrightness(HandleRef self);
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_ICaptureParameterBrightnessProxy_getMaxBrightness")]
  public static extern int ICaptureParameterBrightnessProxy_getMaxBrightness(HandleRef self);
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_ICaptureParameterBrightnessProxy_getBrightness")]
  public static extern int ICaptureParameterBrightnessProxy_getBrightness(HandleRef self);
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_ICaptureParameterBrightnessProxy_setBrightness")]
  public static extern void ICaptureParameterBrightnessProxy_setBrightness(HandleRef self, int brightness);
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_delete_ICaptureParameterBrightnessReferenceWindowProxy")]
  public static extern void delete_ICaptureParameterBrightnessReferenceWindowProxy(HandleRef self);
  /// <summary>
  /// The reference window is described by three doubles: center column, center row and window size,
  /// each with a getter and a setter. No managed code checks them against any range.
  /// </summary>
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_ICaptureParameterBrightnessReferenceWindowProxy_getNormalizedCenterColumn")]
  public static extern double ICaptureParameterBrightnessReferenceWindowProxy_getNormalizedCenterColumn(HandleRef self);
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_ICaptureParameterBrightnessReferenceWindowProxy_setNormalizedCenterColumn")]
  public static extern void ICaptureParameterBrightnessReferenceWindowProxy_setNormalizedCenterColumn(HandleRef self, double value);
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_ICaptureParameterBrightnessReferenceWindowProxy_getNormalizedCenterRow")]
  public static extern double ICaptureParameterBrightnessReferenceWindowProxy_getNormalizedCenterRow(HandleRef self);
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_ICaptureParameterBrightnessReferenceWindowProxy_setNormalizedCenterRow")]
  public static extern void ICaptureParameterBrightnessReferenceWindowProxy_setNormalizedCenterRow(HandleRef self, double value);
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_ICaptureParameterBrightnessReferenceWindowProxy_getNormalizedWindowSize")]
  public static extern double ICaptureParameterBrightnessReferenceWindowProxy_getNormalizedWindowSize(HandleRef self);
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_ICaptureParameterBrightnessReferenceWindowProxy_setNormalizedWindowSize")]
  public static extern void ICaptureParameterBrightnessReferenceWindowProxy_setNormalizedWindowSize(HandleRef self, double value);
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_ICaptureParameterDynamicRangeProxy_SWIGUpcast")]
  public static extern IntPtr ICaptureParameterDynamicRangeProxy_SWIGUpcast(IntPtr cPtr);
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_delete_ICaptureParameterDynamicRangeProxy")]
  public static extern void delete_ICaptureParameterDynamicRangeProxy(HandleRef self);
  /// <summary>
  /// Dynamic range is a single enum integer with a getter and a setter.
  /// </summary>
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_ICaptureParameterDynamicRangeProxy_getDynamicRange")]
  public static extern int ICaptureParameterDynamicRangeProxy_getDynamicRange(HandleRef self);
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_ICaptureParameterDynamicRangeProxy_setDynamicRange")]
  public static extern void ICaptureParameterDynamicRangeProxy_setDynamicRange(HandleRef self, int dynamicRange);
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_ICaptureParameterFrameProxy_SWIGUpcast")]
  public static extern IntPtr ICaptureParameterFrameProxy_SWIGUpcast(IntPtr cPtr);
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_delete_ICaptureParameterFrameProxy")]
  public static extern void delete_ICaptureParameterFrameProxy(HandleRef self);
  /// <summary>
  /// listAllFrameTypes returns a list pointer. createFrame, getFrame and getDefaultFrame return raw
  /// frame pointers, while setFrame takes a frame as HandleRef, so a frame must be wrapped before
  /// it can be set.
  /// </summary>
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_ICaptureParameterFrameProxy_listAllFrameTypes")]
  public static extern IntPtr ICaptureParameterFrameProxy_listAllFrameTypes(HandleRef self);
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_ICaptureParameterFrameProxy_createFrame")]
  public static extern IntPtr ICaptureParameterFrameProxy_createFrame(HandleRef self, int frameType);
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_ICaptureParameterFrameProxy_getFrame")]
  public static extern IntPtr ICaptureParameterFrameProxy_getFrame(HandleRef self);
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_ICaptureParameterFrameProxy_setFrame")]
  public static extern void ICaptureParameterFrameProxy_setFrame(HandleRef self, HandleRef frame);
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_ICaptureParameterFrameProxy_getDefaultFrame")]
  public static extern IntPtr ICaptureParameterFrameProxy_getDefaultFrame(HandleRef self);
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_ICaptureParameterFrameRateMaximumProxy_SWIGUpcast")]
  public static extern IntPtr ICaptureParameterFrameRateMaximumProxy_SWIGUpcast(IntPtr cPtr);
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_delete_ICaptureParameterFrameRateMaximumProxy")]
  public static extern void delete_ICaptureParameterFrameRateMaximumProxy(HandleRef self);
  /// <summary>
  /// Frame rates are ints. The supported list comes back as a pointer and isSupported tests one
  /// rate. Image formats, resolutions, white balance and exposure modes below use the same shape.
  /// </summary>
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_ICaptureParameterFrameRateMaximumProxy_listSupportedFrameRates")]
  public static extern IntPtr ICaptureParameterFrameRateMaximumProxy_listSupportedFrameRates(HandleRef self);
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_ICaptureParameterFrameRateMaximumProxy_isSupported")]
  public static extern bool ICaptureParameterFrameRateMaximumProxy_isSupported(HandleRef self, int frameRate);
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_ICaptureParameterFrameRateMaximumProxy_getFrameRateMaximum")]
  public static extern int ICaptureParameterFrameRateMaximumProxy_getFrameRateMaximum(HandleRef self);
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_ICaptureParameterFrameRateMaximumProxy_setFrameRateMaximum")]
  public static extern void ICaptureParameterFrameRateMaximumProxy_setFrameRateMaximum(HandleRef self, int frameRate);
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_ICaptureParameterImageFormatProxy_SWIGUpcast")]
  public static extern IntPtr ICaptureParameterImageFormatProxy_SWIGUpcast(IntPtr cPtr);
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_delete_ICaptureParameterImageFormatProxy")]
  public static extern void delete_ICaptureParameterImageFormatProxy(HandleRef self);
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_ICaptureParameterImageFormatProxy_listSupportedImageFormatTypes")]
  public static extern IntPtr ICaptureParameterImageFormatProxy_listSupportedImageFormatTypes(HandleRef self);
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_ICaptureParameterImageFormatProxy_isSupported")]
  public static extern bool ICaptureParameterImageFormatProxy_isSupported(HandleRef self, int imageFormatType);
  /// <summary>
  /// createImageFormat, getImageFormat and getDefaultImageFormat return raw format pointers;
  /// setImageFormat takes one as a HandleRef.
  /// </summary>
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_ICaptureParameterImageFormatProxy_createImageFormat")]
  public static extern IntPtr ICaptureParameterImageFormatProxy_createImageFormat(HandleRef self, int imageFormatType);
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_ICaptureParameterImageFormatProxy_getImageFormat")]
  public static extern IntPtr ICaptureParameterImageFormatProxy_getImageFormat(HandleRef self);
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_ICaptureParameterImageFormatProxy_setImageFormat")]
  public static extern void ICaptureParameterImageFormatProxy_setImageFormat(HandleRef self, HandleRef format);
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_ICaptureParameterImageFormatProxy_getDefaultImageFormat")]
  public static extern IntPtr ICaptureParameterImageFormatProxy_getDefaultImageFormat(HandleRef self);
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_ICaptureParameterImageResolutionProxy_SWIGUpcast")]
  public static extern IntPtr ICaptureParameterImageResolutionProxy_SWIGUpcast(IntPtr cPtr);
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_delete_ICaptureParameterImageResolutionProxy")]
  public static extern void delete_ICaptureParameterImageResolutionProxy(HandleRef self);
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_ICaptureParameterImageResolutionProxy_listSupportedResolutions")]
  public static extern IntPtr ICaptureParameterImageResolutionProxy_listSupportedResolutions(HandleRef self);
  /// <summary>
  /// Image resolution uses the int list, isSupported, get and set shape, with no managed check
  /// between isSupported and setResolution.
  /// </summary>
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_ICaptureParameterImageResolutionProxy_isSupported")]
  public static extern bool ICaptureParameterImageResolutionProxy_isSupported(HandleRef self, int imageResolution);
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_ICaptureParameterImageResolutionProxy_getResolution")]
  public static extern int ICaptureParameterImageResolutionProxy_getResolution(HandleRef self);
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_ICaptureParameterImageResolutionProxy_setResolution")]
  public static extern void ICaptureParameterImageResolutionProxy_setResolution(HandleRef self, int resolution);
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_delete_ICaptureParameterOpticalZoomProxy")]
  public static extern void delete_ICaptureParameterOpticalZoomProxy(HandleRef self);
  /// <summary>
  /// The step count, current step and setter are ints.
  /// </summary>
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_ICaptureParameterOpticalZoomProxy_getNumberOfSteps")]
  public static extern int ICaptureParameterOpticalZoomProxy_getNumberOfSteps(HandleRef self);
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_ICaptureParameterOpticalZoomProxy_getZoomStep")]
  public static extern int ICaptureParameterOpticalZoomProxy_getZoomStep(HandleRef self);
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_ICaptureParameterOpticalZoomProxy_setZoomStep")]
  public static extern void ICaptureParameterOpticalZoomProxy_setZoomStep(HandleRef self, int step);
  /// <summary>
  /// getMagnification takes the zoom step to query rather than using the current one. A caller can
  /// therefore read the magnification of any step without first setting it.
  /// </summary>
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_ICaptureParameterOpticalZoomProxy_getMagnification")]
  public static extern double ICaptureParameterOpticalZoomProxy_getMagnification(HandleRef self, int zoomStep);
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_delete_ICaptureParameterPanoramaExposureModeProxy")]
  public static extern void delete_ICaptureParameterPanoramaExposureModeProxy(HandleRef self);
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_ICaptureParameterPanoramaExposureModeProxy_listSupportedExposureModes")]
  public static extern IntPtr ICaptureParameterPanoramaExposureModeProxy_listSupportedExposureModes(HandleRef self);
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_ICaptureParameterPanoramaExposureModeProxy_isSupported")]
  public static extern bool ICaptureParameterPanoramaExposureModeProxy_isSupported(HandleRef self, int exposureMode);
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_ICaptureParameterPanoramaExposureModeProxy_getExposureMode")]
  public static extern int ICaptureParameterPanoramaExposureModeProxy_getExposureMode(HandleRef self);
  /// <summary>
  /// The exposure mode setter forwards its int unchanged; isSupported is the check available before
  /// it.
  /// </summary>
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_ICaptureParameterPanoramaExposureModeProxy_setExposureMode")]
  public static extern void ICaptureParameterPanoramaExposureModeProxy_setExposureMode(HandleRef self, int exposureMode);
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_ICaptureParameterPanoramaOverlapProxy_SWIGUpcast")]
  public static extern IntPtr ICaptureParameterPanoramaOverlapProxy_SWIGUpcast(IntPtr cPtr);
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_delete_ICaptureParameterPanoramaOverlapProxy")]
  public static extern void delete_ICaptureParameterPanoramaOverlapProxy(HandleRef self);
  /// <summary>
  /// Overlap is an int with a getter and a setter, passed through unchanged.
  /// </summary>
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_ICaptureParameterPanoramaOverlapProxy_getOverlap")]
  public static extern int ICaptureParameterPanoramaOverlapProxy_getOverlap(HandleRef self);
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_ICaptureParameterPanoramaOverlapProxy_setOverlap")]
  public static extern void ICaptureParameterPanoramaOverlapProxy_setOverlap(HandleRef self, int overlap);
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_ICaptureParameterPanoramaResolutionProxy_SWIGUpcast")]
  public static extern IntPtr ICaptureParameterPanoramaResolutionProxy_SWIGUpcast(IntPtr cPtr);
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_delete_ICaptureParameterPanoramaResolutionProxy")]
  public static extern void delete_ICaptureParameterPanoramaResolutionProxy(HandleRef self);
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_ICaptureParameterPanoramaResolutionProxy_listSupportedResolutions")]
  public static extern IntPtr ICaptureParameterPanoramaResolutionProxy_listSupportedResolutions(HandleRef self);
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_ICaptureParameterPanoramaResolutionProxy_isSupported")]
  public static extern bool ICaptureParameterPanoramaResolutionProxy_isSupported(HandleRef self, int resolution);
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_ICaptureParameterPanoramaResolutionProxy_getResolution")]
  public static extern int ICaptureParameterPanoramaResolutionProxy_getResolution(HandleRef self);
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_ICaptureParameterPanoramaResolutionProxy_setResolution")]
  public static extern void ICaptureParameterPanoramaResolutionProxy_setResolution(HandleRef self, int resolution);
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_delete_ICaptureParameterSharpnessProxy")]
  public static extern void delete_ICaptureParameterSharpnessProxy(HandleRef self);
  /// <summary>
  /// Sharpness has a maximum value and a modifier, both ints. setSharpnessModifier forwards its
  /// argument with no managed check against getMaxSharpnessValue.
  /// </summary>
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_ICaptureParameterSharpnessProxy_getMaxSharpnessValue")]
  public static extern int ICaptureParameterSharpnessProxy_getMaxSharpnessValue(HandleRef self);
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_ICaptureParameterSharpnessProxy_getSharpnessModifier")]
  public static extern int ICaptureParameterSharpnessProxy_getSharpnessModifier(HandleRef self);
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_ICaptureParameterSharpnessProxy_setSharpnessModifier")]
  public static extern void ICaptureParameterSharpnessProxy_setSharpnessModifier(HandleRef self, int sharpnessModifier);
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_delete_IImageFormatProxy")]
  public static extern void delete_IImageFormatProxy(HandleRef self);
  /// <summary>
  /// Image formats report their kind as an enum integer and reach the JPEG kind through the iObj
  /// entry below.
  /// </summary>
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_IImageFormatProxy_getFormatType")]
  public static extern int IImageFormatProxy_getFormatType(HandleRef self);
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_IImageFormatProxy_clone")]
  public static extern IntPtr IImageFormatProxy_clone(HandleRef self);
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_IImageFormatProxy_getIImageFormatJpeg")]
  public static extern IntPtr IImageFormatProxy_getIImageFormatJpeg(HandleRef iObj);
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_IImageFormatJpegProxy_SWIGUpcast")]
  public static extern IntPtr IImageFormatJpegProxy_SWIGUpcast(IntPtr cPtr);
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_delete_IImageFormatJpegProxy")]
  public static extern void delete_IImageFormatJpegProxy(HandleRef self);
  /// <summary>
  /// JPEG quality is a double with a getter and a setter; these declarations fix no scale for it.
  /// </summary>
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_IImageFormatJpegProxy_getQuality")]
  public static extern double IImageFormatJpegProxy_getQuality(HandleRef self);
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_IImageFormatJpegProxy_setQuality")]
  public static extern void IImageFormatJpegProxy_setQuality(HandleRef self, double quality);
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_IImageCaptureProxy_SWIGUpcast")]
  public static extern IntPtr IImageCaptureProxy_SWIGUpcast(IntPtr cPtr);
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_delete_IImageCaptureProxy")]
  public static extern void delete_IImageCaptureProxy(HandleRef self);
  /// <summary>
  /// getStream takes its bundle by value. The pointer and capacity are copied to native code and
  /// never written back, so apart from the bytes written through the pointer, the int result is the
  /// only thing native code reports back. getStreamLength returns int while the bundle's size is
  /// uint, so moving a length between them needs a cast.
  /// </summary>
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_IImageCaptureProxy_getStreamLength")]
  public static extern int IImageCaptureProxy_getStreamLength(HandleRef self);
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_IImageCaptureProxy_getStream")]
  public static extern int IImageCaptureProxy_getStream(HandleRef self, ArrayAndSizeBundle buffer);
  /// <summary>
  /// Width and height come back as uint, while the capture parameter and intrinsic proxies use int.
  /// Casting a value above int.MaxValue to int in the default unchecked context wraps it negative;
  /// for example, 4294967295 becomes -1.
  /// </summary>
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_IImageCaptureProxy_getWidth")]
  public static extern uint IImageCaptureProxy_getWidth(HandleRef self);
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_IImageCaptureProxy_getHeight")]
  public static extern uint IImageCaptureProxy_getHeight(HandleRef self);
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_IImageCaptureProxy_getFormat")]
  public static extern int IImageCaptureProxy_getFormat(HandleRef self);
  /// <summary>
  /// The timestamp is a 64-bit long; its epoch and unit are not fixed by these declarations.
  /// </summary>
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_IImageCaptureProxy_getTimeStamp")]
  public static extern long IImageCaptureProxy_getTimeStamp(HandleRef self);
  /// <summary>
  /// Image captures carry their own has-then-get property pair, keyed by the same kind of type
  /// integer as on cameras.
  /// </summary>
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_IImageCaptureProxy_hasProperty")]
  public static extern bool IImageCaptureProxy_hasProperty(HandleRef self, int type);
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_IImageCaptureProxy_getProperty")]
  public static extern IntPtr IImageCaptureProxy_getProperty(HandleRef self, int type);
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_IImageCaptureProxy_getIImageCapture")]
  public static extern IntPtr IImageCaptureProxy_getIImageCapture(HandleRef iObj);
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_IImagePropertyCaptureProxy_SWIGUpcast")]
  public static extern IntPtr IImagePropertyCaptureProxy_SWIGUpcast(IntPtr cPtr);
  /// <summary>
  /// Imaging properties share a delete_ entry, a type getter that returns an enum integer, and a
  /// clone. Each concrete kind is reached through its own iObj entry next.
  /// </summary>
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_delete_IImagingPropertyProxy")]
  public static extern void delete_IImagingPropertyProxy(HandleRef self);
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_IImagingPropertyProxy_getImagingPropertyType")]
  public static extern int IImagingPropertyProxy_getImagingPropertyType(HandleRef self);
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_IImagingPropertyProxy_clone")]
  public static extern IntPtr IImagingPropertyProxy_clone(HandleRef self);
  /// <summary>
  /// One iObj entry per property kind, from camera specs through orientation. The managed side does
  /// not compare the property's type with the entry before calling, so checking
  /// getImagingPropertyType first is up to the caller.
  /// </summary>
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_IImagingPropertyProxy_getImagePropertyCameraSpecs")]
  public static extern IntPtr IImagingPropertyProxy_getImagePropertyCameraSpecs(HandleRef iObj);
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_IImagingPropertyProxy_getImagePropertyExtrinsicCameraRelativeToTelescope")]
  public static extern IntPtr IImagingPropertyProxy_getImagePropertyExtrinsicCameraRelativeToTelescope(HandleRef iObj);
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_IImagingPropertyProxy_getImagePropertyExtrinsicTelescopeRelativeToInstrument")]
  public static extern IntPtr IImagingPropertyProxy_getImagePropertyExtrinsicTelescopeRelativeToInstrument(HandleRef iObj);
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_IImagingPropertyProxy_getImagePropertySlopeDistance")]
  public static extern IntPtr IImagingPropertyProxy_getImagePropertySlopeDistance(HandleRef iObj);
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_IImagingPropertyProxy_getImagePropertyExtrinsicEdmRelativeToTelescope")]
  public static extern IntPtr IImagingPropertyProxy_getImagePropertyExtrinsicEdmRelativeToTelescope(HandleRef iObj);
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_IImagingPropertyProxy_getImagePropertyIntrinsic")]
  public static extern IntPtr IImagingPropertyProxy_getImagePropertyIntrinsic(HandleRef iObj);
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_IImagingPropertyProxy_getImagePropertyIntrinsicDistortion")]
  public static extern IntPtr IImagingPropertyProxy_getImagePropertyIntrinsicDistortion(HandleRef iObj);
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_IImagingPropertyProxy_getImagePropertyIntrinsicImage")]
  public static extern IntPtr IImagingPropertyProxy_getImagePropertyIntrinsicImage(HandleRef iObj);
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_IImagingPropertyProxy_getImagePropertyWhiteBalance")]
  public static extern IntPtr IImagingPropertyProxy_getImagePropertyWhiteBalance(HandleRef iObj);
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_IImagingPropertyProxy_getImagePropertyJpegSettings")]
  public static extern IntPtr IImagingPropertyProxy_getImagePropertyJpegSettings(HandleRef iObj);
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_IImagingPropertyProxy_getImagePropertyDigitalZoomStep")]
  public static extern IntPtr IImagingPropertyProxy_getImagePropertyDigitalZoomStep(HandleRef iObj);
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_IImagingPropertyProxy_getImagePropertyOpticalZoomStep")]
  public static extern IntPtr IImagingPropertyProxy_getImagePropertyOpticalZoomStep(HandleRef iObj);
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_IImagingPropertyProxy_getCameraImagePropertyCameraId")]
  public static extern IntPtr IImagingPropertyProxy_getCameraImagePropertyCameraId(HandleRef iObj);
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_IImagingPropertyProxy_getImagePropertyFlip")]
  public static extern IntPtr IImagingPropertyProxy_getImagePropertyFlip(HandleRef iObj);
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_IImagingPropertyProxy_getCameraImagePropertyOrientation")]
  public static extern IntPtr IImagingPropertyProxy_getCameraImagePropertyOrientation(HandleRef iObj);
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_ICameraImagePropertyCameraIdProxy_SWIGUpcast")]
  public static extern IntPtr ICameraImagePropertyCameraIdProxy_SWIGUpcast(IntPtr cPtr);
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_delete_ICameraImagePropertyCameraIdProxy")]
  public static extern void delete_ICameraImagePropertyCameraIdProxy(HandleRef self);
  /// <summary>
  /// The camera id comes back as a plain int.
  /// </summary>
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_ICameraImagePropertyCameraIdProxy_getID")]
  public static extern int ICameraImagePropertyCameraIdProxy_getID(HandleRef self);
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_ICameraImagePropertyOrientationProxy_SWIGUpcast")]
  public static extern IntPtr ICameraImagePropertyOrientationProxy_SWIGUpcast(IntPtr cPtr);
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_delete_ICameraImagePropertyOrientationProxy")]
  public static extern void delete_ICameraImagePropertyOrientationProxy(HandleRef self);
  /// <summary>
  /// A string return makes the marshaler copy a native char pointer into a managed string. The
  /// marshaler then frees that native buffer with its task allocator, CoTaskMemFree on Windows, so
  /// the export must hand over memory allocated that way. Under the default character set, the text
  /// is read as ANSI.
  /// </summary>
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_ICameraImagePropertyOrientationProxy_getOrientation")]
  public static extern string ICameraImagePropertyOrientationProxy_getOrientation(HandleRef self);
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_IImagePropertyApertureProxy_SWIGUpcast")]
  public static extern IntPtr IImagePropertyApertureProxy_SWIGUpcast(IntPtr cPtr);
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_delete_IImagePropertyApertureProxy")]
  public static extern void delete_IImagePropertyApertureProxy(HandleRef self);
  /// <summary>
  /// The focal number is a double read by value.
  /// </summary>
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_IImagePropertyApertureProxy_getFocalNumber")]
  public static extern double IImagePropertyApertureProxy_getFocalNumber(HandleRef self);
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_IImagePropertyCameraSpecsProxy_SWIGUpcast")]
  public static extern IntPtr IImagePropertyCameraSpecsProxy_SWIGUpcast(IntPtr cPtr);
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_delete_IImagePropertyCameraSpecsProxy")]
  public static extern void delete_IImagePropertyCameraSpecsProxy(HandleRef self);
  /// <summary>
  /// getContractProperty entries return a raw pointer to a contract property object. A contract
  /// proxy from this document can wrap such a pointer through its (IntPtr, bool) constructor, and
  /// the bool given there decides whether that proxy's Dispose deletes it.
  /// </summary>
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_IImagePropertyCameraSpecsProxy_getContractProperty")]
  public static extern IntPtr IImagePropertyCameraSpecsProxy_getContractProperty(HandleRef iObj);
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_IImagePropertyDigitalZoomStepProxy_SWIGUpcast")]
  public static extern IntPtr IImagePropertyDigitalZoomStepProxy_SWIGUpcast(IntPtr cPtr);
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_delete_IImagePropertyDigitalZoomStepProxy")]
  public static extern void delete_IImagePropertyDigitalZoomStepProxy(HandleRef self);
  /// <summary>
  /// Digital and optical zoom step properties each return a single int.
  /// </summary>
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_IImagePropertyDigitalZoomStepProxy_getZoomStep")]
  public static extern int IImagePropertyDigitalZoomStepProxy_getZoomStep(HandleRef self);
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_IImagePropertyExposureCompensationProxy_SWIGUpcast")]
  public static extern IntPtr IImagePropertyExposureCompensationProxy_SWIGUpcast(IntPtr cPtr);
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_delete_IImagePropertyExposureCompensationProxy")]
  public static extern void delete_IImagePropertyExposureCompensationProxy(HandleRef self);
  /// <summary>
  /// Exposure compensation is a double, while getExposure returns a raw pointer that must be
  /// wrapped before use.
  /// </summary>
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_IImagePropertyExposureCompensationProxy_getExposureValue")]
  public static extern double IImagePropertyExposureCompensationProxy_getExposureValue(HandleRef self);
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_IImagePropertyExposureProxy_SWIGUpcast")]
  public static extern IntPtr IImagePropertyExposureProxy_SWIGUpcast(IntPtr cPtr);
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_delete_IImagePropertyExposureProxy")]
  public static extern void delete_IImagePropertyExposureProxy(HandleRef self);
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_IImagePropertyExposureProxy_getExposure")]
  public static extern IntPtr IImagePropertyExposureProxy_getExposure(HandleRef self);
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_IImagePropertyExtrinsicCameraRelativeToTelescopeProxy_SWIGUpcast")]
  public static extern IntPtr IImagePropertyExtrinsicCameraRelativeToTelescopeProxy_SWIGUpcast(IntPtr cPtr);
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_delete_IImagePropertyExtrinsicCameraRelativeToTelescopeProxy")]
  public static extern void delete_IImagePropertyExtrinsicCameraRelativeToTelescopeProxy(HandleRef self);
  /// <summary>
  /// The extrinsic camera, EDM, telescope and slope distance kinds have their own
  /// getImagingPropertyType entries alongside the general one on IImagingPropertyProxy, and all
  /// return the type as an enum integer.
  /// </summary>
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_IImagePropertyExtrinsicCameraRelativeToTelescopeProxy_getImagingPropertyType")]
  public static extern int IImagePropertyExtrinsicCameraRelativeToTelescopeProxy_getImagingPropertyType(HandleRef self);
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_IImagePropertyExtrinsicCameraRelativeToTelescopeProxy_getContractProperty")]
  public static extern IntPtr IImagePropertyExtrinsicCameraRelativeToTelescopeProxy_getContractProperty(HandleRef iObj);
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_IImagePropertyExtrinsicEdmRelativeToTelescopeProxy_SWIGUpcast")]
  public static extern IntPtr IImagePropertyExtrinsicEdmRelativeToTelescopeProxy_SWIGUpcast(IntPtr cPtr);
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_delete_IImagePropertyExtrinsicEdmRelativeToTelescopeProxy")]
  public static extern void delete_IImagePropertyExtrinsicEdmRelativeToTelescopeProxy(HandleRef self);
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_IImagePropertyExtrinsicEdmRelativeToTelescopeProxy_getImagingPropertyType")]
  public static extern int IImagePropertyExtrinsicEdmRelativeToTelescopeProxy_getImagingPropertyType(HandleRef self);
  /// <summary>
  /// The pointer returned here is raw. The EDM entries near the end of this class, which the EDM
  /// contract proxy calls, act on such an object through its handle.
  /// </summary>
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_IImagePropertyExtrinsicEdmRelativeToTelescopeProxy_getContractProperty")]
  public static extern IntPtr IImagePropertyExtrinsicEdmRelativeToTelescopeProxy_getContractProperty(HandleRef iObj);
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_IImagePropertyExtrinsicTelescopeRelativeToInstrumentProxy_SWIGUpcast")]
  public static extern IntPtr IImagePropertyExtrinsicTelescopeRelativeToInstrumentProxy_SWIGUpcast(IntPtr cPtr);
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_delete_IImagePropertyExtrinsicTelescopeRelativeToInstrumentProxy")]
  public static extern void delete_IImagePropertyExtrinsicTelescopeRelativeToInstrumentProxy(HandleRef self);
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_IImagePropertyExtrinsicTelescopeRelativeToInstrumentProxy_getImagingPropertyType")]
  public static extern int IImagePropertyExtrinsicTelescopeRelativeToInstrumentProxy_getImagingPropertyType(HandleRef self);
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_IImagePropertyExtrinsicTelescopeRelativeToInstrumentProxy_getContractProperty")]
  public static extern IntPtr IImagePropertyExtrinsicTelescopeRelativeToInstrumentProxy_getContractProperty(HandleRef iObj);
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_IImagePropertyFlipProxy_SWIGUpcast")]
  public static extern IntPtr IImagePropertyFlipProxy_SWIGUpcast(IntPtr cPtr);
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_delete_IImagePropertyFlipProxy")]
  public static extern void delete_IImagePropertyFlipProxy(HandleRef self);
  /// <summary>
  /// Flip type and white balance type each come back as a single enum integer.
  /// </summary>
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_IImagePropertyFlipProxy_getFlipType")]
  public static extern int IImagePropertyFlipProxy_getFlipType(HandleRef self);
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_IImagePropertyIntrinsicProxy_SWIGUpcast")]
  public static extern IntPtr IImagePropertyIntrinsicProxy_SWIGUpcast(IntPtr cPtr);
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_delete_IImagePropertyIntrinsicProxy")]
  public static extern void delete_IImagePropertyIntrinsicProxy(HandleRef self);
  /// <summary>
  /// The intrinsic, intrinsic distortion and intrinsic image properties each expose only their
  /// contract property pointer, following the same ownership rule as the other getContractProperty
  /// entries.
  /// </summary>
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_IImagePropertyIntrinsicProxy_getContractProperty")]
  public static extern IntPtr IImagePropertyIntrinsicProxy_getContractProperty(HandleRef iObj);
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_IImagePropertyIntrinsicDistortionProxy_SWIGUpcast")]
  public static extern IntPtr IImagePropertyIntrinsicDistortionProxy_SWIGUpcast(IntPtr cPtr);
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_delete_IImagePropertyIntrinsicDistortionProxy")]
  public static extern void delete_IImagePropertyIntrinsicDistortionProxy(HandleRef self);
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_IImagePropertyIntrinsicDistortionProxy_getContractProperty")]
  public static extern IntPtr IImagePropertyIntrinsicDistortionProxy_getContractProperty(HandleRef iObj);
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_IImagePropertyIntrinsicImageProxy_SWIGUpcast")]
  public static extern IntPtr IImagePropertyIntrinsicImageProxy_SWIGUpcast(IntPtr cPtr);
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_delete_IImagePropertyIntrinsicImageProxy")]
  public static extern void delete_IImagePropertyIntrinsicImageProxy(HandleRef self);
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_IImagePropertyIntrinsicImageProxy_getContractProperty")]
  public static extern IntPtr IImagePropertyIntrinsicImageProxy_getContractProperty(HandleRef iObj);
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_IImagePropertyJpegSettingsProxy_SWIGUpcast")]
  public static extern IntPtr IImagePropertyJpegSettingsProxy_SWIGUpcast(IntPtr cPtr);
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_delete_IImagePropertyJpegSettingsProxy")]
  public static extern void delete_IImagePropertyJpegSettingsProxy(HandleRef self);
  /// <summary>
  /// JPEG settings report quality as a double, the same type that IImageFormatJpegProxy uses.
  /// </summary>
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_IImagePropertyJpegSettingsProxy_getQuality")]
  public static extern double IImagePropertyJpegSettingsProxy_getQuality(HandleRef self);
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_IImagePropertyOpticalZoomStepProxy_SWIGUpcast")]
  public static extern IntPtr IImagePropertyOpticalZoomStepProxy_SWIGUpcast(IntPtr cPtr);
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_delete_IImagePropertyOpticalZoomStepProxy")]
  public static extern void delete_IImagePropertyOpticalZoomStepProxy(HandleRef self);
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_IImagePropertyOpticalZoomStepProxy_getZoomStep")]
  public static extern int IImagePropertyOpticalZoomStepProxy_getZoomStep(HandleRef self);
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_IImagePropertySlopeDistanceProxy_SWIGUpcast")]
  public static extern IntPtr IImagePropertySlopeDistanceProxy_SWIGUpcast(IntPtr cPtr);
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_delete_IImagePropertySlopeDistanceProxy")]
  public static extern void delete_IImagePropertySlopeDistanceProxy(HandleRef self);
  /// <summary>
  /// Slope distance is a single double passed by value.
  /// </summary>
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_IImagePropertySlopeDistanceProxy_getSlopeDistance")]
  public static extern double IImagePropertySlopeDistanceProxy_getSlopeDistance(HandleRef self);
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_IImagePropertySlopeDistanceProxy_getImagingPropertyType")]
  public static extern int IImagePropertySlopeDistanceProxy_getImagingPropertyType(HandleRef self);
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_IImagePropertyWhiteBalanceProxy_SWIGUpcast")]
  public static extern IntPtr IImagePropertyWhiteBalanceProxy_SWIGUpcast(IntPtr cPtr);
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_delete_IImagePropertyWhiteBalanceProxy")]
  public static extern void delete_IImagePropertyWhiteBalanceProxy(HandleRef self);
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_IImagePropertyWhiteBalanceProxy_getWhiteBalanceType")]
  public static extern int IImagePropertyWhiteBalanceProxy_getWhiteBalanceType(HandleRef self);
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_delete_ImagePropertyContainerProxy")]
  public static extern void delete_ImagePropertyContainerProxy(HandleRef self);
  /// <summary>
  /// Two exported symbols serve two constructor forms: one takes an owner flag, marshaled as a
  /// 4-byte boolean, and one takes no arguments. The returned pointer goes into a wrapper, and
  /// delete_ImagePropertyContainerProxy is called for it only if that wrapper owns it.
  /// </summary>
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_new_ImagePropertyContainerProxy__SWIG_0")]
  public static extern IntPtr new_ImagePropertyContainerProxy__SWIG_0(bool owner);
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_new_ImagePropertyContainerProxy__SWIG_1")]
  public static extern IntPtr new_ImagePropertyContainerProxy__SWIG_1();
  /// <summary>
  /// Supported property types come back as a list pointer. hasProperty and getProperty take the
  /// same kind of type integer.
  /// </summary>
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_ImagePropertyContainerProxy_listSupportedPropertyTypes")]
  public static extern IntPtr ImagePropertyContainerProxy_listSupportedPropertyTypes(HandleRef self);
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_ImagePropertyContainerProxy_hasProperty")]
  public static extern bool ImagePropertyContainerProxy_hasProperty(HandleRef self, int type);
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_ImagePropertyContainerProxy_getProperty")]
  public static extern IntPtr ImagePropertyContainerProxy_getProperty(HandleRef self, int type);
  /// <summary>
  /// addProperty takes the property as a HandleRef, so its wrapper stays alive only during the
  /// call. The signature does not say who owns the property afterwards, so the caller's ownership
  /// flag on that wrapper decides whether managed code deletes it as well.
  /// </summary>
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_ImagePropertyContainerProxy_addProperty")]
  public static extern void ImagePropertyContainerProxy_addProperty(HandleRef self, HandleRef imageProperty);
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_delete_IExposureProxy")]
  public static extern void delete_IExposureProxy(HandleRef self);
  /// <summary>
  /// Exposure kinds report an enum integer. The automatic kind has nothing beyond an upcast and a
  /// delete_ entry here.
  /// </summary>
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_IExposureProxy_getExposureType")]
  public static extern int IExposureProxy_getExposureType(HandleRef self);
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_IExposureAutomaticProxy_SWIGUpcast")]
  public static extern IntPtr IExposureAutomaticProxy_SWIGUpcast(IntPtr cPtr);
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_delete_IExposureAutomaticProxy")]
  public static extern void delete_IExposureAutomaticProxy(HandleRef self);
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_IExposureManualProxy_SWIGUpcast")]
  public static extern IntPtr IExposureManualProxy_SWIGUpcast(IntPtr cPtr);
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_delete_IExposureManualProxy")]
  public static extern void delete_IExposureManualProxy(HandleRef self);
  /// <summary>
  /// Manual exposure bounds and value are doubles, named in milliseconds. setMilliseconds passes
  /// its value through without a managed range check.
  /// </summary>
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_IExposureManualProxy_getMinExposureMilliseconds")]
  public static extern double IExposureManualProxy_getMinExposureMilliseconds(HandleRef self);
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_IExposureManualProxy_getMaxExposureMilliseconds")]
  public static extern double IExposureManualProxy_getMaxExposureMilliseconds(HandleRef self);
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_IExposureManualProxy_getMilliseconds")]
  public static extern double IExposureManualProxy_getMilliseconds(HandleRef self);
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_IExposureManualProxy_setMilliseconds")]
  public static extern void IExposureManualProxy_setMilliseconds(HandleRef self, double milliseconds);
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_delete_IPanoramaEstimateProxy")]
  public static extern void delete_IPanoramaEstimateProxy(HandleRef self);
  /// <summary>
  /// Both counts are ints, so a progress fraction needs floating-point division: 3 / 12 in C#
  /// integer arithmetic is 0, while (double)3 / 12 is 0.25. A total of zero makes the double
  /// division give NaN or infinity rather than throw.
  /// </summary>
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_IPanoramaEstimateProxy_getImagesCompleted")]
  public static extern int IPanoramaEstimateProxy_getImagesCompleted(HandleRef self);
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_IPanoramaEstimateProxy_getImagesTotal")]
  public static extern int IPanoramaEstimateProxy_getImagesTotal(HandleRef self);
  /// <summary>
  /// The time estimate comes back as a raw pointer rather than as a value.
  /// </summary>
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_IPanoramaEstimateProxy_getTimeEstimate")]
  public static extern IntPtr IPanoramaEstimateProxy_getTimeEstimate(HandleRef self);
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_delete_IFrameDecoderProxy")]
  public static extern void delete_IFrameDecoderProxy(HandleRef self);
  /// <summary>
  /// Type reports the decoder kind as an integer. InitDecoder takes width and height as ints.
  /// CloseDecoder takes only the handle and returns nothing.
  /// </summary>
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_IFrameDecoderProxy_Type")]
  public static extern int IFrameDecoderProxy_Type(HandleRef self);
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_IFrameDecoderProxy_InitDecoder")]
  public static extern void IFrameDecoderProxy_InitDecoder(HandleRef self, int width, int height);
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_IFrameDecoderProxy_CloseDecoder")]
  public static extern void IFrameDecoderProxy_CloseDecoder(HandleRef self);
  /// <summary>
  /// Both decode forms take the input and output bundles by value, so only the two pointers and
  /// capacities reach native code. Decoded bytes go out through the output pointer, whose memory
  /// must stay fixed for the call, and the uint result is the only count returned.
  /// </summary>
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_IFrameDecoderProxy_DecodeFrame__SWIG_0")]
  public static extern uint IFrameDecoderProxy_DecodeFrame__SWIG_0(HandleRef self, ArrayAndSizeBundle input, ArrayAndSizeBundle output);
  /// <summary>
  /// The out int is marshaled as a pointer to a managed int, which native code writes directly. C#
  /// makes the caller supply a variable for it.
  /// </summary>
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_IFrameDecoderProxy_DecodeFrame__SWIG_1")]
  public static extern uint IFrameDecoderProxy_DecodeFrame__SWIG_1(HandleRef self, ArrayAndSizeBundle input, ArrayAndSizeBundle output, out int decodeStatus);
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_delete_FocusChangedEventProxy")]
  public static extern void delete_FocusChangedEventProxy(HandleRef self);
  /// <summary>
  /// Event entries named new_ take their payload by value (a double, an int or a handle) and have
  /// one getter each. Each returned pointer is raw and pairs with its event's delete_ entry when
  /// the wrapping proxy owns it.
  /// </summary>
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_new_FocusChangedEventProxy")]
  public static extern IntPtr new_FocusChangedEventProxy(double focusDistance);
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_FocusChangedEventProxy_getFocusDistance")]
  public static extern double FocusChangedEventProxy_getFocusDistance(HandleRef self);
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_delete_FocusModeChangedEventProxy")]
  public static extern void delete_FocusModeChangedEventProxy(HandleRef self);
  /// <summary>
  /// Mode and state events carry an enum integer passed by value at construction and returned
  /// unchanged by their getter.
  /// </summary>
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_new_FocusModeChangedEventProxy")]
  public static extern IntPtr new_FocusModeChangedEventProxy(int mode);
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_FocusModeChangedEventProxy_getMode")]
  public static extern int FocusModeChangedEventProxy_getMode(HandleRef self);
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_delete_FocusStateChangedEventProxy")]
  public static extern void delete_FocusStateChangedEventProxy(HandleRef self);
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_new_FocusStateChangedEventProxy")]
  public static extern IntPtr new_FocusStateChangedEventProxy(int state);
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_FocusStateChangedEventProxy_getState")]
  public static extern int FocusStateChangedEventProxy_getState(HandleRef self);
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_delete_ImageUpdateEventProxy")]
  public static extern void delete_ImageUpdateEventProxy(HandleRef self);
  /// <summary>
  /// Image and video events take the image or capture as a HandleRef, which keeps its wrapper alive
  /// only during construction. Treat the handle as borrowed for the call.
  /// </summary>
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_new_ImageUpdateEventProxy")]
  public static extern IntPtr new_ImageUpdateEventProxy(HandleRef image);
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_ImageUpdateEventProxy_getImage")]
  public static extern IntPtr ImageUpdateEventProxy_getImage(HandleRef self);
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_delete_VideoStreamingUpdateEventProxy")]
  public static extern void delete_VideoStreamingUpdateEventProxy(HandleRef self);
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_new_VideoStreamingUpdateEventProxy")]
  public static extern IntPtr new_VideoStreamingUpdateEventProxy(HandleRef imageCapture);
  /// <summary>
  /// The capture comes back as a raw pointer with no owner recorded in the signature.
  /// </summary>
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_VideoStreamingUpdateEventProxy_getImageCapture")]
  public static extern IntPtr VideoStreamingUpdateEventProxy_getImageCapture(HandleRef self);
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_delete_IFocusChangedListenerProxy")]
  public static extern void delete_IFocusChangedListenerProxy(HandleRef self);
  /// <summary>
  /// Calls the native implementation of focusChanged directly, with arg0 as the event handle.
  /// </summary>
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_IFocusChangedListenerProxy_focusChanged")]
  public static extern void IFocusChangedListenerProxy_focusChanged(HandleRef self, HandleRef arg0);
  /// <summary>
  /// Each listener proxy combines three entries. new_ makes the native listener, director_connect
  /// hands native code a delegate to call back into managed code, and the method entry calls the
  /// native implementation directly. The marshaler turns the delegate into a function pointer that
  /// stays valid only while the delegate is reachable, so the listener wrapper must keep the
  /// delegate in a field for as long as the native listener exists.
  /// </summary>
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_new_IFocusChangedListenerProxy")]
  public static extern IntPtr new_IFocusChangedListenerProxy();
  /// <summary>
  /// The delegate type is nested in the listener proxy class, and the instance passed here is the
  /// managed target that native code invokes.
  /// </summary>
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_IFocusChangedListenerProxy_director_connect")]
  public static extern void IFocusChangedListenerProxy_director_connect(HandleRef self, IFocusChangedListenerProxy.SwigDelegateIFocusChangedListenerProxy_0 cb);
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_delete_IFocusModeChangedListenerProxy")]
  public static extern void delete_IFocusModeChangedListenerProxy(HandleRef self);
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_IFocusModeChangedListenerProxy_focusModeChanged")]
  public static extern void IFocusModeChangedListenerProxy_focusModeChanged(HandleRef self, HandleRef arg0);
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_new_IFocusModeChangedListenerProxy")]
  public static extern IntPtr new_IFocusModeChangedListenerProxy();
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_IFocusModeChangedListenerProxy_director_connect")]
  public static extern void IFocusModeChangedListenerProxy_director_connect(HandleRef self, IFocusModeChangedListenerProxy.SwigDelegateIFocusModeChangedListenerProxy_0 cb);
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_delete_IFocusStateChangedListenerProxy")]
  public static extern void delete_IFocusStateChangedListenerProxy(HandleRef self);
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_IFocusStateChangedListenerProxy_focusStateChanged")]
  public static extern void IFocusStateChangedListenerProxy_focusStateChanged(HandleRef self, HandleRef arg0);
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_new_IFocusStateChangedListenerProxy")]
  public static extern IntPtr new_IFocusStateChangedListenerProxy();
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_IFocusStateChangedListenerProxy_director_connect")]
  public static extern void IFocusStateChangedListenerProxy_director_connect(HandleRef self, IFocusStateChangedListenerProxy.SwigDelegateIFocusStateChangedListenerProxy_0 cb);
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_delete_IPanoramaImageListenerProxy")]
  public static extern void delete_IPanoramaImageListenerProxy(HandleRef self);
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_new_IPanoramaImageListenerProxy")]
  public static extern IntPtr new_IPanoramaImageListenerProxy();
  /// <summary>
  /// Panorama image, state and status listeners follow the same new_, method and director_connect
  /// trio as the focus listeners, each with its own nested delegate type.
  /// </summary>
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_IPanoramaImageListenerProxy_onPanoramaUpdate")]
  public static extern void IPanoramaImageListenerProxy_onPanoramaUpdate(HandleRef self, HandleRef panoramaUpdate);
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_IPanoramaImageListenerProxy_director_connect")]
  public static extern void IPanoramaImageListenerProxy_director_connect(HandleRef self, IPanoramaImageListenerProxy.SwigDelegateIPanoramaImageListenerProxy_0 cb);
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_delete_IPanoramaStateListenerProxy")]
  public static extern void delete_IPanoramaStateListenerProxy(HandleRef self);
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_new_IPanoramaStateListenerProxy")]
  public static extern IntPtr new_IPanoramaStateListenerProxy();
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_IPanoramaStateListenerProxy_onPanoramaStateChange")]
  public static extern void IPanoramaStateListenerProxy_onPanoramaStateChange(HandleRef self, HandleRef panoramaStateUpdate);
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_IPanoramaStateListenerProxy_director_connect")]
  public static extern void IPanoramaStateListenerProxy_director_connect(HandleRef self, IPanoramaStateListenerProxy.SwigDelegateIPanoramaStateListenerProxy_0 cb);
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_delete_IPanoramaStatusListenerProxy")]
  public static extern void delete_IPanoramaStatusListenerProxy(HandleRef self);
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_new_IPanoramaStatusListenerProxy")]
  public static extern IntPtr new_IPanoramaStatusListenerProxy();
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_IPanoramaStatusListenerProxy_onPanoramaStatusChange")]
  public static extern void IPanoramaStatusListenerProxy_onPanoramaStatusChange(HandleRef self, HandleRef panoramaStatusUpdate);
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_IPanoramaStatusListenerProxy_director_connect")]
  public static extern void IPanoramaStatusListenerProxy_director_connect(HandleRef self, IPanoramaStatusListenerProxy.SwigDelegateIPanoramaStatusListenerProxy_0 cb);
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_ICameraCalibrationAutomaticProxy_SWIGUpcast")]
  public static extern IntPtr ICameraCalibrationAutomaticProxy_SWIGUpcast(IntPtr cPtr);
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_delete_ICameraCalibrationAutomaticProxy")]
  public static extern void delete_ICameraCalibrationAutomaticProxy(HandleRef self);
  /// <summary>
  /// Automatic and reset calibrations each have an upcast, a delete_ and an iObj accessor, and no
  /// other entry in this class.
  /// </summary>
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_ICameraCalibrationAutomaticProxy_getCameraCalibrationAutomatic")]
  public static extern IntPtr ICameraCalibrationAutomaticProxy_getCameraCalibrationAutomatic(HandleRef iObj);
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_ICameraCalibrationResetProxy_SWIGUpcast")]
  public static extern IntPtr ICameraCalibrationResetProxy_SWIGUpcast(IntPtr cPtr);
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_delete_ICameraCalibrationResetProxy")]
  public static extern void delete_ICameraCalibrationResetProxy(HandleRef self);
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_ICameraCalibrationResetProxy_getCameraCalibrationReset")]
  public static extern IntPtr ICameraCalibrationResetProxy_getCameraCalibrationReset(HandleRef iObj);
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_delete_CameraInformationVector")]
  public static extern void delete_CameraInformationVector(HandleRef self);
  /// <summary>
  /// Vectors report their size as uint while getitem takes an int index, so a loop over one needs a
  /// cast on one side. A count above int.MaxValue would turn negative under an unchecked cast.
  /// </summary>
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_CameraInformationVector_size")]
  public static extern uint CameraInformationVector_size(HandleRef self);
  /// <summary>
  /// Enum-valued elements come back as int, one native call per element, with a pending-exception
  /// check after each.
  /// </summary>
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_CameraInformationVector_getitem")]
  public static extern int CameraInformationVector_getitem(HandleRef self, int index);
  /// <summary>
  /// new_ vector entries take no arguments and return a raw pointer, which the caller wraps and
  /// deletes through the matching delete_ entry when it owns it.
  /// </summary>
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_new_CameraInformationVector")]
  public static extern IntPtr new_CameraInformationVector();
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_delete_CaptureParameterTypeVector")]
  public static extern void delete_CaptureParameterTypeVector(HandleRef self);
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_CaptureParameterTypeVector_size")]
  public static extern uint CaptureParameterTypeVector_size(HandleRef self);
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_CaptureParameterTypeVector_getitem")]
  public static extern int CaptureParameterTypeVector_getitem(HandleRef self, int index);
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_new_CaptureParameterTypeVector")]
  public static extern IntPtr new_CaptureParameterTypeVector();
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_delete_FocusModeVectorVision")]
  public static extern void delete_FocusModeVectorVision(HandleRef self);
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_FocusModeVectorVision_size")]
  public static extern uint FocusModeVectorVision_size(HandleRef self);
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_FocusModeVectorVision_getitem")]
  public static extern int FocusModeVectorVision_getitem(HandleRef self, int index);
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_new_FocusModeVectorVision")]
  public static extern IntPtr new_FocusModeVectorVision();
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_delete_FrameRateVector")]
  public static extern void delete_FrameRateVector(HandleRef self);
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_FrameRateVector_size")]
  public static extern uint FrameRateVector_size(HandleRef self);
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_FrameRateVector_getitem")]
  public static extern int FrameRateVector_getitem(HandleRef self, int index);
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_new_FrameRateVector")]
  public static extern IntPtr new_FrameRateVector();
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_delete_FrameTypeVector")]
  public static extern void delete_FrameTypeVector(HandleRef self);
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_FrameTypeVector_size")]
  public static extern uint FrameTypeVector_size(HandleRef self);
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_FrameTypeVector_getitem")]
  public static extern int FrameTypeVector_getitem(HandleRef self, int index);
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_new_FrameTypeVector")]
  public static extern IntPtr new_FrameTypeVector();
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_delete_ImageFormatTypeVector")]
  public static extern void delete_ImageFormatTypeVector(HandleRef self);
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_ImageFormatTypeVector_size")]
  public static extern uint ImageFormatTypeVector_size(HandleRef self);
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_ImageFormatTypeVector_getitem")]
  public static extern int ImageFormatTypeVector_getitem(HandleRef self, int index);
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_new_ImageFormatTypeVector")]
  public static extern IntPtr new_ImageFormatTypeVector();
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_delete_ImagingPropertyTypeVector")]
  public static extern void delete_ImagingPropertyTypeVector(HandleRef self);
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_ImagingPropertyTypeVector_size")]
  public static extern uint ImagingPropertyTypeVector_size(HandleRef self);
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_ImagingPropertyTypeVector_getitem")]
  public static extern int ImagingPropertyTypeVector_getitem(HandleRef self, int index);
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_new_ImagingPropertyTypeVector")]
  public static extern IntPtr new_ImagingPropertyTypeVector();
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_delete_WhiteBalanceTypeVector")]
  public static extern void delete_WhiteBalanceTypeVector(HandleRef self);
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_WhiteBalanceTypeVector_size")]
  public static extern uint WhiteBalanceTypeVector_size(HandleRef self);
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_WhiteBalanceTypeVector_getitem")]
  public static extern int WhiteBalanceTypeVector_getitem(HandleRef self, int index);
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_new_WhiteBalanceTypeVector")]
  public static extern IntPtr new_WhiteBalanceTypeVector();
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_delete_StringVectorVision")]
  public static extern void delete_StringVectorVision(HandleRef self);
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_StringVectorVision_size")]
  public static extern uint StringVectorVision_size(HandleRef self);
  /// <summary>
  /// String elements are marshaled like the other string returns: copied into a managed string,
  /// with the native buffer freed by the marshaler.
  /// </summary>
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_StringVectorVision_getitem")]
  public static extern string StringVectorVision_getitem(HandleRef self, int index);
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_new_StringVectorVision")]
  public static extern IntPtr new_StringVectorVision();
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_delete_IImageCaptureParameterVector")]
  public static extern void delete_IImageCaptureParameterVector(HandleRef self);
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_IImageCaptureParameterVector_size")]
  public static extern uint IImageCaptureParameterVector_size(HandleRef self);
  /// <summary>
  /// Vectors of capture parameter objects return each element as a raw pointer. The ownership flag
  /// chosen for each element's wrapper must therefore fit whether the vector keeps its elements.
  /// </summary>
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_IImageCaptureParameterVector_getitem")]
  public static extern IntPtr IImageCaptureParameterVector_getitem(HandleRef self, int index);
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_new_IImageCaptureParameterVector")]
  public static extern IntPtr new_IImageCaptureParameterVector();
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_delete_IPanoramicCaptureParameterVector")]
  public static extern void delete_IPanoramicCaptureParameterVector(HandleRef self);
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_IPanoramicCaptureParameterVector_size")]
  public static extern uint IPanoramicCaptureParameterVector_size(HandleRef self);
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_IPanoramicCaptureParameterVector_getitem")]
  public static extern IntPtr IPanoramicCaptureParameterVector_getitem(HandleRef self, int index);
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_new_IPanoramicCaptureParameterVector")]
  public static extern IntPtr new_IPanoramicCaptureParameterVector();
  // -- Vision.Wrapper: captures, vectors, capture parameters, panorama events, video listener --
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_delete_ICaptureProxy")]
  public static extern void delete_ICaptureProxy(HandleRef self);
  /// <summary>
  /// Captures report their kind as an enum integer and can be cloned into another raw pointer.
  /// </summary>
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_ICaptureProxy_getCaptureType")]
  public static extern int ICaptureProxy_getCaptureType(HandleRef self);
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_ICaptureProxy_clone")]
  public static extern IntPtr ICaptureProxy_clone(HandleRef self);
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_delete_ICaptureParameterVector")]
  public static extern void delete_ICaptureParameterVector(HandleRef self);
  /// <summary>
  /// Add takes the element as a HandleRef and returns nothing, so a failure is reported only
  /// through the pending slot.
  /// </summary>
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_ICaptureParameterVector_Add")]
  public static extern void ICaptureParameterVector_Add(HandleRef self, HandleRef x);
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_new_ICaptureParameterVector")]
  public static extern IntPtr new_ICaptureParameterVector();
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_delete_ResolutionVector")]
  public static extern void delete_ResolutionVector(HandleRef self);
  /// <summary>
  /// The resolution, panorama exposure mode and panorama resolution vectors have only delete_, size
  /// and getitem entries here, with no new_ entry. Managed code can read them but cannot create
  /// them through this class.
  /// </summary>
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_ResolutionVector_size")]
  public static extern uint ResolutionVector_size(HandleRef self);
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_ResolutionVector_getitem")]
  public static extern int ResolutionVector_getitem(HandleRef self, int index);
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_delete_PanoramaExposureModeVector")]
  public static extern void delete_PanoramaExposureModeVector(HandleRef self);
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_PanoramaExposureModeVector_size")]
  public static extern uint PanoramaExposureModeVector_size(HandleRef self);
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_PanoramaExposureModeVector_getitem")]
  public static extern int PanoramaExposureModeVector_getitem(HandleRef self, int index);
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_delete_PanoramaResolutionVector")]
  public static extern void delete_PanoramaResolutionVector(HandleRef self);
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_PanoramaResolutionVector_size")]
  public static extern uint PanoramaResolutionVector_size(HandleRef self);
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_PanoramaResolutionVector_getitem")]
  public static extern int PanoramaResolutionVector_getitem(HandleRef self, int index);
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_delete_ICaptureParameterVideoQualityProxy")]
  public static extern void delete_ICaptureParameterVideoQualityProxy(HandleRef self);
  /// <summary>
  /// Video quality is a double with a getter and a setter, passed through unchanged.
  /// </summary>
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_ICaptureParameterVideoQualityProxy_getVideoQuality")]
  public static extern double ICaptureParameterVideoQualityProxy_getVideoQuality(HandleRef self);
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_ICaptureParameterVideoQualityProxy_setVideoQuality")]
  public static extern void ICaptureParameterVideoQualityProxy_setVideoQuality(HandleRef self, double quality);
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_delete_ICaptureParameterVideoDigitalZoomProxy")]
  public static extern void delete_ICaptureParameterVideoDigitalZoomProxy(HandleRef self);
  /// <summary>
  /// Digital zoom mirrors optical zoom: a step count, a current step with a setter, and a
  /// magnification that takes the step to query.
  /// </summary>
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_ICaptureParameterVideoDigitalZoomProxy_getNumberOfSteps")]
  public static extern int ICaptureParameterVideoDigitalZoomProxy_getNumberOfSteps(HandleRef self);
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_ICaptureParameterVideoDigitalZoomProxy_getZoomStep")]
  public static extern int ICaptureParameterVideoDigitalZoomProxy_getZoomStep(HandleRef self);
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_ICaptureParameterVideoDigitalZoomProxy_setZoomStep")]
  public static extern void ICaptureParameterVideoDigitalZoomProxy_setZoomStep(HandleRef self, int zoomStep);
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_ICaptureParameterVideoDigitalZoomProxy_getMagnification")]
  public static extern double ICaptureParameterVideoDigitalZoomProxy_getMagnification(HandleRef self, int zoomStep);
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_delete_ICaptureParameterVideoResolutionProxy")]
  public static extern void delete_ICaptureParameterVideoResolutionProxy(HandleRef self);
  /// <summary>
  /// Video resolution and white balance follow the list, isSupported, get and set shape used by the
  /// frame rate and image resolution parameters.
  /// </summary>
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_ICaptureParameterVideoResolutionProxy_listSupportedResolutions")]
  public static extern IntPtr ICaptureParameterVideoResolutionProxy_listSupportedResolutions(HandleRef self);
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_ICaptureParameterVideoResolutionProxy_isSupported")]
  public static extern bool ICaptureParameterVideoResolutionProxy_isSupported(HandleRef self, int videoResolution);
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_ICaptureParameterVideoResolutionProxy_getResolution")]
  public static extern int ICaptureParameterVideoResolutionProxy_getResolution(HandleRef self);
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_ICaptureParameterVideoResolutionProxy_setResolution")]
  public static extern void ICaptureParameterVideoResolutionProxy_setResolution(HandleRef self, int resolution);
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_delete_ICaptureParameterWhiteBalanceProxy")]
  public static extern void delete_ICaptureParameterWhiteBalanceProxy(HandleRef self);
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_ICaptureParameterWhiteBalanceProxy_listSupportedWhiteBalanceTypes")]
  public static extern IntPtr ICaptureParameterWhiteBalanceProxy_listSupportedWhiteBalanceTypes(HandleRef self);
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_ICaptureParameterWhiteBalanceProxy_isSupported")]
  public static extern bool ICaptureParameterWhiteBalanceProxy_isSupported(HandleRef self, int whiteBalanceType);
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_ICaptureParameterWhiteBalanceProxy_getWhiteBalanceType")]
  public static extern int ICaptureParameterWhiteBalanceProxy_getWhiteBalanceType(HandleRef self);
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_ICaptureParameterWhiteBalanceProxy_setWhiteBalanceType")]
  public static extern void ICaptureParameterWhiteBalanceProxy_setWhiteBalanceType(HandleRef self, int whiteBalanceType);
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_delete_PanoramaUpdateEventProxy")]
  public static extern void delete_PanoramaUpdateEventProxy(HandleRef self);
  /// <summary>
  /// Panorama update events give a capture as a raw pointer and an image index as an int. State
  /// events give an enum integer, and status events give a raw estimate pointer.
  /// </summary>
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_PanoramaUpdateEventProxy_getCapture")]
  public static extern IntPtr PanoramaUpdateEventProxy_getCapture(HandleRef self);
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_PanoramaUpdateEventProxy_getImageIndex")]
  public static extern int PanoramaUpdateEventProxy_getImageIndex(HandleRef self);
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_delete_PanoramaStateUpdateEventProxy")]
  public static extern void delete_PanoramaStateUpdateEventProxy(HandleRef self);
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_PanoramaStateUpdateEventProxy_getState")]
  public static extern int PanoramaStateUpdateEventProxy_getState(HandleRef self);
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_delete_PanoramaStatusUpdateEventProxy")]
  public static extern void delete_PanoramaStatusUpdateEventProxy(HandleRef self);
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_PanoramaStatusUpdateEventProxy_getEstimate")]
  public static extern IntPtr PanoramaStatusUpdateEventProxy_getEstimate(HandleRef self);
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_delete_IVideoStreamingUpdateListenerProxy")]
  public static extern void delete_IVideoStreamingUpdateListenerProxy(HandleRef self);
  /// <summary>
  /// The video streaming update listener follows the listener trio, with its delegate type nested
  /// in IVideoStreamingUpdateListenerProxy.
  /// </summary>
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_IVideoStreamingUpdateListenerProxy_videoStreamingUpdate")]
  public static extern void IVideoStreamingUpdateListenerProxy_videoStreamingUpdate(HandleRef self, HandleRef arg0);
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_new_IVideoStreamingUpdateListenerProxy")]
  public static extern IntPtr new_IVideoStreamingUpdateListenerProxy();
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_IVideoStreamingUpdateListenerProxy_director_connect")]
  public static extern void IVideoStreamingUpdateListenerProxy_director_connect(HandleRef self, IVideoStreamingUpdateListenerProxy.SwigDelegateIVideoStreamingUpdateListenerProxy_0 cb);

  // -- Common.Wrapper --
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_delete_IBrasatecInterfaceProxy")]
  public static extern void delete_IBrasatecInterfaceProxy(HandleRef self);
  /// <summary>
  /// Communicator, time estimate, frame and streaming-state listener entries serve Common.Wrapper
  /// types but are exported by the same library as the vision entries.
  /// </summary>
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_delete_ICommunicatorProxy")]
  public static extern void delete_ICommunicatorProxy(HandleRef self);
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_delete_TimeEstimateProxy")]
  public static extern void delete_TimeEstimateProxy(HandleRef self);
  /// <summary>
  /// Elapsed, remaining and predicted times are separate doubles from separate calls. If the native
  /// estimate changes between calls, the three can disagree.
  /// </summary>
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_TimeEstimateProxy_getTimeElapsed")]
  public static extern double TimeEstimateProxy_getTimeElapsed(HandleRef self);
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_TimeEstimateProxy_getTimeRemaining")]
  public static extern double TimeEstimateProxy_getTimeRemaining(HandleRef self);
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_TimeEstimateProxy_getPredictedDuration")]
  public static extern double TimeEstimateProxy_getPredictedDuration(HandleRef self);
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_delete_IFrameProxy")]
  public static extern void delete_IFrameProxy(HandleRef self);
  /// <summary>
  /// Frames report their type as an enum integer and can be cloned into another raw pointer.
  /// </summary>
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_IFrameProxy_getFrameType")]
  public static extern int IFrameProxy_getFrameType(HandleRef self);
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_IFrameProxy_clone")]
  public static extern IntPtr IFrameProxy_clone(HandleRef self);
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_delete_IStreamingStateChangedListenerProxy")]
  public static extern void delete_IStreamingStateChangedListenerProxy(HandleRef self);
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_IStreamingStateChangedListenerProxy_streamingStateChanged")]
  public static extern void IStreamingStateChangedListenerProxy_streamingStateChanged(HandleRef self, HandleRef arg0);
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_new_IStreamingStateChangedListenerProxy")]
  public static extern IntPtr new_IStreamingStateChangedListenerProxy();
  /// <summary>
  /// The delegate type is written with its full namespace because it is nested in a Common.Wrapper
  /// class, not in this namespace.
  /// </summary>
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_IStreamingStateChangedListenerProxy_director_connect")]
  public static extern void IStreamingStateChangedListenerProxy_director_connect(HandleRef self, Brimeto.Brasatec.DriverProxy.Common.Wrapper.IStreamingStateChangedListenerProxy.SwigDelegateIStreamingStateChangedListenerProxy_0 cb);
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_delete_StreamingStateChangedEventProxy")]
  public static extern void delete_StreamingStateChangedEventProxy(HandleRef self);
  /// <summary>
  /// Streaming state events carry their state as an enum integer.
  /// </summary>
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_StreamingStateChangedEventProxy_getState")]
  public static extern int StreamingStateChangedEventProxy_getState(HandleRef self);
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_delete_ICalibrationContainerProxy")]
  public static extern void delete_ICalibrationContainerProxy(HandleRef self);
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_ICalibrationContainerProxy_getSteps")]
  public static extern IntPtr ICalibrationContainerProxy_getSteps(HandleRef self);
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_ICalibrationContainerProxy_listSupportedCalibrationParameterTypes")]
  public static extern IntPtr ICalibrationContainerProxy_listSupportedCalibrationParameterTypes(HandleRef self);
  /// <summary>
  /// createParameter and getCalibrationRequirement take type integers of the kinds returned by the
  /// list entries beside them, and return raw pointers.
  /// </summary>
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_ICalibrationContainerProxy_createParameter")]
  public static extern IntPtr ICalibrationContainerProxy_createParameter(HandleRef self, int type);
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_ICalibrationContainerProxy_listSupportedCalibrationRequirementTypes")]
  public static extern IntPtr ICalibrationContainerProxy_listSupportedCalibrationRequirementTypes(HandleRef self);
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_ICalibrationContainerProxy_getCalibrationRequirement")]
  public static extern IntPtr ICalibrationContainerProxy_getCalibrationRequirement(HandleRef self, int type);
  /// <summary>
  /// Returns nothing, so a calibration failure reaches the caller only through the pending slot. A
  /// wrapper that checks the slot right after this call throws on the same thread that started the
  /// run.
  /// </summary>
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_ICalibrationContainerProxy_runCalibrationBlocking")]
  public static extern void ICalibrationContainerProxy_runCalibrationBlocking(HandleRef self, HandleRef parameters);
  /// <summary>
  /// Step-changed listeners are passed as HandleRef, like the other listeners and under the same
  /// lifetime rule.
  /// </summary>
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_ICalibrationContainerProxy_addCalibrationStepChangedListener")]
  public static extern void ICalibrationContainerProxy_addCalibrationStepChangedListener(HandleRef self, HandleRef listener);
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_ICalibrationContainerProxy_removeCalibrationStepChangedListener")]
  public static extern void ICalibrationContainerProxy_removeCalibrationStepChangedListener(HandleRef self, HandleRef listener);
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_delete_ICalibrationStepVector")]
  public static extern void delete_ICalibrationStepVector(HandleRef self);
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_ICalibrationStepVector_size")]
  public static extern uint ICalibrationStepVector_size(HandleRef self);
  /// <summary>
  /// Step elements come back as raw pointers, under the same ownership rule as other object
  /// vectors.
  /// </summary>
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_ICalibrationStepVector_getitem")]
  public static extern IntPtr ICalibrationStepVector_getitem(HandleRef self, int index);
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_delete_ICalibrationStepProxy")]
  public static extern void delete_ICalibrationStepProxy(HandleRef self);
  /// <summary>
  /// Step names come back as strings copied by the marshaler, which frees the native buffer. Step
  /// indexes come back as ints.
  /// </summary>
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_ICalibrationStepProxy_getName")]
  public static extern string ICalibrationStepProxy_getName(HandleRef self);
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_ICalibrationStepProxy_getIndex")]
  public static extern int ICalibrationStepProxy_getIndex(HandleRef self);
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_delete_CalibrationParameterTypeVector")]
  public static extern void delete_CalibrationParameterTypeVector(HandleRef self);
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_CalibrationParameterTypeVector_size")]
  public static extern uint CalibrationParameterTypeVector_size(HandleRef self);
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_CalibrationParameterTypeVector_getitem")]
  public static extern int CalibrationParameterTypeVector_getitem(HandleRef self, int index);
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_delete_CalibrationRequirementTypeVector")]
  public static extern void delete_CalibrationRequirementTypeVector(HandleRef self);
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_CalibrationRequirementTypeVector_size")]
  public static extern uint CalibrationRequirementTypeVector_size(HandleRef self);
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_CalibrationRequirementTypeVector_getitem")]
  public static extern int CalibrationRequirementTypeVector_getitem(HandleRef self, int index);
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_delete_ICalibrationParameterProxy")]
  public static extern void delete_ICalibrationParameterProxy(HandleRef self);
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_ICalibrationParameterProxy_getType")]
  public static extern int ICalibrationParameterProxy_getType(HandleRef self);
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_delete_ICalibrationParameterVector")]
  public static extern void delete_ICalibrationParameterVector(HandleRef self);
  /// <summary>
  /// Add takes a parameter handle and returns nothing, so a rejected parameter is reported only
  /// through the pending slot.
  /// </summary>
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_ICalibrationParameterVector_Add")]
  public static extern void ICalibrationParameterVector_Add(HandleRef self, HandleRef x);
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_new_ICalibrationParameterVector")]
  public static extern IntPtr new_ICalibrationParameterVector();
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_delete_ICalibrationRequirementProxy")]
  public static extern void delete_ICalibrationRequirementProxy(HandleRef self);
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_ICalibrationRequirementProxy_getType")]
  public static extern int ICalibrationRequirementProxy_getType(HandleRef self);
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_delete_ICalibrationStepChangedListenerProxy")]
  public static extern void delete_ICalibrationStepChangedListenerProxy(HandleRef self);
  /// <summary>
  /// calibrationStepChanged, new_ and director_connect form the calibration step listener trio. Its
  /// delegate type is nested in a Common.Wrapper class, hence the full name.
  /// </summary>
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_ICalibrationStepChangedListenerProxy_calibrationStepChanged")]
  public static extern void ICalibrationStepChangedListenerProxy_calibrationStepChanged(HandleRef self, HandleRef arg0);
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_new_ICalibrationStepChangedListenerProxy")]
  public static extern IntPtr new_ICalibrationStepChangedListenerProxy();
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_ICalibrationStepChangedListenerProxy_director_connect")]
  public static extern void ICalibrationStepChangedListenerProxy_director_connect(HandleRef self, Brimeto.Brasatec.DriverProxy.Common.Wrapper.ICalibrationStepChangedListenerProxy.SwigDelegateICalibrationStepChangedListenerProxy_0 cb);
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_delete_CalibrationStepChangedEventProxy")]
  public static extern void delete_CalibrationStepChangedEventProxy(HandleRef self);
  /// <summary>
  /// The event's step comes back as a raw pointer.
  /// </summary>
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_CalibrationStepChangedEventProxy_getStep")]
  public static extern IntPtr CalibrationStepChangedEventProxy_getStep(HandleRef self);

  // -- Common.Wrapper: sensor --
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_new_ISensorProxy")]
  public static extern IntPtr new_ISensorProxy();
  /// <summary>
  /// new_ISensorProxy, just above, takes no arguments. connect and disconnect return nothing, so
  /// their failures surface only through the pending slot.
  /// </summary>
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_delete_ISensorProxy")]
  public static extern void delete_ISensorProxy(HandleRef self);
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_ISensorProxy_connect")]
  public static extern void ISensorProxy_connect(HandleRef self);
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_ISensorProxy_disconnect")]
  public static extern void ISensorProxy_disconnect(HandleRef self);
  /// <summary>
  /// getInterface and getCalibrationContainer both take a type integer and return raw pointers.
  /// </summary>
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_ISensorProxy_getInterface")]
  public static extern IntPtr ISensorProxy_getInterface(HandleRef self, int type);
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_ISensorProxy_getCalibrationContainer")]
  public static extern IntPtr ISensorProxy_getCalibrationContainer(HandleRef self, int type);

  // -- ContractsProxy.Wrapper --
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_delete_ICameraPropertyProxy")]
  public static extern void delete_ICameraPropertyProxy(HandleRef self);
  /// <summary>
  /// Pixel size is a double. The entries from here to the end serve the proxy classes in
  /// Brimeto.ContractsProxy.Wrapper, several of which appear in this document.
  /// </summary>
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_ICameraPropertyProxy_getPixelSize")]
  public static extern double ICameraPropertyProxy_getPixelSize(HandleRef self);
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_delete_IExtrinsicCameraRelativeToTelescopeImagePropertyProxy")]
  public static extern void delete_IExtrinsicCameraRelativeToTelescopeImagePropertyProxy(HandleRef self);
  /// <summary>
  /// The camera-relative-to-telescope property exposes its position and rotation as six separate
  /// doubles, each with its own call.
  /// </summary>
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_IExtrinsicCameraRelativeToTelescopeImagePropertyProxy_getCameraPositionX")]
  public static extern double IExtrinsicCameraRelativeToTelescopeImagePropertyProxy_getCameraPositionX(HandleRef self);
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_IExtrinsicCameraRelativeToTelescopeImagePropertyProxy_getCameraPositionY")]
  public static extern double IExtrinsicCameraRelativeToTelescopeImagePropertyProxy_getCameraPositionY(HandleRef self);
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_IExtrinsicCameraRelativeToTelescopeImagePropertyProxy_getCameraPositionZ")]
  public static extern double IExtrinsicCameraRelativeToTelescopeImagePropertyProxy_getCameraPositionZ(HandleRef self);
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_IExtrinsicCameraRelativeToTelescopeImagePropertyProxy_getCameraRotationX")]
  public static extern double IExtrinsicCameraRelativeToTelescopeImagePropertyProxy_getCameraRotationX(HandleRef self);
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_IExtrinsicCameraRelativeToTelescopeImagePropertyProxy_getCameraRotationY")]
  public static extern double IExtrinsicCameraRelativeToTelescopeImagePropertyProxy_getCameraRotationY(HandleRef self);
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_IExtrinsicCameraRelativeToTelescopeImagePropertyProxy_getCameraRotationZ")]
  public static extern double IExtrinsicCameraRelativeToTelescopeImagePropertyProxy_getCameraRotationZ(HandleRef self);
  /// <summary>
  /// Horizontal and vertical tracker offsets are two more doubles of the same property.
  /// </summary>
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_IExtrinsicCameraRelativeToTelescopeImagePropertyProxy_getHorizontalTrackerOffset")]
  public static extern double IExtrinsicCameraRelativeToTelescopeImagePropertyProxy_getHorizontalTrackerOffset(HandleRef self);
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_IExtrinsicCameraRelativeToTelescopeImagePropertyProxy_getVerticalTrackerOffset")]
  public static extern double IExtrinsicCameraRelativeToTelescopeImagePropertyProxy_getVerticalTrackerOffset(HandleRef self);
  /// <summary>
  /// In this document it is called only from the EDM contract proxy's Dispose, and only while that
  /// proxy owns the object. The proxy clears its ownership flag first and zeroes its handle
  /// afterwards.
  /// </summary>
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_delete_IExtrinsicEdmRelativeToTelescopeImagePropertyProxy")]
  public static extern void delete_IExtrinsicEdmRelativeToTelescopeImagePropertyProxy(HandleRef self);
  /// <summary>
  /// Each of the six EDM getters maps one-to-one to a proxy method of the same name, which adds the
  /// pending-exception check.
  /// </summary>
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_IExtrinsicEdmRelativeToTelescopeImagePropertyProxy_getEdmPositionX")]
  public static extern double IExtrinsicEdmRelativeToTelescopeImagePropertyProxy_getEdmPositionX(HandleRef self);
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_IExtrinsicEdmRelativeToTelescopeImagePropertyProxy_getEdmPositionY")]
  public static extern double IExtrinsicEdmRelativeToTelescopeImagePropertyProxy_getEdmPositionY(HandleRef self);
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_IExtrinsicEdmRelativeToTelescopeImagePropertyProxy_getEdmPositionZ")]
  public static extern double IExtrinsicEdmRelativeToTelescopeImagePropertyProxy_getEdmPositionZ(HandleRef self);
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_IExtrinsicEdmRelativeToTelescopeImagePropertyProxy_getEdmRotationX")]
  public static extern double IExtrinsicEdmRelativeToTelescopeImagePropertyProxy_getEdmRotationX(HandleRef self);
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_IExtrinsicEdmRelativeToTelescopeImagePropertyProxy_getEdmRotationY")]
  public static extern double IExtrinsicEdmRelativeToTelescopeImagePropertyProxy_getEdmRotationY(HandleRef self);
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_IExtrinsicEdmRelativeToTelescopeImagePropertyProxy_getEdmRotationZ")]
  public static extern double IExtrinsicEdmRelativeToTelescopeImagePropertyProxy_getEdmRotationZ(HandleRef self);
  /// <summary>
  /// Called by the telescope contract proxy's Dispose under the same ownership rule.
  /// </summary>
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_delete_IExtrinsicTelescopeRelativeToInstrumentImagePropertyProxy")]
  public static extern void delete_IExtrinsicTelescopeRelativeToInstrumentImagePropertyProxy(HandleRef self);
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_IExtrinsicTelescopeRelativeToInstrumentImagePropertyProxy_getPositionX")]
  public static extern double IExtrinsicTelescopeRelativeToInstrumentImagePropertyProxy_getPositionX(HandleRef self);
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_IExtrinsicTelescopeRelativeToInstrumentImagePropertyProxy_getPositionY")]
  public static extern double IExtrinsicTelescopeRelativeToInstrumentImagePropertyProxy_getPositionY(HandleRef self);
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_IExtrinsicTelescopeRelativeToInstrumentImagePropertyProxy_getPositionZ")]
  public static extern double IExtrinsicTelescopeRelativeToInstrumentImagePropertyProxy_getPositionZ(HandleRef self);
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_IExtrinsicTelescopeRelativeToInstrumentImagePropertyProxy_getRotationX")]
  public static extern double IExtrinsicTelescopeRelativeToInstrumentImagePropertyProxy_getRotationX(HandleRef self);
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_IExtrinsicTelescopeRelativeToInstrumentImagePropertyProxy_getRotationY")]
  public static extern double IExtrinsicTelescopeRelativeToInstrumentImagePropertyProxy_getRotationY(HandleRef self);
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_IExtrinsicTelescopeRelativeToInstrumentImagePropertyProxy_getRotationZ")]
  public static extern double IExtrinsicTelescopeRelativeToInstrumentImagePropertyProxy_getRotationZ(HandleRef self);
  /// <summary>
  /// The trunnion value is the seventh double of the telescope property, read the same way as the
  /// position and rotation values.
  /// </summary>
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_IExtrinsicTelescopeRelativeToInstrumentImagePropertyProxy_getTrunnion")]
  public static extern double IExtrinsicTelescopeRelativeToInstrumentImagePropertyProxy_getTrunnion(HandleRef self);
  /// <summary>
  /// Called by the distortion contract proxy's Dispose under the same ownership rule.
  /// </summary>
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_delete_IIntrinsicDistortionImagePropertyProxy")]
  public static extern void delete_IIntrinsicDistortionImagePropertyProxy(HandleRef self);
  /// <summary>
  /// The lens value is an int here and in the proxy method that calls it; neither side converts it.
  /// </summary>
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_IIntrinsicDistortionImagePropertyProxy_getLens")]
  public static extern int IIntrinsicDistortionImagePropertyProxy_getLens(HandleRef self);
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_IIntrinsicDistortionImagePropertyProxy_getAngularMagnification")]
  public static extern double IIntrinsicDistortionImagePropertyProxy_getAngularMagnification(HandleRef self);
  /// <summary>
  /// The four symmetric coefficients, the two asymmetric ones and the angular magnification are all
  /// doubles, read one call at a time.
  /// </summary>
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_IIntrinsicDistortionImagePropertyProxy_getSymmetric2")]
  public static extern double IIntrinsicDistortionImagePropertyProxy_getSymmetric2(HandleRef self);
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_IIntrinsicDistortionImagePropertyProxy_getSymmetric4")]
  public static extern double IIntrinsicDistortionImagePropertyProxy_getSymmetric4(HandleRef self);
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_IIntrinsicDistortionImagePropertyProxy_getSymmetric6")]
  public static extern double IIntrinsicDistortionImagePropertyProxy_getSymmetric6(HandleRef self);
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_IIntrinsicDistortionImagePropertyProxy_getSymmetric8")]
  public static extern double IIntrinsicDistortionImagePropertyProxy_getSymmetric8(HandleRef self);
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_IIntrinsicDistortionImagePropertyProxy_getAsymmetricRow")]
  public static extern double IIntrinsicDistortionImagePropertyProxy_getAsymmetricRow(HandleRef self);
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_IIntrinsicDistortionImagePropertyProxy_getAsymmetricCol")]
  public static extern double IIntrinsicDistortionImagePropertyProxy_getAsymmetricCol(HandleRef self);
  /// <summary>
  /// Called by the cropping contract proxy's Dispose when that proxy owns the object.
  /// </summary>
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_delete_IIntrinsicCroppingPropertyProxy")]
  public static extern void delete_IIntrinsicCroppingPropertyProxy(HandleRef self);
  /// <summary>
  /// All six crop values are ints and reach the proxy unchanged.
  /// </summary>
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_IIntrinsicCroppingPropertyProxy_getImageWidth")]
  public static extern int IIntrinsicCroppingPropertyProxy_getImageWidth(HandleRef self);
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_IIntrinsicCroppingPropertyProxy_getImageHeight")]
  public static extern int IIntrinsicCroppingPropertyProxy_getImageHeight(HandleRef self);
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_IIntrinsicCroppingPropertyProxy_getSourceColumnInPixel")]
  public static extern int IIntrinsicCroppingPropertyProxy_getSourceColumnInPixel(HandleRef self);
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_IIntrinsicCroppingPropertyProxy_getSourceRowInPixel")]
  public static extern int IIntrinsicCroppingPropertyProxy_getSourceRowInPixel(HandleRef self);
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_IIntrinsicCroppingPropertyProxy_getSourceWidthInPixel")]
  public static extern int IIntrinsicCroppingPropertyProxy_getSourceWidthInPixel(HandleRef self);
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_IIntrinsicCroppingPropertyProxy_getSourceHeightInPixel")]
  public static extern int IIntrinsicCroppingPropertyProxy_getSourceHeightInPixel(HandleRef self);
  /// <summary>
  /// Called by the intrinsic image contract proxy's Dispose when that proxy owns the object.
  /// </summary>
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_delete_IIntrinsicImagePropertyProxy")]
  public static extern void delete_IIntrinsicImagePropertyProxy(HandleRef self);
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_IIntrinsicImagePropertyProxy_getWidthInPixel")]
  public static extern int IIntrinsicImagePropertyProxy_getWidthInPixel(HandleRef self);
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_IIntrinsicImagePropertyProxy_getHeightInPixel")]
  public static extern int IIntrinsicImagePropertyProxy_getHeightInPixel(HandleRef self);
  /// <summary>
  /// Principal distance and principal point are doubles while the two image sizes above are ints,
  /// matching the return types of the proxy methods that call them.
  /// </summary>
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_IIntrinsicImagePropertyProxy_getPrincipalDistanceInPixel")]
  public static extern double IIntrinsicImagePropertyProxy_getPrincipalDistanceInPixel(HandleRef self);
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_IIntrinsicImagePropertyProxy_getPrincipalPointColumnInPixel")]
  public static extern double IIntrinsicImagePropertyProxy_getPrincipalPointColumnInPixel(HandleRef self);
  /// <summary>
  /// The last entry of the class. Like every getter here, it returns one value with no out
  /// parameter, so errors arrive only through the pending slot.
  /// </summary>
  [DllImport("BrimetoBrasatecVision", EntryPoint="CSharp_IIntrinsicImagePropertyProxy_getPrincipalPointRowInPixel")]
  public static extern double IIntrinsicImagePropertyProxy_getPrincipalPointRowInPixel(HandleRef self);
}

}
