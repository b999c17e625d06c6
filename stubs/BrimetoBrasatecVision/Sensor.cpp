// Stand-in for the instrument's native vision driver (not the real driver): the simulated
// instrument — its sensor, its vision interface and the cameras it carries.
#include "BrimetoBrasatecVision.h"

// The wide-angle overview camera beside the telescope: image, video, panorama and focus.
static CameraSpec overviewCamera() {
  CameraSpec s{};
  s.info = CI_Overview;
  s.id = CI_Overview;
  s.orientation = "Upright";
  s.serialNumber = "OVC-24-00417";
  s.calibrationDate = "2024-03-18";
  s.lens = "Overview 8 mm f/2.4";
  s.features = {CFT_Image, CFT_Video, CFT_Panorama, CFT_Focus};
  s.imageResolutions = {R_FiveMP, R_QXGA, R_XGA, R_VGA, R_XGA4TH, R_QVGA320x240};
  s.imageResolution = R_XGA;
  s.imageFormats = {IFT_Jpeg, IFT_Bmp, IFT_RgbaPixels32NoHeader};
  s.frameTypes = {FT_Rectangle, FT_FullDome};
  s.videoResolutions = {R_HD_1280_720, R_HD_960_540, R_WVGA752x480, R_VGA, R_QVGA320x240};
  s.videoResolution = R_VGA;
  s.frameRates = {5, 10, 15, 20, 25, 30};
  s.frameRate = 15;
  s.opticalZoom = {1.0};   // fixed focal length: one step
  s.digitalZoom = {1.0, 2.0, 4.0, 8.0};
  s.focusModes = {FM_MANUALFOCUSING, FM_INSTANTFOCUSING, FM_ADAPTIVEFOCUSING};
  s.focusMode = FM_MANUALFOCUSING;
  s.minFocusStep = 0;
  s.maxFocusStep = 1000;
  s.nearFocusDistance = 0.5;
  s.farFocusDistance = 500;
  s.sensorWidth = 2592;
  s.sensorHeight = 1944;
  s.pixelSize = 0.0022;
  s.focalLength = 8.0;
  s.angularMagnification = 1.0;
  s.radialDistortion[0] = -1.2e-3;
  s.radialDistortion[1] = 2.0e-6;
  s.offset[1] = -0.045;    // 45 mm below the telescope axis
  s.flip = FT_NotFlipped;
  return s;
}

// The camera looking through the telescope: image, panorama (rectangular frames only) and focus,
// optical zoom in four steps.
static CameraSpec teleCamera() {
  CameraSpec s{};
  s.info = CI_Tele;
  s.id = CI_Tele;
  s.orientation = "Rotated180";
  s.serialNumber = "TLC-24-00652";
  s.calibrationDate = "2024-03-18";
  s.lens = "Telescope 230 mm";
  s.features = {CFT_Image, CFT_Panorama, CFT_Focus};
  s.imageResolutions = {R_FiveMP, R_QXGA, R_XGA, R_XGA4TH, R_XGA16TH};
  s.imageResolution = R_XGA;
  s.imageFormats = {IFT_Jpeg, IFT_Bmp};
  s.frameTypes = {FT_Rectangle};
  s.videoResolution = R_VGA;
  s.frameRate = 15;
  s.opticalZoom = {1.0, 2.0, 4.0, 8.0};
  s.digitalZoom = {1.0};
  s.focusModes = {FM_DAMPERFOCUSING, FM_INSTANTFOCUSING, FM_MANUALFOCUSING, FM_ADAPTIVEFOCUSING};
  s.focusMode = FM_MANUALFOCUSING;
  s.minFocusStep = 0;
  s.maxFocusStep = 4000;
  s.nearFocusDistance = 1.7;
  s.farFocusDistance = 2000;
  s.sensorWidth = 2592;
  s.sensorHeight = 1944;
  s.pixelSize = 0.0022;
  s.focalLength = 230.0;
  s.angularMagnification = 30.0;
  s.flip = FT_HorizontalAndVertical;   // the telescope's optics turn the image
  return s;
}

