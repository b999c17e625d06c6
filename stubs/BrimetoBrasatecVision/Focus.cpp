// Stand-in for the instrument's native vision driver (not the real driver): the focus motor of a
// camera, its listeners and its events. A move blocks its caller until the motor stands still.
#include "BrimetoBrasatecVision.h"

#include <algorithm>
#include <cmath>

// The motor moves stepsPerTick steps every tick: the telescope's full range takes 100 ms.
static constexpr int stepsPerTick = 200;
static constexpr std::chrono::milliseconds tick(5);

// The lens travel, hence the step, is linear in the inverse distance: minStep focuses the camera's
// near distance, maxStep its far distance; anything beyond the far distance is focused at maxStep.
static double stepToDistance(const ICameraFeatureFocus& f, int step) {
  const CameraSpec& s = f.camera.spec;
  double t = double(step - f.minStep) / (f.maxStep - f.minStep);
  return 1 / (1 / s.nearFocusDistance + t * (1 / s.farFocusDistance - 1 / s.nearFocusDistance));
}
static int distanceToStep(const ICameraFeatureFocus& f, double metres) {
  const CameraSpec& s = f.camera.spec;
  double t = (1 / metres - 1 / s.nearFocusDistance) / (1 / s.farFocusDistance - 1 / s.nearFocusDistance);
  return f.minStep + (int)std::lround(std::min(t, 1.0) * (f.maxStep - f.minStep));
}

static void setState(ICameraFeatureFocus& f, int state) {
  { std::lock_guard<std::mutex> lock(f.mutex); f.focusState = state; }
  FocusStateChangedEvent event{state};
  f.stateListeners.fire(event);
}

// Focusing, the motor runs to target (step and distance follow it), the distance reached, Idle.
static void moveTo(ICameraFeatureFocus& f, int target) {
  std::lock_guard<std::mutex> motion(f.motion);
  setState(f, FS_Focusing);
  for (bool arrived = false; !arrived;) {
    std::this_thread::sleep_for(tick);
    std::lock_guard<std::mutex> lock(f.mutex);
    f.step += std::clamp(target - f.step, -stepsPerTick, stepsPerTick);
    f.distance = stepToDistance(f, f.step);
    arrived = f.step == target;
  }
  FocusChangedEvent changed{stepToDistance(f, target)};
  f.distanceListeners.fire(changed);
  setState(f, FS_Idle);
}

void ICameraFeatureFocus::setFocusMode(int mode) {
  requireConnected(camera.sensor);
  require(contains(supportedModes, mode), ArgumentError, "Focus mode " + std::to_string(mode) + " is not supported by this camera.");
  bool changed;
  { std::lock_guard<std::mutex> lock(mutex); changed = focusMode != mode; focusMode = mode; }
  if (!changed) return;
  FocusModeChangedEvent event{mode};
  modeListeners.fire(event);
}

void ICameraFeatureFocus::setPositionStep(int positionStep) {
  requireConnected(camera.sensor);
  require(positionStep >= minStep && positionStep <= maxStep, ArgumentOutOfRangeError,
          "Focus step " + std::to_string(positionStep) + " is outside " + std::to_string(minStep) + ".." + std::to_string(maxStep) + ".");
  moveTo(*this, positionStep);
}

void ICameraFeatureFocus::focusToDistance(double metres) {
  requireConnected(camera.sensor);
  require(metres >= camera.spec.nearFocusDistance, ArgumentOutOfRangeError,
          "The camera cannot focus closer than " + std::to_string(camera.spec.nearFocusDistance) + " m.");
  moveTo(*this, distanceToStep(*this, metres));
}

// ---- ICameraFeatureFocusProxy (the feature belongs to its camera: no delete_ entry) ----
template <class R, class F> R locked(void* self, F read) {   // a value of the connected camera's motor
  return guarded<R>({}, [&] {
    auto& f = obj<ICameraFeatureFocus>(self);
    requireConnected(f.camera.sensor);
    std::lock_guard<std::mutex> lock(f.mutex);
    return read(f);
  });
}
#define FOCUS_LISTENER_ENTRIES(What, list) \
  EXPORT void CSharp_ICameraFeatureFocusProxy_add##What##Listener(void* self, void* l) { \
    guarded([&] { obj<ICameraFeatureFocus>(self).list.add(&obj<I##What##Listener>(l)); }); } \
  EXPORT void CSharp_ICameraFeatureFocusProxy_remove##What##Listener(void* self, void* l) { \
    guarded([&] { obj<ICameraFeatureFocus>(self).list.remove(&obj<I##What##Listener>(l)); }); }
FOCUS_LISTENER_ENTRIES(FocusStateChanged, stateListeners)
FOCUS_LISTENER_ENTRIES(FocusChanged, distanceListeners)
FOCUS_LISTENER_ENTRIES(FocusModeChanged, modeListeners)
EXPORT int CSharp_ICameraFeatureFocusProxy_getCurrentFocusState(void* self) {
  return guarded(0, [&] { auto& f = obj<ICameraFeatureFocus>(self); std::lock_guard<std::mutex> lock(f.mutex); return f.focusState; });
}
EXPORT int CSharp_ICameraFeatureFocusProxy_getFocusMode(void* self) { return locked<int>(self, [](auto& f) { return f.focusMode; }); }
SETTER_ENTRY(int, ICameraFeatureFocusProxy_setFocusMode, ICameraFeatureFocus, o.setFocusMode(v))
GETTER_ENTRY(void*, ICameraFeatureFocusProxy_listSupportedFocusModes, ICameraFeatureFocus, new IntVector(o.supportedModes))
GETTER_ENTRY(int, ICameraFeatureFocusProxy_getMinimumPositionStep, ICameraFeatureFocus, o.minStep)
GETTER_ENTRY(int, ICameraFeatureFocusProxy_getMaximumPositionStep, ICameraFeatureFocus, o.maxStep)
SETTER_ENTRY(int, ICameraFeatureFocusProxy_setPositionStep, ICameraFeatureFocus, o.setPositionStep(v))
EXPORT int CSharp_ICameraFeatureFocusProxy_getPositionStep(void* self) { return locked<int>(self, [](auto& f) { return f.step; }); }
SETTER_ENTRY(double, ICameraFeatureFocusProxy_focusToDistance, ICameraFeatureFocus, o.focusToDistance(v))
EXPORT double CSharp_ICameraFeatureFocusProxy_getCurrentFocusDistance(void* self) { return locked<double>(self, [](auto& f) { return f.distance; }); }

// ---- The focus listeners and their events (fired ones only, alive during the call) ----
LISTENER_ENTRIES(IFocusChangedListenerProxy, FocusChangedEvent)
LISTENER_ENTRIES(IFocusModeChangedListenerProxy, FocusModeChangedEvent)
LISTENER_ENTRIES(IFocusStateChangedListenerProxy, FocusStateChangedEvent)
GETTER_ENTRY(double, FocusChangedEventProxy_getFocusDistance, FocusChangedEvent, o.focusDistance)
GETTER_ENTRY(int, FocusModeChangedEventProxy_getMode, FocusModeChangedEvent, o.mode)
GETTER_ENTRY(int, FocusStateChangedEventProxy_getState, FocusStateChangedEvent, o.state)
