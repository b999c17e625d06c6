// Stand-in for the instrument's native vision driver (not the real driver): image capture. A capture
// renders a simulated scene as the camera sees it with the capture's parameters and encodes it as BMP
// (own code) or JPEG (libjpeg); its imaging properties with the contract properties behind them, the
// image property container and the video feature's image calibration.
#include "BrimetoBrasatecVision.h"

#include <algorithm>
#include <cmath>
#include <cstdio>
#include <cstdlib>
#include <cstring>
#include <ctime>
#include <jpeglib.h>

namespace {

// Which part of the sensor one image shows and how it maps directions to its pixels.
struct Geometry {
  uint32_t width, height;                                    // the delivered image
  double sourceColumn, sourceRow, sourceWidth, sourceHeight;  // the sensor area it shows (sensor pixels)
  double principalDistance;                                  // in image pixels
};

// The largest centred sensor area of the image's aspect ratio, cut down by the digital zoom; the optical
// zoom lengthens the focal length.
Geometry geometryOf(const CameraSpec& s, const ParameterSet& set) {
  Geometry g{};
  int resolution = s.imageResolution;
  if (auto* p = set.get<ICaptureParameterImageResolution>()) resolution = p->value;
  else if (auto* p = set.get<ICaptureParameterVideoResolution>()) resolution = p->value;
  resolutionSize(resolution, g.width, g.height);
  double optical = 1, digital = 1;
  if (auto* p = set.get<ICaptureParameterOpticalZoom>()) optical = p->magnifications.at(p->step);
  if (auto* p = set.get<ICaptureParameterVideoDigitalZoom>()) digital = p->magnifications.at(p->step);
  double aspect = double(g.width) / g.height;
  g.sourceWidth = std::min<double>(s.sensorWidth, s.sensorHeight * aspect) / digital;
  g.sourceHeight = g.sourceWidth / aspect;
  g.sourceColumn = (s.sensorWidth - g.sourceWidth) / 2;
  g.sourceRow = (s.sensorHeight - g.sourceHeight) / 2;
  g.principalDistance = s.focalLength * optical / (s.pixelSize * g.sourceWidth / g.width);
  return g;
}

// The camera's calibration for an image of geometry g taken at the given angles (radians).
void putCalibration(PropertyMap& m, const ICamera& camera, const Geometry& g, double horizontalAngle, double verticalAngle) {
  for (int type : {IPT_CameraSpecs, IPT_Distortion, IPT_CameraRelativeToTelescope})
    if (const IImagingProperty* p = camera.properties.get(type)) m.put(p->clone());
  auto* intrinsic = new IImagePropertyIntrinsic;
  intrinsic->widthInPixel = (int)g.width;
  intrinsic->heightInPixel = (int)g.height;
  intrinsic->principalDistanceInPixel = g.principalDistance;
  intrinsic->principalPointColumnInPixel = (g.width - 1) / 2.0;   // the sensor area is centred on it
  intrinsic->principalPointRowInPixel = (g.height - 1) / 2.0;
  m.put(intrinsic);
  auto* crop = new IImagePropertyIntrinsicImage;
  crop->imageWidth = (int)g.width;
  crop->imageHeight = (int)g.height;
  crop->sourceColumnInPixel = (int)std::lround(g.sourceColumn);
  crop->sourceRowInPixel = (int)std::lround(g.sourceRow);
  crop->sourceWidthInPixel = (int)std::lround(g.sourceWidth);
  crop->sourceHeightInPixel = (int)std::lround(g.sourceHeight);
  m.put(crop);
  auto* telescope = new IImagePropertyExtrinsicTelescopeRelativeToInstrument;   // turned about the two axes;
  telescope->rotation[0] = verticalAngle;                                        // the simulated instrument's
  telescope->rotation[2] = horizontalAngle;                                      // trunnion axis is level
  m.put(telescope);
  m.put(new IImagePropertyExtrinsicEdmRelativeToTelescope);   // the distance meter is coaxial with the telescope
}

// The simulated surroundings in linear RGB: a target of rings (each twice as wide as the one inside) in
// the instrument's zero direction, sky above the horizon and a checkered field below it.
void scene(double azimuth, double elevation, double rgb[3]) {
  azimuth = std::remainder(azimuth, 2 * M_PI);
  double r = std::hypot(azimuth, elevation);
  if (r < 0.05) {
    double v = (int)std::log2(r / 1e-4 + 1) % 2 ? 0.03 : 0.8;
    rgb[0] = rgb[1] = rgb[2] = v;
  } else if (elevation > 0) {
    double t = std::min(1.0, elevation / 0.8);
    rgb[0] = 0.3 - 0.15 * t, rgb[1] = 0.5 - 0.15 * t, rgb[2] = 0.85;
  } else {
    bool odd = ((int)std::floor(azimuth / 0.035) + (int)std::floor(elevation / 0.035)) & 1;
    rgb[0] = odd ? 0.12 : 0.2, rgb[1] = odd ? 0.3 : 0.4, rgb[2] = odd ? 0.06 : 0.1;
  }
}

// Top-down 8-bit RGB rows of what the camera sees, exposed and processed as the parameters say.
std::vector<uint8_t> render(const ICamera& camera, const ParameterSet& set, const Geometry& g, double horizontalAngle, double verticalAngle) {
  const uint32_t w = g.width, h = g.height;
  const bool flipped = camera.spec.flip == FT_HorizontalAndVertical;   // the optics turn the image
  auto sample = [&](uint32_t x, uint32_t y, double rgb[3]) {
    if (flipped) x = w - 1 - x, y = h - 1 - y;
    double dx = (x - (w - 1) / 2.0) / g.principalDistance, dy = ((h - 1) / 2.0 - y) / g.principalDistance;
    scene(horizontalAngle + std::atan(dx), verticalAngle + std::atan2(dy, std::hypot(1.0, dx)), rgb);
  };
  // Automatic exposure: the mean of the reference window becomes mid grey, shifted a stop per 25 Brightness.
  auto* window = set.get<ICaptureParameterBrightnessReferenceWindow>();
  double centerColumn = window ? window->centerColumn : 0.5, centerRow = window ? window->centerRow : 0.5;
  double size = window ? window->windowSize : 0.25;
  uint32_t x0 = std::min<uint32_t>(w - 1, uint32_t(std::max(0.0, centerColumn - size / 2) * w));
  uint32_t y0 = std::min<uint32_t>(h - 1, uint32_t(std::max(0.0, centerRow - size / 2) * h));
  uint32_t x1 = std::max(x0 + 1, std::min<uint32_t>(w, uint32_t((centerColumn + size / 2) * w)));
  uint32_t y1 = std::max(y0 + 1, std::min<uint32_t>(h, uint32_t((centerRow + size / 2) * h)));
  uint32_t step = std::max(1u, (x1 - x0) / 64);
  double sum = 0, rgb[3];
  int count = 0;
  for (uint32_t y = y0; y < y1; y += step)
    for (uint32_t x = x0; x < x1; x += step, ++count) sample(x, y, rgb), sum += 0.2126 * rgb[0] + 0.7152 * rgb[1] + 0.0722 * rgb[2];
  auto* brightness = set.get<ICaptureParameterBrightness>();
  double gain = 0.18 * std::pow(2.0, ((brightness ? brightness->value : 50) - 50) / 25.0) / std::max(sum / count, 1e-3);
  static const double balance[][3] = {{1, 1, 1}, {1.06, 1, 0.94}, {0.8, 0.95, 1.3}, {1.05, 0.9, 1.1}, {1.12, 1, 0.88}};
  auto* whiteBalance = set.get<ICaptureParameterWhiteBalance>();
  const double* wb = balance[whiteBalance ? whiteBalance->value : WBT_Automatic];
  auto* range = set.get<ICaptureParameterDynamicRange>();
  const bool high = range && range->value == DR_HIGH;   // compresses the highlights instead of clipping them
  auto* sharpness = set.get<ICaptureParameterSharpness>();
  const double k = sharpness ? double(sharpness->value) / sharpness->maximum : 0;
  std::vector<uint8_t> pixels(size_t(w) * h * 3);
  std::vector<double> row(size_t(w) * 3);
  for (uint32_t y = 0; y < h; ++y) {
    for (uint32_t x = 0; x < w; ++x) {
      sample(x, y, rgb);
      for (int c = 0; c < 3; ++c) {
        double v = rgb[c] * gain * wb[c];
        row[x * 3 + c] = high ? v * (1 + v / 4) / (1 + v) : v;
      }
    }
    for (uint32_t i = 0; i < w * 3; ++i) {   // sharpening: each pixel pushed away from its neighbours' mean
      double v = row[i], left = i >= 3 ? row[i - 3] : v, right = i + 3 < w * 3 ? row[i + 3] : v;
      v += k * (v - (left + right) / 2);
      pixels[size_t(y) * w * 3 + i] = uint8_t(std::lround(255 * std::pow(std::clamp(v, 0.0, 1.0), 1 / 2.2)));
    }
  }
  return pixels;
}

std::vector<uint8_t> encodeBmp(const std::vector<uint8_t>& rgb, uint32_t w, uint32_t h) {
  const uint32_t stride = (w * 3 + 3) & ~3u, dataSize = stride * h;
  std::vector<uint8_t> b(54 + size_t(dataSize), 0);
  auto put = [&](size_t at, uint32_t v, int bytes) { for (int i = 0; i < bytes; ++i) b[at + i] = uint8_t(v >> (8 * i)); };
  b[0] = 'B', b[1] = 'M';
  put(2, (uint32_t)b.size(), 4), put(10, 54, 4);                                   // file header
  put(14, 40, 4), put(18, w, 4), put(22, h, 4), put(26, 1, 2), put(28, 24, 2);     // info header: 24-bit,
  put(34, dataSize, 4), put(38, 2835, 4), put(42, 2835, 4);                        // uncompressed, 72 dpi
  for (uint32_t y = 0; y < h; ++y) {   // bottom-up rows of BGR
    const uint8_t* src = &rgb[size_t(h - 1 - y) * w * 3];
    uint8_t* dst = &b[54 + size_t(y) * stride];
    for (uint32_t x = 0; x < w; ++x) dst[3 * x] = src[3 * x + 2], dst[3 * x + 1] = src[3 * x + 1], dst[3 * x + 2] = src[3 * x];
  }
  return b;
}

std::vector<uint8_t> encodeJpeg(std::vector<uint8_t>& rgb, uint32_t w, uint32_t h, double quality) {
  jpeg_compress_struct c;
  jpeg_error_mgr errors;
  c.err = jpeg_std_error(&errors);
  errors.error_exit = [](j_common_ptr) { throw std::runtime_error("libjpeg could not encode the image."); };
  unsigned char* out = nullptr;
  unsigned long size = 0;
  jpeg_create_compress(&c);
  struct Cleanup { jpeg_compress_struct& c; unsigned char*& out; ~Cleanup() { jpeg_destroy_compress(&c); std::free(out); } } cleanup{c, out};
  jpeg_mem_dest(&c, &out, &size);
  c.image_width = w, c.image_height = h, c.input_components = 3, c.in_color_space = JCS_RGB;
  jpeg_set_defaults(&c);
  jpeg_set_quality(&c, (int)std::lround(quality), TRUE);
  jpeg_start_compress(&c, TRUE);
  while (c.next_scanline < h) {
    JSAMPROW line = &rgb[size_t(c.next_scanline) * w * 3];
    jpeg_write_scanlines(&c, &line, 1);
  }
  jpeg_finish_compress(&c);
  return std::vector<uint8_t>(out, out + size);
}

}  // namespace