Sensor::Sensor() : vision(new IBrasatecVision) {
  vision->cameras.emplace_back(new ICamera(*this, overviewCamera()));
  vision->cameras.emplace_back(new ICamera(*this, teleCamera()));
  calibrationAutomatic.reset(new ICameraCalibrationAutomatic(*this));
  calibrationReset.reset(new ICameraCalibrationReset(*this));
}

ICamera* IBrasatecVision::camera(int info) const {
  if (info == CI_Default) info = CI_Overview;
  for (auto& c : cameras) if (c->spec.info == info) return c.get();
  return nullptr;
}

ICalibrationContainer::ICalibrationContainer(Sensor& s, const std::vector<std::string>& stepNames) : sensor(s) {
  for (const auto& name : stepNames) steps.push_back({name, (int)steps.size()});
}
ICameraCalibrationAutomatic::ICameraCalibrationAutomatic(Sensor& s)
    : ICalibrationContainer(s, {"Aim at the target", "Measure in face I", "Measure in face II",
                                "Compute the camera offsets", "Store the calibration"}) {}
ICameraCalibrationReset::ICameraCalibrationReset(Sensor& s)
    : ICalibrationContainer(s, {"Restore the factory calibration"}) {}

// ---- ISensorProxy (Common) ----
EXPORT void* CSharp_new_ISensorProxy() { return guarded<void*>(nullptr, [] { return new Sensor(); }); }
EXPORT void CSharp_delete_ISensorProxy(void* self) { delete static_cast<Sensor*>(self); }
EXPORT void CSharp_ISensorProxy_connect(void* self) { guarded([&] { obj<Sensor>(self).connected = true; }); }
EXPORT void CSharp_ISensorProxy_disconnect(void* self) { guarded([&] { obj<Sensor>(self).connected = false; }); }

EXPORT void* CSharp_ISensorProxy_getInterface(void* self, int type) {
  return guarded<void*>(nullptr, [&]() -> IBrasatecInterface* {
    Sensor& s = obj<Sensor>(self);
    require(type == IT_Vision, ArgumentOutOfRangeError, "Unknown interface type " + std::to_string(type) + ".");
    return s.connected ? s.vision.get() : nullptr;
  });
}

EXPORT void* CSharp_ISensorProxy_getCalibrationContainer(void* self, int type) {
  return guarded<void*>(nullptr, [&]() -> ICalibrationContainer* {
    Sensor& s = obj<Sensor>(self);
    require(type == CCT_CameraCalibrationAutomatic || type == CCT_CameraCalibrationReset, ArgumentOutOfRangeError,
            "Unknown calibration container type " + std::to_string(type) + ".");
    if (!s.connected) return nullptr;
    if (type == CCT_CameraCalibrationAutomatic) return s.calibrationAutomatic.get();
    return s.calibrationReset.get();
  });
}

// ---- IBrasatecVisionProxy ----
UPCAST_ENTRY(IBrasatecVisionProxy, IBrasatecVision, IBrasatecInterface)
DOWNCAST_ENTRY(IBrasatecVisionProxy_getBrasatecVision, IBrasatecInterface, IBrasatecVision)

EXPORT void* CSharp_IBrasatecVisionProxy_listAvailableCameras(void* self) {
  return guarded<void*>(nullptr, [&] {
    auto* list = new IntVector();
    for (auto& c : obj<IBrasatecVision>(self).cameras) list->push_back(c->spec.info);
    return list;
  });
}

EXPORT int CSharp_IBrasatecVisionProxy_hasCamera(void* self, int info) {
  return guarded(0, [&] { return obj<IBrasatecVision>(self).camera(info) ? 1 : 0; });
}

EXPORT void* CSharp_IBrasatecVisionProxy_getCamera(void* self, int info) {
  return guarded<void*>(nullptr, [&] {
    ICamera* c = obj<IBrasatecVision>(self).camera(info);
    require(c != nullptr, ArgumentError, "No camera with CameraInformation " + std::to_string(info) + " is attached.");
    return c;
  });
}

EXPORT void* CSharp_IBrasatecVisionProxy_CreateFrameDecoder(void* self, int type) {
  return guarded<void*>(nullptr, [&]() -> IFrameDecoder* {
    obj<IBrasatecVision>(self);
    return createFrameDecoder(type);   // 0: this type is not supported
  });
}
