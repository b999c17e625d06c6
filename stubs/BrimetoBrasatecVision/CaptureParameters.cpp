// Stand-in for the instrument's native vision driver (not the real driver): capture parameters
// with the values, lists and ranges of the camera they are made for; image formats and frames.
#include "BrimetoBrasatecVision.h"

IFrame* newFrame(int frameType) {
  if (frameType == FT_FullDome) return new IFrame(FT_FullDome, 360, 180);
  return new IFrame(FT_Rectangle, 90, 45);
}

ICaptureParameter* ICameraFeature::createCaptureParameter(int type) const {
  require(contains(supported, type), ArgumentError,
          "Capture parameter type " + std::to_string(type) + " is not supported by this camera feature.");
  const CameraSpec& s = camera.spec;
  switch (type) {
    case CPT_Brightness: return new ICaptureParameterBrightness;
    case CPT_BrightnessReferenceWindow: return new ICaptureParameterBrightnessReferenceWindow;
    case CPT_DynamicRange: return new ICaptureParameterDynamicRange;
    case CPT_Sharpness: return new ICaptureParameterSharpness;
    case CPT_WhiteBalance: return new ICaptureParameterWhiteBalance;
    case CPT_PanoramaExposureMode: return new ICaptureParameterPanoramaExposureMode;
    case CPT_PanoramaOverlap: return new ICaptureParameterPanoramaOverlap;
    case CPT_PanoramaResolution: return new ICaptureParameterPanoramaResolution;
    case CPT_VideoQuality: return new ICaptureParameterVideoQuality;
    case CPT_ImageFormat: {
      auto* p = new ICaptureParameterImageFormat;
      p->supported = s.imageFormats;
      p->defaultFormat.reset(new IImageFormatJpeg);
      p->format = p->defaultFormat;
      return p;
    }
    case CPT_ImageResolution: {
      auto* p = new ICaptureParameterImageResolution;
      p->supported = s.imageResolutions;
      p->value = s.imageResolution;
      return p;
    }
    case CPT_OpticalZoom: {
      auto* p = new ICaptureParameterOpticalZoom;
      p->magnifications = s.opticalZoom;
      return p;
    }
    case CPT_Frame: {
      auto* p = new ICaptureParameterFrame;
      p->frameTypes = s.frameTypes;
      p->defaultFrame.reset(newFrame(FT_Rectangle));
      p->frame = p->defaultFrame;
      return p;
    }
    case CPT_FrameRateMaximum: {
      auto* p = new ICaptureParameterFrameRateMaximum;
      p->supported = s.frameRates;
      p->value = s.frameRate;
      return p;
    }
    case CPT_VideoDigitalZoom: {
      auto* p = new ICaptureParameterVideoDigitalZoom;
      p->magnifications = s.digitalZoom;
      return p;
    }
    case CPT_VideoResolution: {
      auto* p = new ICaptureParameterVideoResolution;
      p->supported = s.videoResolutions;
      p->value = s.videoResolution;
      return p;
    }
  }
  fail(ArgumentError, "Capture parameter type " + std::to_string(type) + " cannot be created.");
}

// A choice from a list: unsupported → Argument error. A number: outside [low, high] → ArgumentOutOfRange.
static void setChoice(const IntVector& supported, int& value, int v, const char* what) {
  require(contains(supported, v), ArgumentError, std::string(what) + " " + std::to_string(v) + " is not supported.");
  value = v;
}
template <class T> static void setInRange(T& value, T v, T low, T high, const char* what) {
  require(v >= low && v <= high, ArgumentOutOfRangeError,
          std::string(what) + " " + std::to_string(v) + " is outside [" + std::to_string(low) + ", " + std::to_string(high) + "].");
  value = v;
}
static double magnification(const std::vector<double>& steps, int step) {
  require(step >= 0 && step < (int)steps.size(), ArgumentOutOfRangeError,
          "Zoom step " + std::to_string(step) + " is outside [0, " + std::to_string((int)steps.size() - 1) + "].");
  return steps[step];
}
#define IS_SUPPORTED_ENTRY(Wrapper, Class) \
  EXPORT int CSharp_##Wrapper##_isSupported(void* self, int v) { return guarded(0, [&] { return contains(obj<Class>(self).supported, v) ? 1 : 0; }); }

