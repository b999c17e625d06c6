/*
 * Exposes a camera's image feature by forwarding capture requests to a proxy and turning its
 * results into ICapture objects. Both CaptureImage overloads pass the proxy's result through
 * ImageCaptureMap, which wraps only image-type captures and otherwise gives null. The Begin/End
 * pairs run those same synchronous calls through AsyncHelper, so EndCaptureImage yields what
 * CaptureImage would have returned.
 */
using System;
using System.Collections.Generic;
using Brimeto.Brasatec.DriverCommon;
using Brimeto.Brasatec.DriverProxy.Common.Bridge;
using Brimeto.Brasatec.DriverProxy.Vision.Bridge.Features.Image;
using Brimeto.Brasatec.DriverProxy.Vision.Wrapper;
using Brimeto.Brasatec.Interfaces.Vision.CaptureParameter;
using Brimeto.Brasatec.Interfaces.Vision.Image;

namespace Brimeto.Brasatec.DriverProxy.Vision.Bridge.Features.Vision.Camera
{
    class CameraFeatureImage : CameraFeature, Interfaces.Vision.Camera.ICameraFeatureImage
    {
        /// <summary>
        /// The same instance the base class holds as ProxyObject, kept here with its image-specific
        /// type so captureImage can be called.
        /// </summary>
        private readonly ICameraFeatureImageProxy _proxy;

        public CameraFeatureImage(ICameraFeatureImageProxy proxy) :
            base(Interfaces.Vision.Camera.CameraFeatureType.Image, proxy)
        {
            _proxy = proxy;
        }

        /// <summary>
        /// Captures an image with the default capture parameters set for this sensor.
        /// </summary>
        public ICapture CaptureImage()
        {
            return ImageCaptureMap(_proxy.captureImage());
        }

        /// <summary>
        /// Captures an image with the given capture parameters.
        /// </summary>
        public ICapture CaptureImage(IEnumerable<IImageCaptureParameter> captureParameters)
        {
            if (captureParameters == null)
            {
                throw new ArgumentNullException("captureParameters");
            }
            // Parameters are converted to their proxy form only after the null check, so the
            // mapping never receives null.
            var captureParametersProxy = Camera.CaptureParametersMap(captureParameters);
            return ImageCaptureMap(_proxy.captureImage(captureParametersProxy));
        }

        internal static ICapture ImageCaptureMap(ICaptureProxy captureProxy)
        {
            switch (captureProxy.getCaptureType())
            {
                case CaptureTypeProxy.CT_Image:
                    return new ImageCapture(captureProxy.clone());
                
            }
            // Any capture type other than CT_Image ends here, so callers of either CaptureImage
            // overload may get null.
            return null;
        }

        public IAsyncResult BeginCaptureImage(AsyncCallback callback, object state)
        {
            return AsyncHelper.BeginMethod<ICapture>(() => CaptureImage(), callback, state);
        }

        public IAsyncResult BeginCaptureImage(IEnumerable<IImageCaptureParameter> captureParameters, AsyncCallback callback, object state)
        {
            // A null list is not rejected here; the ArgumentNullException arises only when the
            // queued CaptureImage call runs.
            return AsyncHelper.BeginMethod<ICapture>(() => CaptureImage(captureParameters), callback, state);
        }

        public ICapture EndCaptureImage(IAsyncResult asyncResult)
        {
            return AsyncHelper.EndMethod<ICapture>(asyncResult);
        }
    }
}
