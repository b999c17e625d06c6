// Stand-in for the instrument's native vision driver (libBrimetoBrasatecVision.so). It is NOT the
// real driver: it simulates one instrument so that the .NET driver proxy can run without the device.
// Written from the callers (src/Wrapper/BrimetoBrasatecVisionPINVOKE.cs and the wrapper classes).
//
// This header is the object model of the whole driver. Every exported entry point is
// `EXPORT ... CSharp_<wrapper entry>`; it casts `self` to the class named like the wrapper without
// "Proxy" (ISensorProxy: Sensor; vectors: std::vector). A managed bool crosses as int (0/1), a
// returned string as a malloc'ed char* (mallocString). Which file holds which part:
//   Errors.cpp            exception callbacks registered by managed code; guarded() turns errors into them
//   Sensor.cpp            the sensor (ISensorProxy_*), the vision interface, the cameras the instrument has
//   Camera.cpp            ICameraProxy_*, the camera's CameraID/Orientation properties, the features' base entries
//   CaptureParameters.cpp the 16 capture-parameter kinds, image formats, frames
//   Vectors.cpp           the vector classes
//   Capture.cpp           image capture (BMP by own code, JPEG by libjpeg), captures, the other imaging
//                         properties, ImagePropertyContainer, contract properties, getImageCalibration
//   Focus.cpp             the focus motor, its listeners and events
//   Video.cpp             the video stream thread, its listeners and events
//   Panorama.cpp          the panorama run, estimates, its listeners and events
//   Decoder.cpp           the H.264 decoder (libavcodec); defines createFrameDecoder
//   Calibration.cpp       the calibration containers' entries, steps, parameters and step events
// Only the entries the managed code calls are exported; objects it hands in are copied.
#pragma once

#include <atomic>
#include <chrono>
#include <condition_variable>
#include <cstdint>
#include <map>
#include <memory>
#include <mutex>
#include <set>
#include <stdexcept>
#include <string>
#include <thread>
#include <vector>

#define EXPORT extern "C" __attribute__((visibility("default")))

// ---- Integer values shared with the managed enums (src/Wrapper/VisionWrapper.cs and Common) ----
enum CameraFeatureType { CFT_Image, CFT_Panorama, CFT_Video, CFT_Focus };
enum CameraInformation { CI_Default, CI_Tele, CI_Measure, CI_Overview, CI_Plummet, CI_Laser };
enum CaptureParameterType {
  CPT_Focus, CPT_WhiteBalance, CPT_Brightness, CPT_Sharpness, CPT_VideoDigitalZoom, CPT_OpticalZoom,
  CPT_ImageFormat, CPT_Frame, CPT_ImageResolution, CPT_VideoResolution, CPT_FrameRateMaximum,
  CPT_VideoQuality, CPT_PanoramaOverlap, CPT_DynamicRange, CPT_BrightnessReferenceWindow,
  CPT_PanoramaResolution, CPT_PanoramaExposureMode
};
enum CaptureType { CT_Image };
enum DynamicRange { DR_LOW, DR_HIGH };
enum FlipType { FT_NotFlipped, FT_HorizontalAndVertical };
enum FocusState { FS_Idle, FS_Focusing };
enum FrameDecoderType { FDT_UNKNOWN, FDT_H264, FDT_JPEG };
enum ImageFormatType { IFT_Jpeg, IFT_Bmp, IFT_RgbaPixels32NoHeader, IFT_RGB_Tiff, IFT_Raw, IFT_H264 };
enum ImagingPropertyType {
  IPT_SerialNumber, IPT_CameraID, IPT_Orientation, IPT_CalibrationDate, IPT_Calibration, IPT_Lens,
  IPT_JpegSettings, IPT_Aperture, IPT_Exposure, IPT_Flip, IPT_WhiteBalance, IPT_ExposureCompensation,
  IPT_Intrinsic, IPT_Distortion, IPT_IntrinsicImage, IPT_CameraSpecs, IPT_CameraRelativeToTelescope,
  IPT_TelescopeRelativeToInstrument, IPT_EdmRelativeToTelescope, IPT_SlopeDistance,
  IPT_DigitalZoomStep, IPT_OpticalZoomStep
};
enum PanoramaExposureMode { PanoramaExposure_Auto, PanoramaExposure_Fixed };
enum PanoramaResolution { PanoramaResolution_Coarse, PanoramaResolution_Medium, PanoramaResolution_Fine };
enum PanoramaState { Panorama_NotRunning, Panorama_Running };
enum Resolution {
  R_EightMP, R_FiveMP, R_QXGA, R_XGA, R_XGA4TH, R_XGA16TH, R_WVGA752x480, R_WVGA4TH376x240,
  R_WVGA16TH184x120, R_VGA, R_QQVGA160x120, R_QVGA320x240, R_HD_1280_720, R_HD_960_540,
  R_HD_AOI_960_540, R_FULLHD_1920_1080, R_HD_960_720
};
enum WhiteBalanceType { WBT_Automatic, WBT_Daylight, WBT_LightBulb, WBT_Neon, WBT_Cloudy };
// Frame rates are their fps value: 1, 3, 5, 10, 15, 20, 25, 30.
// Common module
enum FocusMode { FM_DAMPERFOCUSING, FM_INSTANTFOCUSING, FM_MANUALFOCUSING, FM_ADAPTIVEFOCUSING };
enum FrameType { FT_Rectangle, FT_FullDome };
enum StreamingState { SS_Stopped, SS_Streaming };
enum CalibrationParameterType { CPT_IgnoreWarning, CPT_CameraInformation };
enum CalibrationContainerType { CCT_CameraCalibrationAutomatic, CCT_CameraCalibrationReset };
enum InterfaceType { IT_Vision };