// ---- ICaptureParameterProxy: base, downcasts, upcasts ----
EXPORT void CSharp_delete_ICaptureParameterProxy(void* self) { delete static_cast<ICaptureParameter*>(self); }
GETTER_ENTRY(int, ICaptureParameterProxy_getType, ICaptureParameter, o.type())
DOWNCAST_ENTRY(ICaptureParameterProxy_getCaptureParameterBrightness, ICaptureParameter, ICaptureParameterBrightness)
DOWNCAST_ENTRY(ICaptureParameterProxy_getCaptureParameterBrightnessReferenceWindow, ICaptureParameter, ICaptureParameterBrightnessReferenceWindow)
DOWNCAST_ENTRY(ICaptureParameterProxy_getCaptureParameterDynamicRange, ICaptureParameter, ICaptureParameterDynamicRange)
DOWNCAST_ENTRY(ICaptureParameterProxy_getCaptureParameterFrame, ICaptureParameter, ICaptureParameterFrame)
DOWNCAST_ENTRY(ICaptureParameterProxy_getCaptureParameterFrameRateMaximum, ICaptureParameter, ICaptureParameterFrameRateMaximum)
DOWNCAST_ENTRY(ICaptureParameterProxy_getCaptureParameterImageFormat, ICaptureParameter, ICaptureParameterImageFormat)
DOWNCAST_ENTRY(ICaptureParameterProxy_getCaptureParameterImageResolution, ICaptureParameter, ICaptureParameterImageResolution)
DOWNCAST_ENTRY(ICaptureParameterProxy_getCaptureParameterOpticalZoom, ICaptureParameter, ICaptureParameterOpticalZoom)
DOWNCAST_ENTRY(ICaptureParameterProxy_getCaptureParameterPanoramaExposureMode, ICaptureParameter, ICaptureParameterPanoramaExposureMode)
DOWNCAST_ENTRY(ICaptureParameterProxy_getCaptureParameterPanoramaOverlap, ICaptureParameter, ICaptureParameterPanoramaOverlap)
DOWNCAST_ENTRY(ICaptureParameterProxy_getCaptureParameterPanoramaResolution, ICaptureParameter, ICaptureParameterPanoramaResolution)
DOWNCAST_ENTRY(ICaptureParameterProxy_getCaptureParameterSharpness, ICaptureParameter, ICaptureParameterSharpness)
DOWNCAST_ENTRY(ICaptureParameterProxy_getCaptureParameterVideoDigitalZoom, ICaptureParameter, ICaptureParameterVideoDigitalZoom)
DOWNCAST_ENTRY(ICaptureParameterProxy_getCaptureParameterVideoQuality, ICaptureParameter, ICaptureParameterVideoQuality)
DOWNCAST_ENTRY(ICaptureParameterProxy_getCaptureParameterVideoResolution, ICaptureParameter, ICaptureParameterVideoResolution)
DOWNCAST_ENTRY(ICaptureParameterProxy_getCaptureParameterWhiteBalance, ICaptureParameter, ICaptureParameterWhiteBalance)
UPCAST_ENTRY(IImageCaptureParameterProxy, IImageCaptureParameter, ICaptureParameter)
UPCAST_ENTRY(IPanoramicCaptureParameterProxy, IPanoramicCaptureParameter, ICaptureParameter)
UPCAST_ENTRY(IVideoCaptureParameterProxy, IVideoCaptureParameter, ICaptureParameter)
UPCAST_ENTRY(ICaptureParameterDynamicRangeProxy, ICaptureParameterDynamicRange, IImageCaptureParameter)
UPCAST_ENTRY(ICaptureParameterImageFormatProxy, ICaptureParameterImageFormat, IImageCaptureParameter)
UPCAST_ENTRY(ICaptureParameterImageResolutionProxy, ICaptureParameterImageResolution, IImageCaptureParameter)
UPCAST_ENTRY(ICaptureParameterFrameRateMaximumProxy, ICaptureParameterFrameRateMaximum, IVideoCaptureParameter)
UPCAST_ENTRY(ICaptureParameterFrameProxy, ICaptureParameterFrame, IPanoramicCaptureParameter)
UPCAST_ENTRY(ICaptureParameterPanoramaOverlapProxy, ICaptureParameterPanoramaOverlap, IPanoramicCaptureParameter)
UPCAST_ENTRY(ICaptureParameterPanoramaResolutionProxy, ICaptureParameterPanoramaResolution, IPanoramicCaptureParameter)

// ---- Image parameters ----
GETTER_ENTRY(int, ICaptureParameterBrightnessProxy_getMinBrightness, ICaptureParameterBrightness, o.minimum)
GETTER_ENTRY(int, ICaptureParameterBrightnessProxy_getMaxBrightness, ICaptureParameterBrightness, o.maximum)
GETTER_ENTRY(int, ICaptureParameterBrightnessProxy_getBrightness, ICaptureParameterBrightness, o.value)
SETTER_ENTRY(int, ICaptureParameterBrightnessProxy_setBrightness, ICaptureParameterBrightness, setInRange(o.value, v, o.minimum, o.maximum, "Brightness"))

