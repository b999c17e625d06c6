using System;
using System.IO;
using Brimeto.Brasatec.Interfaces.Vision.Property;

namespace Brimeto.Brasatec.Interfaces.Vision.Image
{
    /// <summary>
    /// A captured image: its encoded data, its size and format, and the properties the camera
    /// recorded with it.
    /// </summary>
    public interface IImageCapture : ICapture
    {
        /// <summary>
        /// When the image was captured.
        /// </summary>
        DateTime TimeStamp { get; }

        /// <summary>
        /// Tells whether the image has a property of the given type.
        /// </summary>
        bool HasProperty(ImagingPropertyType type);

        /// <summary>
        /// Tells whether the image has a property of the given type.
        /// </summary>
        bool HasProperty<TImagingProperty>(ImagingPropertyType<TImagingProperty> type)
            where TImagingProperty : IImagingProperty;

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
        /// The image data, encoded in <see cref="Format"/>.
        /// </summary>
        Stream Stream { get; }

        /// <summary>
        /// Width in pixels.
        /// </summary>
        int Width { get; }

        /// <summary>
        /// Height in pixels.
        /// </summary>
        int Height { get; }

        /// <summary>
        /// The format of <see cref="Stream"/>.
        /// </summary>
        ImageFormatType Format { get; }
    }
}