// ---- Errors (Errors.cpp) ----
// An entry reports an error through the callback managed code registered for its kind; the managed
// wrapper then throws the matching exception. guarded() runs an entry's body and does that for every
// DriverError (or other std::exception) the body throws, returning `fallback` instead.
enum ErrorKind { ApplicationError, ArgumentError, ArgumentNullError, ArgumentOutOfRangeError, InvalidOperationError };
struct DriverError : std::runtime_error {
  ErrorKind kind;
  DriverError(ErrorKind k, const std::string& message) : std::runtime_error(message), kind(k) {}
};
[[noreturn]] inline void fail(ErrorKind kind, const std::string& message) { throw DriverError(kind, message); }
inline void require(bool ok, ErrorKind kind, const std::string& message) { if (!ok) fail(kind, message); }
void raiseError(ErrorKind kind, const char* message);

template <class R, class F> R guarded(R fallback, F&& body) {
  try { return body(); }
  catch (const DriverError& e) { raiseError(e.kind, e.what()); }
  catch (const std::exception& e) { raiseError(ApplicationError, e.what()); }
  return fallback;
}
template <class F> void guarded(F&& body) {
  try { body(); }
  catch (const DriverError& e) { raiseError(e.kind, e.what()); }
  catch (const std::exception& e) { raiseError(ApplicationError, e.what()); }
}
// The object behind `self`; a null pointer (disposed wrapper) is an ArgumentNull error.
template <class T> T& obj(void* self) {
  if (!self) fail(ArgumentNullError, "The native object is null.");
  return *static_cast<T*>(self);
}
char* mallocString(const std::string& text);   // strings returned to managed code (it frees them)

// Entry-point makers for the repetitive kinds of entry.
#define UPCAST_ENTRY(Wrapper, From, To) \
  EXPORT void* CSharp_##Wrapper##_SWIGUpcast(void* p) { return static_cast<To*>(static_cast<From*>(p)); }
#define DOWNCAST_ENTRY(Name, From, To) \
  EXPORT void* CSharp_##Name(void* p) { return p ? dynamic_cast<To*>(static_cast<From*>(p)) : nullptr; }
#define GETTER_ENTRY(Ret, Name, Class, expr) \
  EXPORT Ret CSharp_##Name(void* self) { return guarded<Ret>({}, [&] { Class& o = obj<Class>(self); return (expr); }); }
#define SETTER_ENTRY(Arg, Name, Class, stmt) \
  EXPORT void CSharp_##Name(void* self, Arg v) { guarded([&] { Class& o = obj<Class>(self); stmt; }); }

// ---- Values ----
using IntVector = std::vector<int>;   // every enum vector (CameraInformationVector, ResolutionVector, ...)
struct ArrayAndSizeBundle { void* array; uint32_t size; };   // managed buffer, pinned for one call only
template <class T> T& itemAt(std::vector<T>& v, int index) {
  require(index >= 0 && index < (int)v.size(), ArgumentOutOfRangeError,
          "Index " + std::to_string(index) + " is outside the vector of " + std::to_string(v.size()) + " elements.");
  return v[index];
}
inline bool contains(const std::vector<int>& v, int x) { for (int e : v) if (e == x) return true; return false; }

// An owning pointer whose copies are deep copies (T has `T* clone() const`).
template <class T> struct ClonePtr {
  std::unique_ptr<T> p;
  ClonePtr() = default;
  explicit ClonePtr(T* t) : p(t) {}
  ClonePtr(const ClonePtr& o) : p(o.p ? o.p->clone() : nullptr) {}
  ClonePtr& operator=(const ClonePtr& o) { p.reset(o.p ? o.p->clone() : nullptr); return *this; }
  ClonePtr(ClonePtr&&) = default;
  ClonePtr& operator=(ClonePtr&&) = default;
  T* get() const { return p.get(); }
  T* operator->() const { return p.get(); }
  void reset(T* t = nullptr) { p.reset(t); }
};

