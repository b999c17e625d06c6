using System.Collections.Generic;
using Brimeto.Brasatec.Interfaces.Vision.CaptureParameter;
using Brimeto.Brasatec.Interfaces.Vision.Property;

namespace Brimeto.Brasatec.Interfaces.Vision.Camera
{
    /// <summary>
    /// One camera of a sensor: its properties, its features and the capture parameters those
    /// features accept.
    /// </summary>
    public interface ICamera
    {
        /// <summary>
        /// Which camera this is.
        /// </summary>
        CameraInformation CameraInfo { get; }

        /// <summary>
        /// Tells whether the camera has a property of the given type.
        /// </summary>
        bool HasProperty(ImagingPropertyType type);

        /// <summary>
        /// Tells whether the camera has a property of the given type.
        /// </summary>
        bool HasProperty<TCameraImageProperty>(ImagingPropertyType<TCameraImageProperty> type)
            where TCameraImageProperty : class, IImagingProperty;

        /// <summary>
        /// Gets the property of the given type, or null.
        /// </summary>
        IImagingProperty GetProperty(ImagingPropertyType type);

        /// <summary>
        /// Gets the property of the given type, or null.
        /// </summary>
        TImagingProperty GetProperty<TImagingProperty>(ImagingPropertyType<TImagingProperty> type)
            where TImagingProperty : class, IImagingProperty;

        /// <summary>
        /// Tells whether the camera has the given feature.
        /// </summary>
        bool HasFeature(CameraFeatureType type);

        /// <summary>
        /// Tells whether the camera has the given feature.
        /// </summary>
        bool HasFeature<TCameraFeature>(CameraFeatureType<TCameraFeature> type)
            where TCameraFeature : class, ICameraFeature;

        /// <summary>
        /// Gets the given feature, or null when the camera lacks it.
        /// </summary>
        ICameraFeature GetFeature(CameraFeatureType type);

        /// <summary>
        /// Gets the given feature, or null when the camera lacks it.
        /// </summary>
        TCameraFeature GetFeature<TCameraFeature>(CameraFeatureType<TCameraFeature> type)
            where TCameraFeature : class, ICameraFeature;

        /// <summary>
        /// Tells whether one of the camera's features accepts the given capture parameter type.
        /// </summary>
        bool IsSupported(CaptureParameterType captureParameterType);

        /// <summary>
        /// Creates a capture parameter through the first feature that accepts its type.
        /// </summary>
        ICaptureParameter CreateCaptureParameter(CaptureParameterType captureParameterType);

        /// <summary>
        /// Lists the capture parameter types the camera's features accept.
        /// </summary>
        IEnumerable<CaptureParameterType> ListSupportedCaptureParameterTypes();

        /// <summary>
        /// Capture parameters kept with the camera.
        /// </summary>
        IEnumerable<ICaptureParameter> Parameter { get; set; }
    }
}
