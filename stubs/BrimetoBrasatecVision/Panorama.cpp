// Stand-in for the instrument's native vision driver (not the real driver): panoramas. A run turns the
// camera to each position of a grid that covers the frame with the set overlap and takes one image there,
// on the feature's own thread; an estimate plans the same grid. Its listeners and events.
#include "BrimetoBrasatecVision.h"

#include <algorithm>
#include <cmath>

// Turning to the next position and settling there takes `settle` (the run waits that long); reading an
// image out of the sensor takes one second per `readoutRate` pixels. Both make up the predicted time.
static constexpr std::chrono::milliseconds settle(4);
static constexpr double readoutRate = 100e6;
static constexpr int maximumOverlap = 90;   // percent: a wider overlap would never get past the first image

namespace {

struct Position { double horizontal, vertical; };   // radians from the instrument's zero direction
struct Plan {
  ParameterSet shot;                 // what each image is taken with: the zoom the resolution asks for
  std::vector<Position> positions;   // in the order they are taken: rows from the top, each left to right
  double secondsPerImage;
};

// The zoom step of the largest magnification not above `wanted`.
int zoomStep(const std::vector<double>& magnifications, double wanted) {
  int step = 0;
  for (int i = 0; i < (int)magnifications.size(); ++i)
    if (magnifications[i] <= wanted && magnifications[i] > magnifications[step]) step = i;
  return step;
}

// Centres of the fewest images of field `fov` that cover `extent` (centred on 0, radians) with neighbours
// overlapping by `overlap` of a field; a full circle closes on itself.
std::vector<double> centres(double extent, double fov, double overlap) {
  double step = fov * (1 - overlap);
  std::vector<double> c;
  if (extent >= 2 * M_PI - 1e-9) {
    int n = (int)std::ceil(extent / step - 1e-9);
    for (int i = 0; i < n; ++i) c.push_back(i * extent / n);
    return c;
  }
  int n = extent <= fov ? 1 : 1 + (int)std::ceil((extent - fov) / step - 1e-9);
  for (int i = 0; i < n; ++i) c.push_back(n == 1 ? 0 : -(extent - fov) / 2 + i * (extent - fov) / (n - 1));
  return c;
}

// The plan for a set resolveParameters made (it holds every panoramic kind). Coarse takes each image at
// the camera's widest field of view, Medium at twice and Fine at four times the magnification, as far as
// the camera zooms (optically where it can, else digitally).
Plan planOf(const ICameraFeature& feature, const ParameterSet& set) {
  const CameraSpec& s = feature.camera.spec;
  Plan plan;
  double wanted = std::pow(2.0, set.get<ICaptureParameterPanoramaResolution>()->value), optical = 1, digital = 1;
  if (s.opticalZoom.size() > 1) {
    auto* zoom = new ICaptureParameterOpticalZoom;
    zoom->magnifications = s.opticalZoom;
    zoom->step = zoomStep(s.opticalZoom, wanted);
    optical = s.opticalZoom[zoom->step];
    plan.shot.items[CPT_OpticalZoom].reset(zoom);
  } else {
    auto* zoom = new ICaptureParameterVideoDigitalZoom;
    zoom->magnifications = s.digitalZoom;
    zoom->step = zoomStep(s.digitalZoom, wanted);
    digital = s.digitalZoom[zoom->step];
    plan.shot.items[CPT_VideoDigitalZoom].reset(zoom);
  }
  // The field of view of one image, as Capture.cpp takes it: the sensor area of the image's aspect ratio.
  uint32_t width, height;
  resolutionSize(s.imageResolution, width, height);
  double sourceWidth = std::min<double>(s.sensorWidth, s.sensorHeight * double(width) / height) / digital;
  double focal = s.focalLength * optical / s.pixelSize;   // in sensor pixels
  double horizontalFov = 2 * std::atan(sourceWidth / 2 / focal), verticalFov = 2 * std::atan(sourceWidth * height / width / 2 / focal);
  double share = std::min(set.get<ICaptureParameterPanoramaOverlap>()->value, maximumOverlap) / 100.0;
  const IFrame& f = *set.get<ICaptureParameterFrame>()->frame.get();
  std::vector<double> rows = centres(f.verticalAngle * M_PI / 180, verticalFov, share);
  std::vector<double> columns = centres(f.horizontalAngle * M_PI / 180, horizontalFov, share);
  for (auto row = rows.rbegin(); row != rows.rend(); ++row)
    for (double column : columns) plan.positions.push_back({column, *row});
  plan.secondsPerImage = std::chrono::duration<double>(settle).count() + double(width) * height / readoutRate;
  return plan;
}

// Images completed and total, the time since the start and the time the rest takes at the pace so far
// (before the first image, at the predicted pace).
void updateProgress(ICameraFeaturePanorama& f, int completed, double secondsPerImage) {
  double elapsed = std::chrono::duration<double>(std::chrono::steady_clock::now() - f.started).count();
  if (completed > 0) secondsPerImage = elapsed / completed;
  f.progress.imagesCompleted = completed;
  f.progress.timeEstimate = {elapsed, (f.progress.imagesTotal - completed) * secondsPerImage, 0};
  f.progress.timeEstimate.predictedDuration = elapsed + f.progress.timeEstimate.timeRemaining;
}

// Sets NotRunning and tells the listeners, unless the run has ended already.
void endRun(ICameraFeaturePanorama& f) {
  {
    std::lock_guard<std::mutex> lock(f.mutex);
    if (f.panoramaState == Panorama_NotRunning) return;
    f.panoramaState = Panorama_NotRunning;
  }
  PanoramaStateUpdateEvent ended{Panorama_NotRunning};
  f.stateListeners.fire(ended);
}

// The run on the worker thread: each image, then the progress after it; a stop, a lost connection or a
// failed capture ends it early (errors cannot reach managed code from this thread).
void run(ICameraFeaturePanorama& f, const Plan& plan) {
  for (int i = 0; i < (int)plan.positions.size(); ++i) {
    if (!f.worker.sleep(settle) || !f.camera.sensor.connected) break;
    std::unique_ptr<IImageCapture> image;
    try { image.reset(takeImageCapture(f, plan.shot, plan.positions[i].horizontal, plan.positions[i].vertical)); }
    catch (const std::exception&) { break; }
    PanoramaUpdateEvent update{image.get(), i};
    f.imageListeners.fire(update);
    IPanoramaEstimate status;
    {
      std::lock_guard<std::mutex> lock(f.mutex);
      updateProgress(f, i + 1, plan.secondsPerImage);
      status = f.progress;
    }
    PanoramaStatusUpdateEvent statusUpdate{&status};
    f.statusListeners.fire(statusUpdate);
  }
  endRun(f);
}

std::mutex& runs() { static std::mutex m; return m; }   // one start or stop at a time; never held by a run

}  // namespace