// ---- Listeners (directors) and their lists ----
// new_I…ListenerProxy returns a Listener<Event>; director_connect stores the managed callback, which
// a list calls as callback(listener, &event) — the listener's own address, as new_ returned it.
// One recursive lock guards every list and every call, so deleting or removing a listener waits for
// a running call and no call reaches it afterwards. Events live only during the call.
inline std::recursive_mutex& eventMutex() { static std::recursive_mutex m; return m; }
using ListenerCallback = void (*)(void* listener, void* event);
struct ListenerListBase;
struct ListenerBase {
  ListenerCallback callback = nullptr;
  std::set<ListenerListBase*> lists;   // lists it is registered in
  virtual ~ListenerBase();
};
struct ListenerListBase {
  std::vector<ListenerBase*> items;
  void add(ListenerBase* l) {
    std::lock_guard<std::recursive_mutex> lock(eventMutex());
    for (auto* e : items) if (e == l) return;
    items.push_back(l);
    l->lists.insert(this);
  }
  void remove(ListenerBase* l) {
    std::lock_guard<std::recursive_mutex> lock(eventMutex());
    for (auto i = items.begin(); i != items.end(); ++i) if (*i == l) { items.erase(i); l->lists.erase(this); return; }
  }
  bool has(ListenerBase* l) const { for (auto* e : items) if (e == l) return true; return false; }
  ~ListenerListBase() {
    std::lock_guard<std::recursive_mutex> lock(eventMutex());
    for (auto* l : items) l->lists.erase(this);
  }
};
inline ListenerBase::~ListenerBase() {
  std::lock_guard<std::recursive_mutex> lock(eventMutex());
  for (auto* list : lists)
    for (auto i = list->items.begin(); i != list->items.end(); ++i) if (*i == this) { list->items.erase(i); break; }
}
template <class Event> struct Listener : ListenerBase {};
template <class Event> struct ListenerList : ListenerListBase {
  void add(Listener<Event>* l) { ListenerListBase::add(l); }
  void remove(Listener<Event>* l) { ListenerListBase::remove(l); }
  void fire(Event& event) {   // call from any thread, but not while holding a feature's own mutex
    std::lock_guard<std::recursive_mutex> lock(eventMutex());
    auto snapshot = items;
    for (auto* l : snapshot)
      if (has(l) && l->callback) l->callback(static_cast<Listener<Event>*>(l), &event);
  }
};
// The director's entries. The managed listeners override their one method, so it has no entry here.
#define LISTENER_ENTRIES(Name, Event) \
  EXPORT void* CSharp_new_##Name() { return guarded<void*>(nullptr, [] { return new Listener<Event>(); }); } \
  EXPORT void CSharp_delete_##Name(void* self) { delete static_cast<Listener<Event>*>(self); } \
  EXPORT void CSharp_##Name##_director_connect(void* self, ListenerCallback callback) { \
    guarded([&] { std::lock_guard<std::recursive_mutex> lock(eventMutex()); obj<Listener<Event>>(self).callback = callback; }); }

// A feature's background thread. stop() asks it to end and waits for it (from the thread itself it
// only detaches); sleep() returns false as soon as a stop was asked.
struct Worker {
  std::thread thread;
  std::mutex mutex;
  std::condition_variable wake;
  bool stopping = false;
  template <class F> void start(F body) {
    stop();
    { std::lock_guard<std::mutex> lock(mutex); stopping = false; }
    thread = std::thread(std::move(body));
  }
  void stop() {
    { std::lock_guard<std::mutex> lock(mutex); stopping = true; }
    wake.notify_all();
    if (thread.joinable()) { if (thread.get_id() == std::this_thread::get_id()) thread.detach(); else thread.join(); }
  }
  bool sleep(std::chrono::milliseconds duration) {
    std::unique_lock<std::mutex> lock(mutex);
    return !wake.wait_for(lock, duration, [this] { return stopping; });
  }
  ~Worker() { stop(); }
};

// ---- Image formats and frames (CaptureParameters.cpp) ----
struct IImageFormat {
  int formatType;
  explicit IImageFormat(int type) : formatType(type) {}
  virtual ~IImageFormat() = default;
  virtual IImageFormat* clone() const { return new IImageFormat(*this); }
};
struct IImageFormatJpeg : IImageFormat {
  double quality = 85;   // 0..100
  IImageFormatJpeg() : IImageFormat(IFT_Jpeg) {}
  IImageFormat* clone() const override { return new IImageFormatJpeg(*this); }
};
struct IFrame {   // Common: the area a panorama covers, as angles in degrees
  int frameType;
  double horizontalAngle, verticalAngle;
  IFrame(int type, double horizontal, double vertical) : frameType(type), horizontalAngle(horizontal), verticalAngle(vertical) {}
  virtual ~IFrame() = default;
  virtual IFrame* clone() const { return new IFrame(*this); }
};
IFrame* newFrame(int frameType);   // the instrument's frame of that type

