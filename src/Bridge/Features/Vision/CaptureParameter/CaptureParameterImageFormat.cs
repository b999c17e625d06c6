/*
 * Exposes the image format of a capture-parameter proxy. Callers can list and check supported
 * format types, create new formats, and read or replace the configured one. Format types cross
 * between the interface and proxy enums through the shared ImageFormatTypeMap. MapImageFormat
 * turns a proxy format into a JPEG or basic wrapper, chosen by the type the proxy format reports.
 * The ImageFormat property caches that wrapper in _imageFormat after the first read or any
 * assignment. Its setter accepts only JPEG or BMP wrappers, because it must hand their ProxyObject
 * back to the proxy.
 */
using System;
using System.Collections.Generic;
using Brimeto.Brasatec.DriverCommon;
using Brimeto.Brasatec.DriverProxy.Common.Bridge;
using Brimeto.Brasatec.DriverProxy.Vision.Wrapper;
using Brimeto.Brasatec.DriverProxy.Vision.Bridge.Features.Image;
using Brimeto.Brasatec.Interfaces;
using Brimeto.Brasatec.Interfaces.Vision.CaptureParameter;
using Brimeto.Brasatec.Interfaces.Vision.Image;
using ImageFormatTypeMap = Brimeto.Brasatec.DriverProxy.Vision.Bridge.Features.Vision.Image.ImageFormat.ImageFormatTypeMap;

namespace Brimeto.Brasatec.DriverProxy.Vision.Bridge.Features.Vision.CaptureParameter
{
    class CaptureParameterImageFormat : ICaptureParameterImageFormat, IProxyObjectHolder<ICaptureParameterProxy>
    {
        /// <summary>
        /// Cached wrapper for the format last read or assigned; null until then.
        /// </summary>
        private IImageFormat _imageFormat;

        public CaptureParameterType Type { get { return CaptureParameterType.ImageFormat; } }

        public CaptureParameterImageFormat(ICaptureParameterProxy proxy)
        {
            ProxyObject = proxy;
        }

        public IEnumerable<ImageFormatType> ListSupportedImageFormatTypes()
        {
            // Because the method is an iterator, this vector is fetched only when enumeration
            // begins.
            var imageFormatTypeVector = CaptureParameterImageFormatProxy.listSupportedImageFormatTypes();
            foreach (ImageFormatTypeProxy imageFormatTypeProxy in imageFormatTypeVector)
            {
                yield return MappingTable<ImageFormatTypeMap, ImageFormatType, ImageFormatTypeProxy>.Map.MapValueToKey(imageFormatTypeProxy);
            }
        }

        private ICaptureParameterImageFormatProxy CaptureParameterImageFormatProxy {
            get { return ICaptureParameterProxy.getCaptureParameterImageFormat(ProxyObject); }
        }

        /// <inheritdoc/>
        public bool IsSupported(ImageFormatType imageFormatType)
        {
            return CaptureParameterImageFormatProxy.isSupported(MappingTable<ImageFormatTypeMap, ImageFormatType, ImageFormatTypeProxy>.Map.MapKeyToValue(imageFormatType));
        }

        /// <inheritdoc/>
        public IImageFormat CreateImageFormat(ImageFormatType type)
        {
            // The proxy creates the format first. If MapImageFormat has no wrapper for the
            // resulting type, it returns null here, which is reported as ArgumentException naming
            // the type parameter.
            var imageFormat = MapImageFormat(CaptureParameterImageFormatProxy.createImageFormat(MappingTable<ImageFormatTypeMap, ImageFormatType, ImageFormatTypeProxy>.Map.MapKeyToValue(type)));
            if (imageFormat == null)
                throw new ArgumentException("Unsupported Image format type.", nameof(type));

            return imageFormat;
        }

        /// <summary>
        /// Chooses the wrapper class from the format type the proxy object reports, not from the
        /// type the caller requested. IFT_Jpeg gets ImageFormatJpeg and IFT_Bmp gets
        /// ImageFormatBasic. Every other type yields null, which each caller has to handle.
        /// </summary>
        private IImageFormat MapImageFormat(IImageFormatProxy imageFormatProxy)
        {
            switch (imageFormatProxy.getFormatType())
            {
                case ImageFormatTypeProxy.IFT_Jpeg:
                    return new ImageFormatJpeg(imageFormatProxy);          
                case ImageFormatTypeProxy.IFT_Bmp:
                    return new ImageFormatBasic(imageFormatProxy);
                default:
                    return null;
            }
        }

        /// <inheritdoc cref="ICaptureParameterImageFormat.ImageFormat" />
        public IImageFormat ImageFormat
        {
            get
            {
                if (_imageFormat == null)
                {
                    // When the proxy has no configured format, the clone of its default format is
                    // used instead.
                    var imageFormatProxy = CaptureParameterImageFormatProxy.getImageFormat() ?? CaptureParameterImageFormatProxy.getDefaultImageFormat().clone();
                    // If the proxy format is a type MapImageFormat does not wrap, _imageFormat
                    // stays null. The getter then returns null, and the next read repeats this
                    // lookup and write-back.
                    _imageFormat = MapImageFormat(imageFormatProxy);
                    // Writing the chosen proxy back makes the proxy's setting and the cached
                    // wrapper share one proxy object.
                    CaptureParameterImageFormatProxy.setImageFormat(imageFormatProxy);
                }
                return _imageFormat;
            }
            set
            {
                Image.ImageFormat imageFormatBase = null;
                if (value != null)
                {
                    // The cast is chosen by the value's declared FormatType. A value reporting
                    // Jpeg must be an ImageFormatJpeg, and one reporting Bmp must be an
                    // ImageFormatBasic. A null value, any other format type, or a mismatched class
                    // leaves imageFormatBase null.
                    switch (value.FormatType)
                    {
                        case Interfaces.Vision.Image.ImageFormatType.Jpeg:
                            imageFormatBase = value as ImageFormatJpeg;
                            break;
                        case Interfaces.Vision.Image.ImageFormatType.Bmp:
                            imageFormatBase = value as ImageFormatBasic;
                            break;
                    }
                }
                // Thrown before anything changes, so both the proxy and the cache keep their
                // previous format.
                if (imageFormatBase == null)
                    throw new ArgumentException("Unknown ImageFormat subclass");
                // The proxy is updated before the cache, so a throw from setImageFormat leaves
                // _imageFormat unchanged.
                CaptureParameterImageFormatProxy.setImageFormat(imageFormatBase.ProxyObject);
                _imageFormat = value;
            }
        }

        public ICaptureParameterProxy ProxyObject { get; }

        /// <inheritdoc />
        public void UpdateFromProxy()
        {
        }
    }
}