void ICameraFeaturePanorama::startPanorama(const ICaptureParameterVector* given) {
  requireConnected(camera.sensor);
  Plan plan = planOf(*this, resolveParameters(*this, given));
  std::lock_guard<std::mutex> serial(runs());
  {
    std::lock_guard<std::mutex> lock(mutex);
    require(panoramaState == Panorama_NotRunning, InvalidOperationError, "A panorama is already running.");
    panoramaState = Panorama_Running;
    progress.imagesTotal = (int)plan.positions.size();
    started = std::chrono::steady_clock::now();
    updateProgress(*this, 0, plan.secondsPerImage);
  }
  worker.stop();   // the last run's thread, which has ended or is telling of its end
  PanoramaStateUpdateEvent running{Panorama_Running};
  stateListeners.fire(running);
  worker.start([this, plan = std::move(plan)] { run(*this, plan); });
}

void ICameraFeaturePanorama::stopPanorama() {
  requireConnected(camera.sensor);
  std::lock_guard<std::mutex> serial(runs());
  worker.stop();
  endRun(*this);
}

IPanoramaEstimate* ICameraFeaturePanorama::estimatePanorama(const ICaptureParameterVector* given) {
  requireConnected(camera.sensor);
  Plan plan = planOf(*this, resolveParameters(*this, given));
  double seconds = plan.positions.size() * plan.secondsPerImage;
  return new IPanoramaEstimate{0, (int)plan.positions.size(), {0, seconds, seconds}};
}

