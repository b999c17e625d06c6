// Stand-in for the instrument's native vision driver (not the real driver): the vector classes.
// Vectors are NEW (from new_ or a list* entry) and deleted by managed code; getitem checks the index.
#include "BrimetoBrasatecVision.h"

INT_VECTOR_ENTRIES(CameraInformationVector)
INT_VECTOR_ENTRIES(CaptureParameterTypeVector)
INT_VECTOR_ENTRIES(FocusModeVectorVision)
INT_VECTOR_ENTRIES(FrameRateVector)
INT_VECTOR_ENTRIES(FrameTypeVector)
INT_VECTOR_ENTRIES(ImageFormatTypeVector)
INT_VECTOR_ENTRIES(ImagingPropertyTypeVector)
INT_VECTOR_ENTRIES(WhiteBalanceTypeVector)
INT_VECTOR_ENTRIES(ResolutionVector)
INT_VECTOR_ENTRIES(PanoramaExposureModeVector)
INT_VECTOR_ENTRIES(PanoramaResolutionVector)

// Capture parameters handed down by managed code: the elements stay managed-owned.
EXPORT void* CSharp_new_ICaptureParameterVector() { return guarded<void*>(nullptr, [] { return new ICaptureParameterVector(); }); }
EXPORT void CSharp_delete_ICaptureParameterVector(void* self) { delete static_cast<ICaptureParameterVector*>(self); }
EXPORT void CSharp_ICaptureParameterVector_Add(void* self, void* parameter) {
  guarded([&] {
    require(parameter != nullptr, ArgumentNullError, "The capture parameter is null.");
    obj<ICaptureParameterVector>(self).push_back(static_cast<ICaptureParameter*>(parameter));
  });
}