IImageCapture* takeImageCapture(const ICameraFeature& feature, const ParameterSet& set, double horizontalAngle, double verticalAngle) {
  const ICamera& camera = feature.camera;
  const Geometry g = geometryOf(camera.spec, set);
  std::unique_ptr<IImageCapture> capture(new IImageCapture);
  capture->width = g.width;
  capture->height = g.height;
  capture->timeStamp = (int64_t)std::time(nullptr);
  std::vector<uint8_t> pixels = render(camera, set, g, horizontalAngle, verticalAngle);
  auto* format = set.get<ICaptureParameterImageFormat>();
  capture->format = format ? format->format->formatType : IFT_Jpeg;
  if (capture->format == IFT_Bmp) {
    capture->stream = encodeBmp(pixels, g.width, g.height);
  } else {
    require(capture->format == IFT_Jpeg, ArgumentError, "Image format type " + std::to_string(capture->format) + " cannot be captured.");
    auto* videoQuality = set.get<ICaptureParameterVideoQuality>();
    double quality = format ? dynamic_cast<const IImageFormatJpeg&>(*format->format.get()).quality : videoQuality ? videoQuality->value : 85;
    capture->stream = encodeJpeg(pixels, g.width, g.height, quality);
    capture->properties.put(new IImagePropertyJpegSettings(quality));
  }
  PropertyMap& m = capture->properties;
  putCalibration(m, camera, g, horizontalAngle, verticalAngle);
  for (int type : {IPT_CameraID, IPT_Orientation}) m.put(camera.properties.get(type)->clone());
  m.put(new IImagePropertyFlip(camera.spec.flip));
  auto* whiteBalance = set.get<ICaptureParameterWhiteBalance>();
  m.put(new IImagePropertyWhiteBalance(whiteBalance ? whiteBalance->value : WBT_Automatic));
  auto* optical = set.get<ICaptureParameterOpticalZoom>();
  m.put(new IImagePropertyOpticalZoomStep(optical ? optical->step : 0));
  auto* digital = set.get<ICaptureParameterVideoDigitalZoom>();
  m.put(new IImagePropertyDigitalZoomStep(digital ? digital->step : 0));
  if (auto* focus = dynamic_cast<ICameraFeatureFocus*>(camera.feature(CFT_Focus))) {   // the distance focused at
    std::lock_guard<std::mutex> lock(focus->mutex);
    m.put(new IImagePropertySlopeDistance(focus->distance));
  }
  return capture.release();
}