// ---- ICameraFeaturePanoramaProxy (the feature belongs to its camera: no delete_ entry) ----
#define PANORAMA_LISTENER_ENTRIES(What, Event, list) \
  EXPORT void CSharp_ICameraFeaturePanoramaProxy_addPanorama##What##Listener(void* self, void* l) { \
    guarded([&] { obj<ICameraFeaturePanorama>(self).list.add(&obj<Listener<Event>>(l)); }); } \
  EXPORT void CSharp_ICameraFeaturePanoramaProxy_removePanorama##What##Listener(void* self, void* l) { \
    guarded([&] { obj<ICameraFeaturePanorama>(self).list.remove(&obj<Listener<Event>>(l)); }); }
PANORAMA_LISTENER_ENTRIES(Image, PanoramaUpdateEvent, imageListeners)
PANORAMA_LISTENER_ENTRIES(State, PanoramaStateUpdateEvent, stateListeners)
PANORAMA_LISTENER_ENTRIES(Status, PanoramaStatusUpdateEvent, statusListeners)
EXPORT void CSharp_ICameraFeaturePanoramaProxy_startPanorama(void* self, void* parameters) {
  guarded([&] { obj<ICameraFeaturePanorama>(self).startPanorama(static_cast<ICaptureParameterVector*>(parameters)); });
}
EXPORT void CSharp_ICameraFeaturePanoramaProxy_stopPanorama(void* self) { guarded([&] { obj<ICameraFeaturePanorama>(self).stopPanorama(); }); }
EXPORT void* CSharp_ICameraFeaturePanoramaProxy_estimatePanorama(void* self, void* parameters) {
  return guarded<void*>(nullptr, [&] { return obj<ICameraFeaturePanorama>(self).estimatePanorama(static_cast<ICaptureParameterVector*>(parameters)); });
}
EXPORT int CSharp_ICameraFeaturePanoramaProxy_getPanoramaState(void* self) {
  return guarded(0, [&] { auto& f = obj<ICameraFeaturePanorama>(self); std::lock_guard<std::mutex> lock(f.mutex); return f.panoramaState; });
}

// ---- IPanoramaEstimateProxy (new from estimatePanorama, borrowed in a status event) and its TimeEstimate ----
EXPORT void CSharp_delete_IPanoramaEstimateProxy(void* self) { delete static_cast<IPanoramaEstimate*>(self); }
GETTER_ENTRY(int, IPanoramaEstimateProxy_getImagesCompleted, IPanoramaEstimate, o.imagesCompleted)
GETTER_ENTRY(int, IPanoramaEstimateProxy_getImagesTotal, IPanoramaEstimate, o.imagesTotal)
GETTER_ENTRY(void*, IPanoramaEstimateProxy_getTimeEstimate, IPanoramaEstimate, &o.timeEstimate)
GETTER_ENTRY(double, TimeEstimateProxy_getTimeElapsed, TimeEstimate, o.timeElapsed)
GETTER_ENTRY(double, TimeEstimateProxy_getTimeRemaining, TimeEstimate, o.timeRemaining)
GETTER_ENTRY(double, TimeEstimateProxy_getPredictedDuration, TimeEstimate, o.predictedDuration)

// ---- The panorama listeners and their events (fired ones only, alive during the call) ----
LISTENER_ENTRIES(IPanoramaImageListenerProxy, PanoramaUpdateEvent)
LISTENER_ENTRIES(IPanoramaStateListenerProxy, PanoramaStateUpdateEvent)
LISTENER_ENTRIES(IPanoramaStatusListenerProxy, PanoramaStatusUpdateEvent)
GETTER_ENTRY(void*, PanoramaUpdateEventProxy_getCapture, PanoramaUpdateEvent, o.capture)
GETTER_ENTRY(int, PanoramaUpdateEventProxy_getImageIndex, PanoramaUpdateEvent, o.imageIndex)
GETTER_ENTRY(int, PanoramaStateUpdateEventProxy_getState, PanoramaStateUpdateEvent, o.state)
GETTER_ENTRY(void*, PanoramaStatusUpdateEventProxy_getEstimate, PanoramaStatusUpdateEvent, o.estimate)