GETTER_ENTRY(double, ICaptureParameterBrightnessReferenceWindowProxy_getNormalizedCenterColumn, ICaptureParameterBrightnessReferenceWindow, o.centerColumn)
SETTER_ENTRY(double, ICaptureParameterBrightnessReferenceWindowProxy_setNormalizedCenterColumn, ICaptureParameterBrightnessReferenceWindow, setInRange(o.centerColumn, v, 0.0, 1.0, "Normalized center column"))
GETTER_ENTRY(double, ICaptureParameterBrightnessReferenceWindowProxy_getNormalizedCenterRow, ICaptureParameterBrightnessReferenceWindow, o.centerRow)
SETTER_ENTRY(double, ICaptureParameterBrightnessReferenceWindowProxy_setNormalizedCenterRow, ICaptureParameterBrightnessReferenceWindow, setInRange(o.centerRow, v, 0.0, 1.0, "Normalized center row"))
GETTER_ENTRY(double, ICaptureParameterBrightnessReferenceWindowProxy_getNormalizedWindowSize, ICaptureParameterBrightnessReferenceWindow, o.windowSize)
SETTER_ENTRY(double, ICaptureParameterBrightnessReferenceWindowProxy_setNormalizedWindowSize, ICaptureParameterBrightnessReferenceWindow,
             require(v > 0, ArgumentOutOfRangeError, "The normalized window size must be greater than 0.");
             setInRange(o.windowSize, v, 0.0, 1.0, "Normalized window size"))

GETTER_ENTRY(int, ICaptureParameterDynamicRangeProxy_getDynamicRange, ICaptureParameterDynamicRange, o.value)
SETTER_ENTRY(int, ICaptureParameterDynamicRangeProxy_setDynamicRange, ICaptureParameterDynamicRange, setChoice(o.supported, o.value, v, "Dynamic range"))

GETTER_ENTRY(void*, ICaptureParameterImageResolutionProxy_listSupportedResolutions, ICaptureParameterImageResolution, new IntVector(o.supported))
IS_SUPPORTED_ENTRY(ICaptureParameterImageResolutionProxy, ICaptureParameterImageResolution)
GETTER_ENTRY(int, ICaptureParameterImageResolutionProxy_getResolution, ICaptureParameterImageResolution, o.value)
SETTER_ENTRY(int, ICaptureParameterImageResolutionProxy_setResolution, ICaptureParameterImageResolution, setChoice(o.supported, o.value, v, "Image resolution"))

GETTER_ENTRY(int, ICaptureParameterOpticalZoomProxy_getNumberOfSteps, ICaptureParameterOpticalZoom, (int)o.magnifications.size())
GETTER_ENTRY(int, ICaptureParameterOpticalZoomProxy_getZoomStep, ICaptureParameterOpticalZoom, o.step)
SETTER_ENTRY(int, ICaptureParameterOpticalZoomProxy_setZoomStep, ICaptureParameterOpticalZoom, magnification(o.magnifications, v); o.step = v)
EXPORT double CSharp_ICaptureParameterOpticalZoomProxy_getMagnification(void* self, int step) {
  return guarded(0.0, [&] { return magnification(obj<ICaptureParameterOpticalZoom>(self).magnifications, step); });
}

GETTER_ENTRY(int, ICaptureParameterSharpnessProxy_getMaxSharpnessValue, ICaptureParameterSharpness, o.maximum)
GETTER_ENTRY(int, ICaptureParameterSharpnessProxy_getSharpnessModifier, ICaptureParameterSharpness, o.value)
SETTER_ENTRY(int, ICaptureParameterSharpnessProxy_setSharpnessModifier, ICaptureParameterSharpness, setInRange(o.value, v, 0, o.maximum, "Sharpness modifier"))

GETTER_ENTRY(void*, ICaptureParameterWhiteBalanceProxy_listSupportedWhiteBalanceTypes, ICaptureParameterWhiteBalance, new IntVector(o.supported))
IS_SUPPORTED_ENTRY(ICaptureParameterWhiteBalanceProxy, ICaptureParameterWhiteBalance)
GETTER_ENTRY(int, ICaptureParameterWhiteBalanceProxy_getWhiteBalanceType, ICaptureParameterWhiteBalance, o.value)
SETTER_ENTRY(int, ICaptureParameterWhiteBalanceProxy_setWhiteBalanceType, ICaptureParameterWhiteBalance, setChoice(o.supported, o.value, v, "White balance type"))

