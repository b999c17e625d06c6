using System.Collections.Generic;
using Brimeto.Brasatec.Interfaces.Vision.CaptureParameter;

namespace Brimeto.Brasatec.Interfaces.Vision.Camera
{
    /// <summary>
    /// A feature of a camera and the capture parameters it accepts.
    /// </summary>
    public interface ICameraFeature
    {
        /// <summary>
        /// The type of the feature.
        /// </summary>
        CameraFeatureType FeatureType { get; }

        /// <summary>
        /// Tells whether the feature accepts the given capture parameter type.
        /// </summary>
        bool IsSupported(CaptureParameterType captureParameterType);

        /// <summary>
        /// Creates a capture parameter of the given type.
        /// </summary>
        ICaptureParameter CreateCaptureParameter(CaptureParameterType type);

        /// <summary>
        /// Lists the capture parameter types the feature accepts.
        /// </summary>
        IEnumerable<CaptureParameterType> ListSupportedCaptureParameterTypes();
    }
}
