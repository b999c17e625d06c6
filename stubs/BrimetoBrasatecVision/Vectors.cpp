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

POINTER_VECTOR_ENTRIES(IImageCaptureParameterVector, IImageCaptureParameter)
POINTER_VECTOR_ENTRIES(IPanoramicCaptureParameterVector, IPanoramicCaptureParameter)
EXPORT void* CSharp_new_IImageCaptureParameterVector() { return guarded<void*>(nullptr, [] { return new IImageCaptureParameterVector(); }); }
EXPORT void* CSharp_new_IPanoramicCaptureParameterVector() { return guarded<void*>(nullptr, [] { return new IPanoramicCaptureParameterVector(); }); }

// Capture parameters handed down by managed code: the elements stay managed-owned.
EXPORT void* CSharp_new_ICaptureParameterVector() { return guarded<void*>(nullptr, [] { return new ICaptureParameterVector(); }); }
EXPORT void CSharp_delete_ICaptureParameterVector(void* self) { delete static_cast<ICaptureParameterVector*>(self); }
EXPORT void CSharp_ICaptureParameterVector_Add(void* self, void* parameter) {
  guarded([&] {
    require(parameter != nullptr, ArgumentNullError, "The capture parameter is null.");
    obj<ICaptureParameterVector>(self).push_back(static_cast<ICaptureParameter*>(parameter));
  });
}

EXPORT void* CSharp_new_StringVectorVision() { return guarded<void*>(nullptr, [] { return new StringVector(); }); }
EXPORT void CSharp_delete_StringVectorVision(void* self) { delete static_cast<StringVector*>(self); }
EXPORT uint32_t CSharp_StringVectorVision_size(void* self) { return guarded(0u, [&] { return (uint32_t)obj<StringVector>(self).size(); }); }
EXPORT char* CSharp_StringVectorVision_getitem(void* self, int index) {
  return guarded<char*>(nullptr, [&] { return mallocString(itemAt(obj<StringVector>(self), index)); });
}