// ---- Capture parameters (CaptureParameters.cpp) ----
struct ICaptureParameter {
  virtual ~ICaptureParameter() = default;
  virtual int type() const = 0;
  virtual ICaptureParameter* clone() const = 0;
};
struct IImageCaptureParameter : ICaptureParameter {};
struct IPanoramicCaptureParameter : ICaptureParameter {};
struct IVideoCaptureParameter : ICaptureParameter {};
template <class Self, class Base, int Kind> struct CaptureParameterOf : Base {
  static constexpr int kind = Kind;
  int type() const override { return Kind; }
  ICaptureParameter* clone() const override { return new Self(static_cast<const Self&>(*this)); }
};
#define CAPTURE_PARAMETER(Name, Base, Kind) struct Name : CaptureParameterOf<Name, Base, Kind>
CAPTURE_PARAMETER(ICaptureParameterBrightness, IImageCaptureParameter, CPT_Brightness) { int minimum = 0, maximum = 100, value = 50; };
CAPTURE_PARAMETER(ICaptureParameterBrightnessReferenceWindow, IImageCaptureParameter, CPT_BrightnessReferenceWindow) {
  double centerColumn = 0.5, centerRow = 0.5, windowSize = 0.25;   // normalised to the image, 0..1
};
CAPTURE_PARAMETER(ICaptureParameterDynamicRange, IImageCaptureParameter, CPT_DynamicRange) { IntVector supported{DR_LOW, DR_HIGH}; int value = DR_LOW; };
CAPTURE_PARAMETER(ICaptureParameterImageFormat, IImageCaptureParameter, CPT_ImageFormat) {
  IntVector supported;
  ClonePtr<IImageFormat> format, defaultFormat;                // format starts as a copy of the default, never null
  std::vector<std::shared_ptr<IImageFormat>> replaced;         // kept alive: managed may still point at them
};
CAPTURE_PARAMETER(ICaptureParameterImageResolution, IImageCaptureParameter, CPT_ImageResolution) { IntVector supported; int value = R_XGA; };
CAPTURE_PARAMETER(ICaptureParameterOpticalZoom, IImageCaptureParameter, CPT_OpticalZoom) { std::vector<double> magnifications; int step = 0; };
CAPTURE_PARAMETER(ICaptureParameterSharpness, IImageCaptureParameter, CPT_Sharpness) { int maximum = 10, value = 0; };
CAPTURE_PARAMETER(ICaptureParameterWhiteBalance, IImageCaptureParameter, CPT_WhiteBalance) {
  IntVector supported{WBT_Automatic, WBT_Daylight, WBT_LightBulb, WBT_Neon, WBT_Cloudy}; int value = WBT_Automatic;
};
CAPTURE_PARAMETER(ICaptureParameterFrameRateMaximum, IVideoCaptureParameter, CPT_FrameRateMaximum) { IntVector supported; int value = 15; };
CAPTURE_PARAMETER(ICaptureParameterVideoDigitalZoom, IVideoCaptureParameter, CPT_VideoDigitalZoom) { std::vector<double> magnifications; int step = 0; };
CAPTURE_PARAMETER(ICaptureParameterVideoQuality, IVideoCaptureParameter, CPT_VideoQuality) { double value = 80; };   // 0..100
CAPTURE_PARAMETER(ICaptureParameterVideoResolution, IVideoCaptureParameter, CPT_VideoResolution) { IntVector supported; int value = R_VGA; };
CAPTURE_PARAMETER(ICaptureParameterFrame, IPanoramicCaptureParameter, CPT_Frame) {
  IntVector frameTypes;
  ClonePtr<IFrame> frame, defaultFrame;                        // frame starts as a copy of the default, never null
  std::vector<std::shared_ptr<IFrame>> replaced;
};
CAPTURE_PARAMETER(ICaptureParameterPanoramaExposureMode, IPanoramicCaptureParameter, CPT_PanoramaExposureMode) {
  IntVector supported{PanoramaExposure_Auto, PanoramaExposure_Fixed}; int value = PanoramaExposure_Auto;
};
CAPTURE_PARAMETER(ICaptureParameterPanoramaOverlap, IPanoramicCaptureParameter, CPT_PanoramaOverlap) { int value = 20; };   // percent, 0..100
CAPTURE_PARAMETER(ICaptureParameterPanoramaResolution, IPanoramicCaptureParameter, CPT_PanoramaResolution) {
  IntVector supported{PanoramaResolution_Coarse, PanoramaResolution_Medium, PanoramaResolution_Fine}; int value = PanoramaResolution_Medium;
};
#undef CAPTURE_PARAMETER
// Parameter vectors hold pointers that managed code owns (borrowed, never deleted here).
using ICaptureParameterVector = std::vector<ICaptureParameter*>;

