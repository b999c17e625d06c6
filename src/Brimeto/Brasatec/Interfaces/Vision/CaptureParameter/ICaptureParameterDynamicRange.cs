using Brimeto.Brasatec.Interfaces.Features.Common;

namespace Brimeto.Brasatec.Interfaces.Vision.CaptureParameter
{
    /// <summary>
    /// Dynamic range of a still image.
    /// </summary>
    public interface ICaptureParameterDynamicRange : IImageCaptureParameter
    {
        DynamicRange DynamicRange { get; set; }
    }
}