// Image format: current and default are the parameter's own; set stores a copy. Changes made through
// the current one (getImageFormat) apply at once; setting it again is a no-op.
GETTER_ENTRY(void*, ICaptureParameterImageFormatProxy_listSupportedImageFormatTypes, ICaptureParameterImageFormat, new IntVector(o.supported))
IS_SUPPORTED_ENTRY(ICaptureParameterImageFormatProxy, ICaptureParameterImageFormat)
EXPORT void* CSharp_ICaptureParameterImageFormatProxy_createImageFormat(void* self, int type) {
  return guarded<void*>(nullptr, [&]() -> IImageFormat* {
    require(contains(obj<ICaptureParameterImageFormat>(self).supported, type), ArgumentError,
            "Image format type " + std::to_string(type) + " is not supported.");
    return type == IFT_Jpeg ? new IImageFormatJpeg : new IImageFormat(type);
  });
}
GETTER_ENTRY(void*, ICaptureParameterImageFormatProxy_getImageFormat, ICaptureParameterImageFormat, o.format.get())
GETTER_ENTRY(void*, ICaptureParameterImageFormatProxy_getDefaultImageFormat, ICaptureParameterImageFormat, o.defaultFormat.get())
EXPORT void CSharp_ICaptureParameterImageFormatProxy_setImageFormat(void* self, void* format) {
  guarded([&] {
    auto& o = obj<ICaptureParameterImageFormat>(self);
    require(format != nullptr, ArgumentNullError, "The image format is null.");
    auto* f = static_cast<IImageFormat*>(format);
    if (f == o.format.get()) return;   // its own current format
    require(contains(o.supported, f->formatType), ArgumentError, "Image format type " + std::to_string(f->formatType) + " is not supported.");
    IImageFormat* copy = f->clone();
    o.replaced.emplace_back(o.format.p.release());
    o.format.reset(copy);
  });
}

// ---- Image formats ----
EXPORT void CSharp_delete_IImageFormatProxy(void* self) { delete static_cast<IImageFormat*>(self); }
GETTER_ENTRY(int, IImageFormatProxy_getFormatType, IImageFormat, o.formatType)
GETTER_ENTRY(void*, IImageFormatProxy_clone, IImageFormat, o.clone())
DOWNCAST_ENTRY(IImageFormatProxy_getIImageFormatJpeg, IImageFormat, IImageFormatJpeg)
UPCAST_ENTRY(IImageFormatJpegProxy, IImageFormatJpeg, IImageFormat)
GETTER_ENTRY(double, IImageFormatJpegProxy_getQuality, IImageFormatJpeg, o.quality)
SETTER_ENTRY(double, IImageFormatJpegProxy_setQuality, IImageFormatJpeg, setInRange(o.quality, v, 0.0, 100.0, "JPEG quality"))

// ---- Video parameters ----
GETTER_ENTRY(void*, ICaptureParameterFrameRateMaximumProxy_listSupportedFrameRates, ICaptureParameterFrameRateMaximum, new IntVector(o.supported))
IS_SUPPORTED_ENTRY(ICaptureParameterFrameRateMaximumProxy, ICaptureParameterFrameRateMaximum)
GETTER_ENTRY(int, ICaptureParameterFrameRateMaximumProxy_getFrameRateMaximum, ICaptureParameterFrameRateMaximum, o.value)
SETTER_ENTRY(int, ICaptureParameterFrameRateMaximumProxy_setFrameRateMaximum, ICaptureParameterFrameRateMaximum, setChoice(o.supported, o.value, v, "Frame rate"))

GETTER_ENTRY(int, ICaptureParameterVideoDigitalZoomProxy_getNumberOfSteps, ICaptureParameterVideoDigitalZoom, (int)o.magnifications.size())
GETTER_ENTRY(int, ICaptureParameterVideoDigitalZoomProxy_getZoomStep, ICaptureParameterVideoDigitalZoom, o.step)
SETTER_ENTRY(int, ICaptureParameterVideoDigitalZoomProxy_setZoomStep, ICaptureParameterVideoDigitalZoom, magnification(o.magnifications, v); o.step = v)
EXPORT double CSharp_ICaptureParameterVideoDigitalZoomProxy_getMagnification(void* self, int step) {
  return guarded(0.0, [&] { return magnification(obj<ICaptureParameterVideoDigitalZoom>(self).magnifications, step); });
}