// ---- Contract properties (ContractsProxy; their getters are in Capture.cpp) ----
struct ICameraProperty { virtual ~ICameraProperty() = default; double pixelSize = 0; };   // mm
struct IIntrinsicImageProperty {
  virtual ~IIntrinsicImageProperty() = default;
  int widthInPixel = 0, heightInPixel = 0;
  double principalDistanceInPixel = 0, principalPointColumnInPixel = 0, principalPointRowInPixel = 0;
};
struct IIntrinsicDistortionImageProperty {
  virtual ~IIntrinsicDistortionImageProperty() = default;
  int lens = 0;
  double angularMagnification = 1, symmetric2 = 0, symmetric4 = 0, symmetric6 = 0, symmetric8 = 0, asymmetricRow = 0, asymmetricCol = 0;
};
struct IIntrinsicCroppingProperty {
  virtual ~IIntrinsicCroppingProperty() = default;
  int imageWidth = 0, imageHeight = 0, sourceColumnInPixel = 0, sourceRowInPixel = 0, sourceWidthInPixel = 0, sourceHeightInPixel = 0;
};
struct IExtrinsicCameraRelativeToTelescopeImageProperty {   // metres, radians
  virtual ~IExtrinsicCameraRelativeToTelescopeImageProperty() = default;
  double position[3]{}, rotation[3]{}, horizontalTrackerOffset = 0, verticalTrackerOffset = 0;
};
struct IExtrinsicEdmRelativeToTelescopeImageProperty {
  virtual ~IExtrinsicEdmRelativeToTelescopeImageProperty() = default;
  double position[3]{}, rotation[3]{};
};
struct IExtrinsicTelescopeRelativeToInstrumentImageProperty {
  virtual ~IExtrinsicTelescopeRelativeToInstrumentImageProperty() = default;
  double position[3]{}, rotation[3]{}, trunnion = 0;
};

// ---- Imaging properties ----
struct IImagingProperty {
  virtual ~IImagingProperty() = default;
  virtual int type() const = 0;
  virtual IImagingProperty* clone() const = 0;
};
template <int Type, class Value> struct ValueProperty : IImagingProperty {
  Value value;
  explicit ValueProperty(Value v = Value()) : value(std::move(v)) {}
  int type() const override { return Type; }
  IImagingProperty* clone() const override { return new ValueProperty(*this); }
};
// getContractProperty is static_cast<Contract*>: a real pointer adjustment (multiple inheritance).
template <int Type, class Contract> struct ContractProperty : IImagingProperty, Contract {
  int type() const override { return Type; }
  IImagingProperty* clone() const override { return new ContractProperty(*this); }
};
using ICameraImagePropertyCameraId = ValueProperty<IPT_CameraID, int>;
using ICameraImagePropertyOrientation = ValueProperty<IPT_Orientation, std::string>;
using ImagePropertySerialNumber = ValueProperty<IPT_SerialNumber, std::string>;
using ImagePropertyCalibrationDate = ValueProperty<IPT_CalibrationDate, std::string>;
using ImagePropertyLens = ValueProperty<IPT_Lens, std::string>;
using IImagePropertyDigitalZoomStep = ValueProperty<IPT_DigitalZoomStep, int>;
using IImagePropertyOpticalZoomStep = ValueProperty<IPT_OpticalZoomStep, int>;
using IImagePropertyFlip = ValueProperty<IPT_Flip, int>;
using IImagePropertyJpegSettings = ValueProperty<IPT_JpegSettings, double>;
using IImagePropertySlopeDistance = ValueProperty<IPT_SlopeDistance, double>;              // m
using IImagePropertyWhiteBalance = ValueProperty<IPT_WhiteBalance, int>;
using IImagePropertyCameraSpecs = ContractProperty<IPT_CameraSpecs, ICameraProperty>;
using IImagePropertyIntrinsic = ContractProperty<IPT_Intrinsic, IIntrinsicImageProperty>;
using IImagePropertyIntrinsicDistortion = ContractProperty<IPT_Distortion, IIntrinsicDistortionImageProperty>;
using IImagePropertyIntrinsicImage = ContractProperty<IPT_IntrinsicImage, IIntrinsicCroppingProperty>;
using IImagePropertyExtrinsicCameraRelativeToTelescope = ContractProperty<IPT_CameraRelativeToTelescope, IExtrinsicCameraRelativeToTelescopeImageProperty>;
using IImagePropertyExtrinsicEdmRelativeToTelescope = ContractProperty<IPT_EdmRelativeToTelescope, IExtrinsicEdmRelativeToTelescopeImageProperty>;
using IImagePropertyExtrinsicTelescopeRelativeToInstrument = ContractProperty<IPT_TelescopeRelativeToInstrument, IExtrinsicTelescopeRelativeToInstrumentImageProperty>;
struct PropertyMap {   // at most one property of each type; owned, copied deeply
  std::map<int, ClonePtr<IImagingProperty>> items;
  void put(IImagingProperty* p) { items[p->type()].reset(p); }
  IImagingProperty* get(int type) const { auto i = items.find(type); return i == items.end() ? nullptr : i->second.get(); }
  IntVector types() const { IntVector t; for (auto& i : items) t.push_back(i.first); return t; }
};
struct ImagePropertyContainer {
  PropertyMap properties;   // addProperty stores clones, so the container always owns what it holds
};

