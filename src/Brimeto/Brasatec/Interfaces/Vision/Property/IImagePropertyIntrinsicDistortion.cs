/*
 * Exposes the lens model and distortion coefficients as one imaging property, reached through
 * ImagingPropertyType.Distortion, so a typed lookup yields this interface directly.
 */
using Brimeto.Contracts.SpatialImaging;

namespace Brimeto.Brasatec.Interfaces.Vision.Property
{
    /// <summary>
    /// Lens model and distortion coefficients of the camera.
    /// </summary>
    public interface IImagePropertyIntrinsicDistortion : IImagingProperty
    {
        LensType Lens { get; }

        double AngularMagnification { get; }

        double Symmetric2 { get; }

        double Symmetric4 { get; }

        double Symmetric6 { get; }

        double Symmetric8 { get; }

        double AsymmetricRow { get; }

        double AsymmetricCol { get; }
    }
}