IImageCapture* ICameraFeatureImage::captureImage(const ICaptureParameterVector* parameters) {
  return takeImageCapture(*this, resolveParameters(*this, parameters));
}

ImagePropertyContainer* ICameraFeatureVideo::getImageCalibration(double horizontalAngle, double verticalAngle) {
  std::unique_ptr<ImagePropertyContainer> container(new ImagePropertyContainer);
  ParameterSet defaults;
  std::lock_guard<std::mutex> lock(mutex);   // the running stream's parameters, else the defaults
  if (streamingState != SS_Streaming) defaults = resolveParameters(*this, nullptr);
  putCalibration(container->properties, camera, geometryOf(camera.spec, streamingState == SS_Streaming ? parameters : defaults),
                 horizontalAngle, verticalAngle);
  return container.release();
}

// ---- Feature entries ----
EXPORT void* CSharp_ICameraFeatureImageProxy_captureImage__SWIG_0(void* self) {
  return guarded<void*>(nullptr, [&]() -> ICapture* { return obj<ICameraFeatureImage>(self).captureImage(nullptr); });
}
EXPORT void* CSharp_ICameraFeatureImageProxy_captureImage__SWIG_1(void* self, void* parameters) {
  return guarded<void*>(nullptr, [&]() -> ICapture* {
    require(parameters != nullptr, ArgumentNullError, "The capture parameter vector is null.");
    return obj<ICameraFeatureImage>(self).captureImage(static_cast<ICaptureParameterVector*>(parameters));
  });
}
EXPORT void* CSharp_ICameraFeatureVideoProxy_getImageCalibration(void* self, double horizontalAngle, double verticalAngle) {
  return guarded<void*>(nullptr, [&] { return obj<ICameraFeatureVideo>(self).getImageCalibration(horizontalAngle, verticalAngle); });
}