// ---- Captures (Capture.cpp) ----
struct ICapture {
  virtual ~ICapture() = default;
  virtual int captureType() const = 0;
  virtual ICapture* clone() const = 0;
};
struct IImageCapture : ICapture {
  std::vector<uint8_t> stream;   // the encoded image
  uint32_t width = 0, height = 0;
  int format = IFT_Jpeg;
  int64_t timeStamp = 0;         // seconds since 1970-01-01
  PropertyMap properties;
  int captureType() const override { return CT_Image; }
  ICapture* clone() const override { return new IImageCapture(*this); }
};

// ---- Events (fired natively: live during the call) ----
struct FocusChangedEvent { double focusDistance; };
struct FocusModeChangedEvent { int mode; };
struct FocusStateChangedEvent { int state; };
struct VideoStreamingUpdateEvent { IImageCapture* imageCapture; };    // borrowed, never null
struct StreamingStateChangedEvent { int state; };
struct TimeEstimate { double timeElapsed = 0, timeRemaining = 0, predictedDuration = 0; };   // seconds
struct IPanoramaEstimate { int imagesCompleted = 0, imagesTotal = 0; TimeEstimate timeEstimate; };
struct PanoramaUpdateEvent { ICapture* capture; int imageIndex; };   // borrowed
struct PanoramaStateUpdateEvent { int state; };
struct PanoramaStatusUpdateEvent { IPanoramaEstimate* estimate; };  // borrowed
struct ICalibrationStep { std::string name; int index; };
struct CalibrationStepChangedEvent { ICalibrationStep* step; };     // borrowed
using IFocusChangedListener = Listener<FocusChangedEvent>;
using IFocusModeChangedListener = Listener<FocusModeChangedEvent>;
using IFocusStateChangedListener = Listener<FocusStateChangedEvent>;
using IVideoStreamingUpdateListener = Listener<VideoStreamingUpdateEvent>;
using IStreamingStateChangedListener = Listener<StreamingStateChangedEvent>;
using ICalibrationStepChangedListener = Listener<CalibrationStepChangedEvent>;

// ---- Decoder (Decoder.cpp) ----
struct IFrameDecoder {
  virtual ~IFrameDecoder() = default;
  virtual void initDecoder(int maxWidth, int maxHeight) = 0;
  // Decodes one frame into 32-bit BGRA; non-zero when a picture came out. status may be null.
  virtual uint32_t decodeFrame(ArrayAndSizeBundle input, ArrayAndSizeBundle output, int* status) = 0;
};
IFrameDecoder* createFrameDecoder(int type);   // Decoder.cpp: a NEW decoder of that type, or 0 for a type it cannot decode

// ---- The instrument: sensor, vision interface, cameras, features ----
struct Sensor;
struct ICamera;

// What one camera of the simulated instrument is (filled in Sensor.cpp).
struct CameraSpec {
  int info;                                  // CameraInformation
  int id;                                    // CameraID property
  std::string orientation, serialNumber, calibrationDate, lens;
  IntVector features;                        // CameraFeatureType values
  IntVector imageResolutions; int imageResolution;
  IntVector imageFormats;                    // ImageFormatType values a capture can be encoded in
  IntVector frameTypes;                      // FrameType values a panorama can cover
  IntVector videoResolutions; int videoResolution;
  IntVector frameRates; int frameRate;       // fps
  std::vector<double> opticalZoom;           // magnification of each optical zoom step (index = step)
  std::vector<double> digitalZoom;           // magnification of each digital video zoom step
  IntVector focusModes; int focusMode;
  int minFocusStep, maxFocusStep;            // focus motor range; minFocusStep focuses nearFocusDistance,
  double nearFocusDistance, farFocusDistance;  // maxFocusStep farFocusDistance (m); Focus.cpp maps between
  uint32_t sensorWidth, sensorHeight;        // pixels of the full sensor
  double pixelSize, focalLength;             // mm
  double angularMagnification;               // of the optics in front of the camera (telescope)
  double radialDistortion[2];                // symmetric 2nd and 4th order lens distortion
  double offset[3];                          // camera position relative to the telescope axis (m)
  int flip;                                  // FlipType of the delivered image
};
void resolutionSize(int resolution, uint32_t& width, uint32_t& height);   // pixels of a Resolution value