GETTER_ENTRY(double, ICaptureParameterVideoQualityProxy_getVideoQuality, ICaptureParameterVideoQuality, o.value)
SETTER_ENTRY(double, ICaptureParameterVideoQualityProxy_setVideoQuality, ICaptureParameterVideoQuality, setInRange(o.value, v, 0.0, 100.0, "Video quality"))

GETTER_ENTRY(void*, ICaptureParameterVideoResolutionProxy_listSupportedResolutions, ICaptureParameterVideoResolution, new IntVector(o.supported))
IS_SUPPORTED_ENTRY(ICaptureParameterVideoResolutionProxy, ICaptureParameterVideoResolution)
GETTER_ENTRY(int, ICaptureParameterVideoResolutionProxy_getResolution, ICaptureParameterVideoResolution, o.value)
SETTER_ENTRY(int, ICaptureParameterVideoResolutionProxy_setResolution, ICaptureParameterVideoResolution, setChoice(o.supported, o.value, v, "Video resolution"))

// ---- Panorama parameters ----
GETTER_ENTRY(void*, ICaptureParameterPanoramaExposureModeProxy_listSupportedExposureModes, ICaptureParameterPanoramaExposureMode, new IntVector(o.supported))
IS_SUPPORTED_ENTRY(ICaptureParameterPanoramaExposureModeProxy, ICaptureParameterPanoramaExposureMode)
GETTER_ENTRY(int, ICaptureParameterPanoramaExposureModeProxy_getExposureMode, ICaptureParameterPanoramaExposureMode, o.value)
SETTER_ENTRY(int, ICaptureParameterPanoramaExposureModeProxy_setExposureMode, ICaptureParameterPanoramaExposureMode, setChoice(o.supported, o.value, v, "Panorama exposure mode"))

GETTER_ENTRY(int, ICaptureParameterPanoramaOverlapProxy_getOverlap, ICaptureParameterPanoramaOverlap, o.value)
SETTER_ENTRY(int, ICaptureParameterPanoramaOverlapProxy_setOverlap, ICaptureParameterPanoramaOverlap, setInRange(o.value, v, 0, 100, "Panorama overlap"))

GETTER_ENTRY(void*, ICaptureParameterPanoramaResolutionProxy_listSupportedResolutions, ICaptureParameterPanoramaResolution, new IntVector(o.supported))
IS_SUPPORTED_ENTRY(ICaptureParameterPanoramaResolutionProxy, ICaptureParameterPanoramaResolution)
GETTER_ENTRY(int, ICaptureParameterPanoramaResolutionProxy_getResolution, ICaptureParameterPanoramaResolution, o.value)
SETTER_ENTRY(int, ICaptureParameterPanoramaResolutionProxy_setResolution, ICaptureParameterPanoramaResolution, setChoice(o.supported, o.value, v, "Panorama resolution"))

// Frame: current and default are the parameter's own; set stores a copy (setting the current one is a no-op).
GETTER_ENTRY(void*, ICaptureParameterFrameProxy_listAllFrameTypes, ICaptureParameterFrame, new IntVector(o.frameTypes))
EXPORT void* CSharp_ICaptureParameterFrameProxy_createFrame(void* self, int type) {
  return guarded<void*>(nullptr, [&] {
    require(contains(obj<ICaptureParameterFrame>(self).frameTypes, type), ArgumentError, "Frame type " + std::to_string(type) + " is not supported.");
    return newFrame(type);
  });
}
GETTER_ENTRY(void*, ICaptureParameterFrameProxy_getFrame, ICaptureParameterFrame, o.frame.get())
GETTER_ENTRY(void*, ICaptureParameterFrameProxy_getDefaultFrame, ICaptureParameterFrame, o.defaultFrame.get())
EXPORT void CSharp_ICaptureParameterFrameProxy_setFrame(void* self, void* frame) {
  guarded([&] {
    auto& o = obj<ICaptureParameterFrame>(self);
    require(frame != nullptr, ArgumentNullError, "The frame is null.");
    auto* f = static_cast<IFrame*>(frame);
    if (f == o.frame.get()) return;   // its own current frame
    require(contains(o.frameTypes, f->frameType), ArgumentError, "Frame type " + std::to_string(f->frameType) + " is not supported.");
    IFrame* copy = f->clone();
    o.replaced.emplace_back(o.frame.p.release());
    o.frame.reset(copy);
  });
}

// ---- IFrameProxy (Common) ----
EXPORT void CSharp_delete_IFrameProxy(void* self) { delete static_cast<IFrame*>(self); }
GETTER_ENTRY(int, IFrameProxy_getFrameType, IFrame, o.frameType)
GETTER_ENTRY(void*, IFrameProxy_clone, IFrame, o.clone())