// ---- ICaptureProxy, IImageCaptureProxy ----
EXPORT void CSharp_delete_ICaptureProxy(void* self) { delete static_cast<ICapture*>(self); }
GETTER_ENTRY(int, ICaptureProxy_getCaptureType, ICapture, o.captureType())
GETTER_ENTRY(void*, ICaptureProxy_clone, ICapture, o.clone())
UPCAST_ENTRY(IImageCaptureProxy, IImageCapture, ICapture)
DOWNCAST_ENTRY(IImageCaptureProxy_getIImageCapture, ICapture, IImageCapture)
GETTER_ENTRY(int, IImageCaptureProxy_getStreamLength, IImageCapture, (int)o.stream.size())
EXPORT int CSharp_IImageCaptureProxy_getStream(void* self, ArrayAndSizeBundle buffer) {   // bytes copied
  return guarded(0, [&] {
    auto& o = obj<IImageCapture>(self);
    size_t n = std::min<size_t>(o.stream.size(), buffer.size);
    if (n) std::memcpy(buffer.array, o.stream.data(), n);
    return (int)n;
  });
}
GETTER_ENTRY(uint32_t, IImageCaptureProxy_getWidth, IImageCapture, o.width)
GETTER_ENTRY(uint32_t, IImageCaptureProxy_getHeight, IImageCapture, o.height)
GETTER_ENTRY(int, IImageCaptureProxy_getFormat, IImageCapture, o.format)
GETTER_ENTRY(int64_t, IImageCaptureProxy_getTimeStamp, IImageCapture, o.timeStamp)
EXPORT int CSharp_IImageCaptureProxy_hasProperty(void* self, int type) {
  return guarded(0, [&] { return obj<IImageCapture>(self).properties.get(type) ? 1 : 0; });
}
EXPORT void* CSharp_IImageCaptureProxy_getProperty(void* self, int type) {   // 0 when the capture has none
  return guarded<void*>(nullptr, [&] { return obj<IImageCapture>(self).properties.get(type); });
}

