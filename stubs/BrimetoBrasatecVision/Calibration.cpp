// Stand-in for the instrument's native vision driver (not the real driver): the calibration
// containers (automatic calibration and reset), their steps, parameters and step events.
#include "BrimetoBrasatecVision.h"

// Goes through the steps in order, reporting each as it starts; one run at a time. The stand-in
// meets no condition that warns, so the parameters (IgnoreWarning) change nothing in the run.
void ICalibrationContainer::runCalibrationBlocking(const ICalibrationParameterVector*) {
  {
    std::lock_guard<std::mutex> lock(mutex);
    requireConnected(sensor);
    require(!running, InvalidOperationError, "The calibration is already running.");
    running = true;
  }
  for (ICalibrationStep& step : steps) {
    CalibrationStepChangedEvent event{&step};
    stepListeners.fire(event);
    std::this_thread::sleep_for(std::chrono::milliseconds(20));   // the instrument works on the step
  }
  std::lock_guard<std::mutex> lock(mutex);
  running = false;
}

UPCAST_ENTRY(ICameraCalibrationAutomaticProxy, ICameraCalibrationAutomatic, ICalibrationContainer)
UPCAST_ENTRY(ICameraCalibrationResetProxy, ICameraCalibrationReset, ICalibrationContainer)
DOWNCAST_ENTRY(ICameraCalibrationAutomaticProxy_getCameraCalibrationAutomatic, ICalibrationContainer, ICameraCalibrationAutomatic)
DOWNCAST_ENTRY(ICameraCalibrationResetProxy_getCameraCalibrationReset, ICalibrationContainer, ICameraCalibrationReset)

// ---- ICalibrationContainerProxy ----
EXPORT void* CSharp_ICalibrationContainerProxy_getSteps(void* self) {
  return guarded<void*>(nullptr, [&] {
    auto* list = new ICalibrationStepVector();
    for (ICalibrationStep& step : obj<ICalibrationContainer>(self).steps) list->push_back(&step);
    return list;
  });
}
EXPORT void* CSharp_ICalibrationContainerProxy_listSupportedCalibrationParameterTypes(void* self) {
  return guarded<void*>(nullptr, [&] { return new IntVector(obj<ICalibrationContainer>(self).parameterTypes); });
}
EXPORT void* CSharp_ICalibrationContainerProxy_listSupportedCalibrationRequirementTypes(void* self) {
  return guarded<void*>(nullptr, [&] { return new IntVector(obj<ICalibrationContainer>(self).requirementTypes); });
}
EXPORT void* CSharp_ICalibrationContainerProxy_createParameter(void* self, int type) {
  return guarded<void*>(nullptr, [&] {
    require(contains(obj<ICalibrationContainer>(self).parameterTypes, type), ArgumentError,
            "Calibration parameter type " + std::to_string(type) + " is not supported.");
    return new ICalibrationParameter(type);
  });
}
EXPORT void CSharp_ICalibrationContainerProxy_runCalibrationBlocking(void* self, void* parameters) {
  guarded([&] { obj<ICalibrationContainer>(self).runCalibrationBlocking(&obj<ICalibrationParameterVector>(parameters)); });
}
EXPORT void CSharp_ICalibrationContainerProxy_addCalibrationStepChangedListener(void* self, void* listener) {
  guarded([&] {
    require(listener != nullptr, ArgumentNullError, "The listener is null.");
    obj<ICalibrationContainer>(self).stepListeners.add(static_cast<ICalibrationStepChangedListener*>(listener));
  });
}
EXPORT void CSharp_ICalibrationContainerProxy_removeCalibrationStepChangedListener(void* self, void* listener) {
  guarded([&] { obj<ICalibrationContainer>(self).stepListeners.remove(static_cast<ICalibrationStepChangedListener*>(listener)); });
}

// ---- Steps, parameters, vectors ----
POINTER_VECTOR_ENTRIES(ICalibrationStepVector, ICalibrationStep)
INT_VECTOR_ENTRIES(CalibrationParameterTypeVector)
INT_VECTOR_ENTRIES(CalibrationRequirementTypeVector)
GETTER_ENTRY(char*, ICalibrationStepProxy_getName, ICalibrationStep, mallocString(o.name))
GETTER_ENTRY(int, ICalibrationStepProxy_getIndex, ICalibrationStep, o.index)
GETTER_ENTRY(int, ICalibrationParameterProxy_getType, ICalibrationParameter, o.type)
EXPORT void CSharp_delete_ICalibrationParameterProxy(void* self) { delete static_cast<ICalibrationParameter*>(self); }

// Parameters handed down by managed code: the elements stay managed-owned.
EXPORT void* CSharp_new_ICalibrationParameterVector() { return guarded<void*>(nullptr, [] { return new ICalibrationParameterVector(); }); }
EXPORT void CSharp_delete_ICalibrationParameterVector(void* self) { delete static_cast<ICalibrationParameterVector*>(self); }
EXPORT void CSharp_ICalibrationParameterVector_Add(void* self, void* parameter) {
  guarded([&] {
    require(parameter != nullptr, ArgumentNullError, "The calibration parameter is null.");
    obj<ICalibrationParameterVector>(self).push_back(static_cast<ICalibrationParameter*>(parameter));
  });
}

// ---- Step listener (director) and its event ----
LISTENER_ENTRIES(ICalibrationStepChangedListenerProxy, CalibrationStepChangedEvent)
GETTER_ENTRY(void*, CalibrationStepChangedEventProxy_getStep, CalibrationStepChangedEvent, o.step)
