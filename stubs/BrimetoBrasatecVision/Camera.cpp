// Stand-in for the instrument's native vision driver (not the real driver): cameras, their
// CameraID/Orientation properties and the entries every camera feature shares.
#include "BrimetoBrasatecVision.h"

void resolutionSize(int resolution, uint32_t& width, uint32_t& height) {
  static const uint32_t sizes[][2] = {
      {3264, 2448}, {2592, 1944}, {2048, 1536}, {1024, 768}, {512, 384}, {256, 192}, {752, 480}, {376, 240},
      {184, 120},   {640, 480},   {160, 120},   {320, 240},  {1280, 720}, {960, 540}, {960, 540}, {1920, 1080}, {960, 720}};
  require(resolution >= 0 && resolution <= R_HD_960_720, ArgumentOutOfRangeError, "Unknown resolution " + std::to_string(resolution) + ".");
  width = sizes[resolution][0];
  height = sizes[resolution][1];
}

// Which capture-parameter kinds each feature accepts.
static IntVector parameterKinds(int featureType) {
  switch (featureType) {
    case CFT_Image:
      return {CPT_ImageFormat, CPT_ImageResolution, CPT_Brightness, CPT_Sharpness, CPT_WhiteBalance,
              CPT_DynamicRange, CPT_BrightnessReferenceWindow, CPT_OpticalZoom};
    case CFT_Video: return {CPT_VideoResolution, CPT_FrameRateMaximum, CPT_VideoQuality, CPT_VideoDigitalZoom};
    case CFT_Panorama: return {CPT_PanoramaOverlap, CPT_PanoramaResolution, CPT_PanoramaExposureMode, CPT_Frame};
    default: return {};
  }
}

ICameraFeature::ICameraFeature(ICamera& c, int type) : camera(c), supported(parameterKinds(type)) {}

ICameraFeatureFocus::ICameraFeatureFocus(ICamera& c)
    : ICameraFeature(c, CFT_Focus), focusMode(c.spec.focusMode), supportedModes(c.spec.focusModes),
      minStep(c.spec.minFocusStep), maxStep(c.spec.maxFocusStep), step(c.spec.maxFocusStep), distance(c.spec.farFocusDistance) {}

ICamera::ICamera(Sensor& s, const CameraSpec& cameraSpec) : sensor(s), spec(cameraSpec) {
  for (int type : spec.features) {
    ICameraFeature* f = nullptr;
    switch (type) {
      case CFT_Image: f = new ICameraFeatureImage(*this); break;
      case CFT_Video: f = new ICameraFeatureVideo(*this); break;
      case CFT_Panorama: f = new ICameraFeaturePanorama(*this); break;
      case CFT_Focus: f = new ICameraFeatureFocus(*this); break;
    }
    features[type].reset(f);
  }
  properties.put(new ICameraImagePropertyCameraId(spec.id));
  properties.put(new ICameraImagePropertyOrientation(spec.orientation));
  properties.put(new ImagePropertySerialNumber(spec.serialNumber));
  properties.put(new ImagePropertyCalibrationDate(spec.calibrationDate));
  properties.put(new ImagePropertyLens(spec.lens));
  auto* specs = new IImagePropertyCameraSpecs;
  specs->pixelSize = spec.pixelSize;
  properties.put(specs);
  auto* intrinsic = new IImagePropertyIntrinsic;   // of the full sensor
  intrinsic->widthInPixel = (int)spec.sensorWidth;
  intrinsic->heightInPixel = (int)spec.sensorHeight;
  intrinsic->principalDistanceInPixel = spec.focalLength / spec.pixelSize;
  intrinsic->principalPointColumnInPixel = (spec.sensorWidth - 1) / 2.0;
  intrinsic->principalPointRowInPixel = (spec.sensorHeight - 1) / 2.0;
  properties.put(intrinsic);
  auto* distortion = new IImagePropertyIntrinsicDistortion;
  distortion->angularMagnification = spec.angularMagnification;
  distortion->symmetric2 = spec.radialDistortion[0];
  distortion->symmetric4 = spec.radialDistortion[1];
  properties.put(distortion);
  auto* extrinsic = new IImagePropertyExtrinsicCameraRelativeToTelescope;
  for (int i = 0; i < 3; ++i) extrinsic->position[i] = spec.offset[i];
  properties.put(extrinsic);
}

