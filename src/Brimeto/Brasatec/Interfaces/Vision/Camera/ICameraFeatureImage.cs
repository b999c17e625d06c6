using System;
using System.Collections.Generic;
using Brimeto.Brasatec.Interfaces.Vision.CaptureParameter;
using Brimeto.Brasatec.Interfaces.Vision.Image;

namespace Brimeto.Brasatec.Interfaces.Vision.Camera
{
    /// <summary>
    /// Still image capture of a camera.
    /// </summary>
    public interface ICameraFeatureImage : ICameraFeature
    {
        /// <summary>
        /// Captures one image with the camera's current settings.
        /// </summary>
        ICapture CaptureImage();

        /// <summary>
        /// Captures one image with the given parameters.
        /// </summary>
        ICapture CaptureImage(IEnumerable<IImageCaptureParameter> captureParameters);

        IAsyncResult BeginCaptureImage(AsyncCallback callback, object state);

        IAsyncResult BeginCaptureImage(IEnumerable<IImageCaptureParameter> captureParameters, AsyncCallback callback, object state);

        ICapture EndCaptureImage(IAsyncResult asyncResult);
    }
}