struct ICameraFeature {
  ICamera& camera;
  IntVector supported;                       // CaptureParameterType values it accepts
  ICameraFeature(ICamera& c, int type);      // supported follows the feature type (Camera.cpp)
  virtual ~ICameraFeature() = default;
  ICaptureParameter* createCaptureParameter(int type) const;   // NEW; unsupported type → Argument error
};
// The values one capture, stream or panorama run uses: a default of every kind the feature supports,
// replaced by copies of the parameters given (resolveParameters, Camera.cpp).
struct ParameterSet {
  std::map<int, std::unique_ptr<ICaptureParameter>> items;
  template <class T> const T* get() const {
    auto i = items.find(T::kind);
    return i == items.end() ? nullptr : dynamic_cast<const T*>(i->second.get());
  }
};
ParameterSet resolveParameters(const ICameraFeature& feature, const ICaptureParameterVector* given);

struct ICameraFeatureImage : ICameraFeature {
  explicit ICameraFeatureImage(ICamera& c) : ICameraFeature(c, CFT_Image) {}
  IImageCapture* captureImage(const ICaptureParameterVector* parameters);   // Capture.cpp; null = defaults
};
// Capture.cpp: the camera of `feature` takes one image with `parameters` (a set resolveParameters made
// for that feature) and returns it NEW. Size: the set's ImageResolution, else its VideoResolution, else
// the camera's default image resolution. Pixels: a fixed simulated scene seen through the camera's optics
// and the set's OpticalZoom and VideoDigitalZoom, exposed on its BrightnessReferenceWindow at its
// Brightness, with its WhiteBalance, DynamicRange and Sharpness. Encoded in its ImageFormat (BMP or JPEG),
// else as JPEG at its VideoQuality (else 85). Time stamp: now. Properties: the camera's calibration for
// this image, CameraID, Orientation, Flip, the parameters' WhiteBalance, zoom steps and JPEG quality, and
// the focus distance as SlopeDistance. The camera points horizontalAngle (clockwise) and verticalAngle (up
// from the horizon) away from the instrument's zero direction, in radians; TelescopeRelativeToInstrument
// records them. captureImage, video frames and panorama images all come from here.
IImageCapture* takeImageCapture(const ICameraFeature& feature, const ParameterSet& parameters,
                                double horizontalAngle = 0, double verticalAngle = 0);
struct ICameraFeatureVideo : ICameraFeature {
  std::mutex mutex;
  int streamingState = SS_Stopped;
  ParameterSet parameters;                   // those of the running stream
  ListenerList<VideoStreamingUpdateEvent> frameListeners;
  ListenerList<StreamingStateChangedEvent> stateListeners;
  std::mutex control;                        // held by start and stop: one at a time
  Worker worker;                             // last: stops before the rest goes
  explicit ICameraFeatureVideo(ICamera& c) : ICameraFeature(c, CFT_Video) {}
  // Video.cpp
  void startVideo(const ICaptureParameterVector* parameters);
  void changeVideo(const ICaptureParameterVector* parameters);
  void stopVideo();
  ImagePropertyContainer* getImageCalibration(double horizontalAngle, double verticalAngle);   // Capture.cpp
};
struct ICameraFeaturePanorama : ICameraFeature {
  std::mutex mutex;
  int panoramaState = Panorama_NotRunning;
  IPanoramaEstimate progress;                // images completed/total and times of the run
  std::chrono::steady_clock::time_point started;
  ListenerList<PanoramaUpdateEvent> imageListeners;
  ListenerList<PanoramaStateUpdateEvent> stateListeners;
  ListenerList<PanoramaStatusUpdateEvent> statusListeners;
  Worker worker;
  explicit ICameraFeaturePanorama(ICamera& c) : ICameraFeature(c, CFT_Panorama) {}
  // Panorama.cpp
  void startPanorama(const ICaptureParameterVector* parameters);
  void stopPanorama();
  IPanoramaEstimate* estimatePanorama(const ICaptureParameterVector* parameters);
};
struct ICameraFeatureFocus : ICameraFeature {
  std::mutex mutex;
  int focusState = FS_Idle, focusMode;
  IntVector supportedModes;
  int minStep, maxStep, step;                // the motor starts at maxStep (far)
  double distance;                           // m, the distance focused at step
  ListenerList<FocusStateChangedEvent> stateListeners;
  ListenerList<FocusChangedEvent> distanceListeners;
  ListenerList<FocusModeChangedEvent> modeListeners;
  std::mutex motion;                         // held by a move: the motor runs one move at a time
  explicit ICameraFeatureFocus(ICamera& c);  // from the camera's spec (Camera.cpp)
  // Focus.cpp
  void setFocusMode(int mode);
  void setPositionStep(int positionStep);
  void focusToDistance(double metres);
};