ParameterSet resolveParameters(const ICameraFeature& feature, const ICaptureParameterVector* given) {
  ParameterSet set;
  for (int type : feature.supported) set.items[type].reset(feature.createCaptureParameter(type));
  if (given)
    for (const ICaptureParameter* p : *given) {
      require(p != nullptr, ArgumentNullError, "A capture parameter is null.");
      require(contains(feature.supported, p->type()), ArgumentError,
              "Capture parameter type " + std::to_string(p->type()) + " is not supported by this camera feature.");
      set.items[p->type()].reset(p->clone());
    }
  return set;
}

// ---- ICameraProxy (cameras belong to the vision interface: no delete_ entry) ----
GETTER_ENTRY(int, ICameraProxy_getCameraInfo, ICamera, o.spec.info)
EXPORT int CSharp_ICameraProxy_hasProperty(void* self, int type) {
  return guarded(0, [&] { return obj<ICamera>(self).properties.get(type) ? 1 : 0; });
}
EXPORT void* CSharp_ICameraProxy_getProperty(void* self, int type) {   // 0 when the camera has none
  return guarded<void*>(nullptr, [&] { return obj<ICamera>(self).properties.get(type); });
}
EXPORT int CSharp_ICameraProxy_hasFeature(void* self, int type) {
  return guarded(0, [&] { return obj<ICamera>(self).feature(type) ? 1 : 0; });
}
EXPORT void* CSharp_ICameraProxy_getFeature(void* self, int type) {    // 0 when the camera has none
  return guarded<void*>(nullptr, [&] { return obj<ICamera>(self).feature(type); });
}

// ---- IImagingPropertyProxy: the base entries, CameraID and Orientation ----
GETTER_ENTRY(int, IImagingPropertyProxy_getImagingPropertyType, IImagingProperty, o.type())
DOWNCAST_ENTRY(IImagingPropertyProxy_getCameraImagePropertyCameraId, IImagingProperty, ICameraImagePropertyCameraId)
DOWNCAST_ENTRY(IImagingPropertyProxy_getCameraImagePropertyOrientation, IImagingProperty, ICameraImagePropertyOrientation)
UPCAST_ENTRY(ICameraImagePropertyCameraIdProxy, ICameraImagePropertyCameraId, IImagingProperty)
UPCAST_ENTRY(ICameraImagePropertyOrientationProxy, ICameraImagePropertyOrientation, IImagingProperty)
GETTER_ENTRY(int, ICameraImagePropertyCameraIdProxy_getID, ICameraImagePropertyCameraId, o.value)
GETTER_ENTRY(char*, ICameraImagePropertyOrientationProxy_getOrientation, ICameraImagePropertyOrientation, mallocString(o.value))

// ---- ICameraFeatureProxy (features belong to their camera: no delete_ entries) ----
GETTER_ENTRY(void*, ICameraFeatureProxy_listSupportedCaptureParameterTypes, ICameraFeature, new IntVector(o.supported))
EXPORT int CSharp_ICameraFeatureProxy_isSupported(void* self, int type) {
  return guarded(0, [&] { return contains(obj<ICameraFeature>(self).supported, type) ? 1 : 0; });
}
EXPORT void* CSharp_ICameraFeatureProxy_createCaptureParameter(void* self, int type) {
  return guarded<void*>(nullptr, [&] { return obj<ICameraFeature>(self).createCaptureParameter(type); });
}
DOWNCAST_ENTRY(ICameraFeatureProxy_getCameraFeatureImage, ICameraFeature, ICameraFeatureImage)
DOWNCAST_ENTRY(ICameraFeatureProxy_getCameraFeatureVideo, ICameraFeature, ICameraFeatureVideo)
DOWNCAST_ENTRY(ICameraFeatureProxy_getCameraFeaturePanorama, ICameraFeature, ICameraFeaturePanorama)
DOWNCAST_ENTRY(ICameraFeatureProxy_getCameraFeatureFocus, ICameraFeature, ICameraFeatureFocus)
UPCAST_ENTRY(ICameraFeatureImageProxy, ICameraFeatureImage, ICameraFeature)
UPCAST_ENTRY(ICameraFeatureVideoProxy, ICameraFeatureVideo, ICameraFeature)
UPCAST_ENTRY(ICameraFeaturePanoramaProxy, ICameraFeaturePanorama, ICameraFeature)
UPCAST_ENTRY(ICameraFeatureFocusProxy, ICameraFeatureFocus, ICameraFeature)
