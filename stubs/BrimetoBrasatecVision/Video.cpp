// Stand-in for the instrument's native vision driver (not the real driver): video. While streaming, the
// feature's own thread takes frames with the stream's parameters at its FrameRateMaximum and hands each
// to the frame listeners; starting and stopping fire the streaming-state event.
#include "BrimetoBrasatecVision.h"

static void fireState(ICameraFeatureVideo& v, int state) {
  StreamingStateChangedEvent event{state};
  v.stateListeners.fire(event);
}

// The stream's thread: a frame, then a wait until the next one is due (no sooner than the frame rate
// allows; a slow frame only delays the next), until the worker is stopped.
static void stream(ICameraFeatureVideo& v) {
  for (auto next = std::chrono::steady_clock::now();;) {
    ParameterSet set;   // a copy: changeVideo may replace the parameters meanwhile
    {
      std::lock_guard<std::mutex> lock(v.mutex);
      for (auto& i : v.parameters.items) set.items[i.first].reset(i.second->clone());
    }
    std::unique_ptr<IImageCapture> frame(takeImageCapture(v, set));
    VideoStreamingUpdateEvent event{frame.get()};
    v.frameListeners.fire(event);
    next += std::chrono::milliseconds(1000 / set.get<ICaptureParameterFrameRateMaximum>()->value);
    auto now = std::chrono::steady_clock::now();
    if (next < now) next = now;
    if (!v.worker.sleep(std::chrono::duration_cast<std::chrono::milliseconds>(next - now))) return;
  }
}

// Starting a running stream only applies the parameters to it.
void ICameraFeatureVideo::startVideo(const ICaptureParameterVector* given) {
  ParameterSet set = resolveParameters(*this, given);
  std::lock_guard<std::mutex> one(control);
  bool started;
  {
    std::lock_guard<std::mutex> lock(mutex);
    parameters = std::move(set);
    started = streamingState == SS_Stopped;
    streamingState = SS_Streaming;
  }
  if (!started) return;
  fireState(*this, SS_Streaming);
  worker.start([this] { stream(*this); });
}

// The given kinds replace those of the running stream; the others stay as they are.
void ICameraFeatureVideo::changeVideo(const ICaptureParameterVector* given) {
  resolveParameters(*this, given);   // refuses what the feature does not accept
  std::lock_guard<std::mutex> lock(mutex);
  require(streamingState == SS_Streaming, InvalidOperationError, "The video is not streaming.");
  for (const ICaptureParameter* p : *given) parameters.items[p->type()].reset(p->clone());
}

void ICameraFeatureVideo::stopVideo() {
  std::lock_guard<std::mutex> one(control);
  bool stopped;
  {
    std::lock_guard<std::mutex> lock(mutex);
    stopped = streamingState == SS_Streaming;
    streamingState = SS_Stopped;
  }
  worker.stop();   // no frame comes after this
  if (stopped) fireState(*this, SS_Stopped);
}

// ---- ICameraFeatureVideoProxy (the feature belongs to its camera: no delete_ entry) ----
EXPORT void CSharp_ICameraFeatureVideoProxy_startVideo(void* self, void* parameters) {
  guarded([&] {
    require(parameters != nullptr, ArgumentNullError, "The capture parameter vector is null.");
    obj<ICameraFeatureVideo>(self).startVideo(static_cast<ICaptureParameterVector*>(parameters));
  });
}
EXPORT void CSharp_ICameraFeatureVideoProxy_changeVideo(void* self, void* parameters) {
  guarded([&] {
    require(parameters != nullptr, ArgumentNullError, "The capture parameter vector is null.");
    obj<ICameraFeatureVideo>(self).changeVideo(static_cast<ICaptureParameterVector*>(parameters));
  });
}
EXPORT void CSharp_ICameraFeatureVideoProxy_stopVideo(void* self) { guarded([&] { obj<ICameraFeatureVideo>(self).stopVideo(); }); }
EXPORT int CSharp_ICameraFeatureVideoProxy_getVideoStreamingState(void* self) {
  return guarded(0, [&] { auto& v = obj<ICameraFeatureVideo>(self); std::lock_guard<std::mutex> lock(v.mutex); return v.streamingState; });
}
#define VIDEO_LISTENER_ENTRIES(What, list) \
  EXPORT void CSharp_ICameraFeatureVideoProxy_add##What##Listener(void* self, void* l) { \
    guarded([&] { obj<ICameraFeatureVideo>(self).list.add(&obj<I##What##Listener>(l)); }); } \
  EXPORT void CSharp_ICameraFeatureVideoProxy_remove##What##Listener(void* self, void* l) { \
    guarded([&] { obj<ICameraFeatureVideo>(self).list.remove(&obj<I##What##Listener>(l)); }); }
VIDEO_LISTENER_ENTRIES(VideoStreamingUpdate, frameListeners)
VIDEO_LISTENER_ENTRIES(StreamingStateChanged, stateListeners)

// ---- The video listeners and their events (fired ones only, alive during the call) ----
LISTENER_ENTRIES(IVideoStreamingUpdateListenerProxy, VideoStreamingUpdateEvent)
LISTENER_ENTRIES(IStreamingStateChangedListenerProxy, StreamingStateChangedEvent)
GETTER_ENTRY(void*, VideoStreamingUpdateEventProxy_getImageCapture, VideoStreamingUpdateEvent, o.imageCapture)
GETTER_ENTRY(int, StreamingStateChangedEventProxy_getState, StreamingStateChangedEvent, o.state)