struct ICamera {
  Sensor& sensor;
  CameraSpec spec;
  PropertyMap properties;                    // CameraID, Orientation, SerialNumber, CalibrationDate, Lens,
                                             // CameraSpecs, Intrinsic, Distortion, CameraRelativeToTelescope
  std::map<int, std::unique_ptr<ICameraFeature>> features;
  ICamera(Sensor& s, const CameraSpec& spec);   // Camera.cpp
  virtual ~ICamera() { features.erase(CFT_Video); features.erase(CFT_Panorama); }   // their threads read the focus feature
  ICameraFeature* feature(int type) const { auto i = features.find(type); return i == features.end() ? nullptr : i->second.get(); }
};

struct IBrasatecInterface { virtual ~IBrasatecInterface() = default; };
struct IBrasatecVision : IBrasatecInterface {
  std::vector<std::unique_ptr<ICamera>> cameras;
  ICamera* camera(int info) const;           // CI_Default is the overview camera (Sensor.cpp)
};

// ---- Calibration (Common; Calibration.cpp) ----
struct ICalibrationParameter { int type; explicit ICalibrationParameter(int t) : type(t) {} virtual ~ICalibrationParameter() = default; };
using ICalibrationParameterVector = std::vector<ICalibrationParameter*>;   // borrowed elements
using ICalibrationStepVector = std::vector<ICalibrationStep*>;             // borrowed elements
struct ICalibrationContainer {
  Sensor& sensor;
  std::mutex mutex;
  std::vector<ICalibrationStep> steps;
  IntVector parameterTypes{CPT_IgnoreWarning};   // the kinds a run accepts
  IntVector requirementTypes;                // none
  bool running = false;
  ListenerList<CalibrationStepChangedEvent> stepListeners;
  ICalibrationContainer(Sensor& s, const std::vector<std::string>& stepNames);   // Sensor.cpp
  virtual ~ICalibrationContainer() = default;
  void runCalibrationBlocking(const ICalibrationParameterVector* parameters);   // Calibration.cpp
};
struct ICameraCalibrationAutomatic : ICalibrationContainer { explicit ICameraCalibrationAutomatic(Sensor& s); };
struct ICameraCalibrationReset : ICalibrationContainer { explicit ICameraCalibrationReset(Sensor& s); };

struct Sensor {   // one simulated instrument (new_ISensorProxy)
  std::atomic<bool> connected{false};
  std::unique_ptr<IBrasatecVision> vision;
  std::unique_ptr<ICameraCalibrationAutomatic> calibrationAutomatic;
  std::unique_ptr<ICameraCalibrationReset> calibrationReset;
  Sensor();   // Sensor.cpp
};
inline void requireConnected(const Sensor& sensor) { require(sensor.connected, InvalidOperationError, "The instrument is not connected."); }

// ---- Vector entries: delete_, _size, _getitem (int for enum vectors, a borrowed pointer for the others) ----
#define INT_VECTOR_ENTRIES(Name) \
  EXPORT void CSharp_delete_##Name(void* self) { delete static_cast<IntVector*>(self); } \
  EXPORT uint32_t CSharp_##Name##_size(void* self) { return guarded(0u, [&] { return (uint32_t)obj<IntVector>(self).size(); }); } \
  EXPORT int CSharp_##Name##_getitem(void* self, int index) { return guarded(0, [&] { return itemAt(obj<IntVector>(self), index); }); }
#define POINTER_VECTOR_ENTRIES(Name, Element) \
  EXPORT void CSharp_delete_##Name(void* self) { delete static_cast<std::vector<Element*>*>(self); } \
  EXPORT uint32_t CSharp_##Name##_size(void* self) { return guarded(0u, [&] { return (uint32_t)obj<std::vector<Element*>>(self).size(); }); } \
  EXPORT void* CSharp_##Name##_getitem(void* self, int index) { return guarded<void*>(nullptr, [&] { return itemAt(obj<std::vector<Element*>>(self), index); }); }