// ---- Imaging properties: downcasts, upcasts, values, their contract views ----
#define PROPERTY_CASTS(Name) \
  DOWNCAST_ENTRY(IImagingPropertyProxy_get##Name, IImagingProperty, I##Name) \
  UPCAST_ENTRY(I##Name##Proxy, I##Name, IImagingProperty)
#define CONTRACT_ENTRIES(Name, Contract) \
  PROPERTY_CASTS(Name) \
  GETTER_ENTRY(void*, I##Name##Proxy_getContractProperty, I##Name, static_cast<Contract*>(&o))
CONTRACT_ENTRIES(ImagePropertyCameraSpecs, ICameraProperty)
CONTRACT_ENTRIES(ImagePropertyIntrinsic, IIntrinsicImageProperty)
CONTRACT_ENTRIES(ImagePropertyIntrinsicImage, IIntrinsicCroppingProperty)
CONTRACT_ENTRIES(ImagePropertyIntrinsicDistortion, IIntrinsicDistortionImageProperty)
CONTRACT_ENTRIES(ImagePropertyExtrinsicCameraRelativeToTelescope, IExtrinsicCameraRelativeToTelescopeImageProperty)
CONTRACT_ENTRIES(ImagePropertyExtrinsicTelescopeRelativeToInstrument, IExtrinsicTelescopeRelativeToInstrumentImageProperty)
CONTRACT_ENTRIES(ImagePropertyExtrinsicEdmRelativeToTelescope, IExtrinsicEdmRelativeToTelescopeImageProperty)
GETTER_ENTRY(int, IImagePropertyExtrinsicCameraRelativeToTelescopeProxy_getImagingPropertyType, IImagePropertyExtrinsicCameraRelativeToTelescope, o.type())
GETTER_ENTRY(int, IImagePropertyExtrinsicTelescopeRelativeToInstrumentProxy_getImagingPropertyType, IImagePropertyExtrinsicTelescopeRelativeToInstrument, o.type())
GETTER_ENTRY(int, IImagePropertyExtrinsicEdmRelativeToTelescopeProxy_getImagingPropertyType, IImagePropertyExtrinsicEdmRelativeToTelescope, o.type())
PROPERTY_CASTS(ImagePropertyFlip)
PROPERTY_CASTS(ImagePropertyWhiteBalance)
PROPERTY_CASTS(ImagePropertyJpegSettings)
PROPERTY_CASTS(ImagePropertyDigitalZoomStep)
PROPERTY_CASTS(ImagePropertyOpticalZoomStep)
PROPERTY_CASTS(ImagePropertySlopeDistance)
GETTER_ENTRY(int, IImagePropertyFlipProxy_getFlipType, IImagePropertyFlip, o.value)
GETTER_ENTRY(int, IImagePropertyWhiteBalanceProxy_getWhiteBalanceType, IImagePropertyWhiteBalance, o.value)
GETTER_ENTRY(double, IImagePropertyJpegSettingsProxy_getQuality, IImagePropertyJpegSettings, o.value)
GETTER_ENTRY(int, IImagePropertyDigitalZoomStepProxy_getZoomStep, IImagePropertyDigitalZoomStep, o.value)
GETTER_ENTRY(int, IImagePropertyOpticalZoomStepProxy_getZoomStep, IImagePropertyOpticalZoomStep, o.value)
GETTER_ENTRY(double, IImagePropertySlopeDistanceProxy_getSlopeDistance, IImagePropertySlopeDistance, o.value)
GETTER_ENTRY(int, IImagePropertySlopeDistanceProxy_getImagingPropertyType, IImagePropertySlopeDistance, o.type())

// ---- ContractsProxy: the contract views' getters (self is the contract pointer) ----
GETTER_ENTRY(double, ICameraPropertyProxy_getPixelSize, ICameraProperty, o.pixelSize)
GETTER_ENTRY(int, IIntrinsicImagePropertyProxy_getWidthInPixel, IIntrinsicImageProperty, o.widthInPixel)
GETTER_ENTRY(int, IIntrinsicImagePropertyProxy_getHeightInPixel, IIntrinsicImageProperty, o.heightInPixel)
GETTER_ENTRY(double, IIntrinsicImagePropertyProxy_getPrincipalDistanceInPixel, IIntrinsicImageProperty, o.principalDistanceInPixel)
GETTER_ENTRY(double, IIntrinsicImagePropertyProxy_getPrincipalPointColumnInPixel, IIntrinsicImageProperty, o.principalPointColumnInPixel)
GETTER_ENTRY(double, IIntrinsicImagePropertyProxy_getPrincipalPointRowInPixel, IIntrinsicImageProperty, o.principalPointRowInPixel)
GETTER_ENTRY(int, IIntrinsicCroppingPropertyProxy_getImageWidth, IIntrinsicCroppingProperty, o.imageWidth)
GETTER_ENTRY(int, IIntrinsicCroppingPropertyProxy_getImageHeight, IIntrinsicCroppingProperty, o.imageHeight)
GETTER_ENTRY(int, IIntrinsicCroppingPropertyProxy_getSourceColumnInPixel, IIntrinsicCroppingProperty, o.sourceColumnInPixel)
GETTER_ENTRY(int, IIntrinsicCroppingPropertyProxy_getSourceRowInPixel, IIntrinsicCroppingProperty, o.sourceRowInPixel)
GETTER_ENTRY(int, IIntrinsicCroppingPropertyProxy_getSourceWidthInPixel, IIntrinsicCroppingProperty, o.sourceWidthInPixel)
GETTER_ENTRY(int, IIntrinsicCroppingPropertyProxy_getSourceHeightInPixel, IIntrinsicCroppingProperty, o.sourceHeightInPixel)
GETTER_ENTRY(int, IIntrinsicDistortionImagePropertyProxy_getLens, IIntrinsicDistortionImageProperty, o.lens)
GETTER_ENTRY(double, IIntrinsicDistortionImagePropertyProxy_getAngularMagnification, IIntrinsicDistortionImageProperty, o.angularMagnification)
GETTER_ENTRY(double, IIntrinsicDistortionImagePropertyProxy_getSymmetric2, IIntrinsicDistortionImageProperty, o.symmetric2)
GETTER_ENTRY(double, IIntrinsicDistortionImagePropertyProxy_getSymmetric4, IIntrinsicDistortionImageProperty, o.symmetric4)
GETTER_ENTRY(double, IIntrinsicDistortionImagePropertyProxy_getSymmetric6, IIntrinsicDistortionImageProperty, o.symmetric6)
GETTER_ENTRY(double, IIntrinsicDistortionImagePropertyProxy_getSymmetric8, IIntrinsicDistortionImageProperty, o.symmetric8)
GETTER_ENTRY(double, IIntrinsicDistortionImagePropertyProxy_getAsymmetricRow, IIntrinsicDistortionImageProperty, o.asymmetricRow)
GETTER_ENTRY(double, IIntrinsicDistortionImagePropertyProxy_getAsymmetricCol, IIntrinsicDistortionImageProperty, o.asymmetricCol)
#define XYZ_ENTRIES(Wrapper, Class, Prefix, Member) \
  GETTER_ENTRY(double, Wrapper##_get##Prefix##X, Class, o.Member[0]) \
  GETTER_ENTRY(double, Wrapper##_get##Prefix##Y, Class, o.Member[1]) \
  GETTER_ENTRY(double, Wrapper##_get##Prefix##Z, Class, o.Member[2])
XYZ_ENTRIES(IExtrinsicCameraRelativeToTelescopeImagePropertyProxy, IExtrinsicCameraRelativeToTelescopeImageProperty, CameraPosition, position)
XYZ_ENTRIES(IExtrinsicCameraRelativeToTelescopeImagePropertyProxy, IExtrinsicCameraRelativeToTelescopeImageProperty, CameraRotation, rotation)
GETTER_ENTRY(double, IExtrinsicCameraRelativeToTelescopeImagePropertyProxy_getHorizontalTrackerOffset, IExtrinsicCameraRelativeToTelescopeImageProperty, o.horizontalTrackerOffset)
GETTER_ENTRY(double, IExtrinsicCameraRelativeToTelescopeImagePropertyProxy_getVerticalTrackerOffset, IExtrinsicCameraRelativeToTelescopeImageProperty, o.verticalTrackerOffset)
XYZ_ENTRIES(IExtrinsicEdmRelativeToTelescopeImagePropertyProxy, IExtrinsicEdmRelativeToTelescopeImageProperty, EdmPosition, position)
XYZ_ENTRIES(IExtrinsicEdmRelativeToTelescopeImagePropertyProxy, IExtrinsicEdmRelativeToTelescopeImageProperty, EdmRotation, rotation)
XYZ_ENTRIES(IExtrinsicTelescopeRelativeToInstrumentImagePropertyProxy, IExtrinsicTelescopeRelativeToInstrumentImageProperty, Position, position)
XYZ_ENTRIES(IExtrinsicTelescopeRelativeToInstrumentImagePropertyProxy, IExtrinsicTelescopeRelativeToInstrumentImageProperty, Rotation, rotation)
GETTER_ENTRY(double, IExtrinsicTelescopeRelativeToInstrumentImagePropertyProxy_getTrunnion, IExtrinsicTelescopeRelativeToInstrumentImageProperty, o.trunnion)

// ---- ImagePropertyContainerProxy: holds copies of what it is given ----
EXPORT void* CSharp_new_ImagePropertyContainerProxy__SWIG_1() { return guarded<void*>(nullptr, [] { return new ImagePropertyContainer; }); }
EXPORT void CSharp_delete_ImagePropertyContainerProxy(void* self) { delete static_cast<ImagePropertyContainer*>(self); }
GETTER_ENTRY(void*, ImagePropertyContainerProxy_listSupportedPropertyTypes, ImagePropertyContainer, new IntVector(o.properties.types()))
EXPORT int CSharp_ImagePropertyContainerProxy_hasProperty(void* self, int type) {
  return guarded(0, [&] { return obj<ImagePropertyContainer>(self).properties.get(type) ? 1 : 0; });
}
EXPORT void* CSharp_ImagePropertyContainerProxy_getProperty(void* self, int type) {   // 0 when it holds none
  return guarded<void*>(nullptr, [&] { return obj<ImagePropertyContainer>(self).properties.get(type); });
}
EXPORT void CSharp_ImagePropertyContainerProxy_addProperty(void* self, void* property) {
  guarded([&] {
    auto& c = obj<ImagePropertyContainer>(self);
    require(property != nullptr, ArgumentNullError, "The imaging property is null.");
    c.properties.put(static_cast<IImagingProperty*>(property)->clone());
  });
}
