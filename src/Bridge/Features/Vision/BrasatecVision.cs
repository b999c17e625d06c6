/*
 * Exposes a connected sensor's vision features: listing cameras, fetching camera objects and
 * decoding H.264 frames into in-memory BMP images. The constructor requires a connected sensor,
 * gets the vision proxy, and tries to create and initialize a decoder. Camera identifiers cross
 * the proxy boundary through CameraInformationMap, and each camera object is created once and
 * cached under a lock. Decoding locks the decoder, grows a shared pixel buffer to fit the frame,
 * and copies the decoded pixels behind two headers into a read-only stream.
 */
using Brimeto.Brasatec.DriverProxy.Common.Bridge;
using Brimeto.Brasatec.DriverProxy.Common.Wrapper;
using Brimeto.Brasatec.DriverProxy.Vision.Bridge.Features.Vision.Camera;
using Brimeto.Brasatec.DriverProxy.Vision.Wrapper;
using Brimeto.Brasatec.Interfaces;
using Brimeto.Brasatec.Interfaces.Vision;
using Brimeto.Brasatec.Interfaces.Vision.Camera;
using Brimeto.ContractsProxy.Bridge;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;

namespace Brimeto.Brasatec.DriverProxy.Vision.Bridge.Features.Vision
{
    /// <summary>
    /// Implementation for platform independent interface.
    /// </summary>
    public class BrasatecVision : IBrasatecVision
    {
        private readonly ProxySensor _proxySensor;
        /// <summary>
        /// Holds at most one camera per CameraInformation value, and is also the lock object that
        /// makes the cache lookup and the insert atomic.
        /// </summary>
        private readonly List<ICamera> _cachedCameras = new List<ICamera>();
        private readonly IBrasatecVisionProxy _interfaceProxy;
        /// <summary>
        /// Null when the vision proxy created no H.264 decoder, in which case both DecodeH264Frame
        /// overloads throw; otherwise they lock on it to serialize decoding.
        /// </summary>
        private readonly IFrameDecoderProxy _decoderProxy;

        /// <summary>
        /// Two-way table between public camera identifiers and proxy constants:
        /// ListAvailableCameras maps proxy values to keys, while HasCamera and GetCamera map keys
        /// to values.
        /// </summary>
        internal class CameraInformationMap : MappingTable<CameraInformationMap,CameraInformation,CameraInformationProxy>
        {
            protected override void Fill()
            {
                Add(CameraInformation.DefaultOrOverview, CameraInformationProxy.CI_Default);
                Add(CameraInformation.Tele, CameraInformationProxy.CI_Tele);
                Add(CameraInformation.Measurement, CameraInformationProxy.CI_Measure);
                Add(CameraInformation.Overview, CameraInformationProxy.CI_Overview);
                Add(CameraInformation.Plummet, CameraInformationProxy.CI_Plummet);
                Add(CameraInformation.Laser, CameraInformationProxy.CI_Laser);
            }
        }

        /// <summary>
        /// Gets the interface type.
        /// </summary>
        /// <value>
        /// The interface type.
        /// </value>
        public InterfaceType InterfaceType { get { return InterfaceTypeVision.Vision; } }

        #region Constructor, destructor
        /// <summary>Constructor for Vision interface.
        /// </summary>
        /// <param name="proxySensor">The sensor connection. (Used to verify the sensor is connected)</param>
        /// <param name="interfaceProxy">Proxy object.</param>
        public BrasatecVision(ProxySensor proxySensor, IBrasatecInterfaceProxy interfaceProxy)
        {
            _proxySensor = proxySensor;

            if (_proxySensor.ConnectionState != Connection.ConnectionState.Connected)
            {
                throw new NotConnectedException();
            }

            _interfaceProxy = IBrasatecVisionProxy.getBrasatecVision(interfaceProxy);
            // Decoder creation may return null, so InitDecoder runs only on a non-null decoder,
            // once, at construction.
            _decoderProxy = _interfaceProxy.CreateFrameDecoder(FrameDecoderTypeProxy.FDT_H264);
            
            if (_decoderProxy != null)
            {
                _decoderProxy.InitDecoder(4096, 4096);
            }
        }
        #endregion

        #region IBrasatecVision Members

        /// <see cref="IBrasatecVision"/>
        public IEnumerable<CameraInformation> ListAvailableCameras()
        {
            // This is an iterator, so the proxy list is requested when enumeration starts rather
            // than when the method is called, and each pass over the result queries the proxy
            // again.
            foreach (var proxy in _interfaceProxy.listAvailableCameras())
            {
                yield return CameraInformationMap.Map.MapValueToKey(proxy);
            }
        }

        /// <see cref="IBrasatecVision"/>
        public bool HasCamera(CameraInformation cameraInformation)
        {
            return _interfaceProxy.hasCamera(CameraInformationMap.Map.MapKeyToValue(cameraInformation));
        }

        /// <see cref="IBrasatecVision"/>
        public ICamera GetCamera(CameraInformation cameraId)
        {
            // Checked again on every call because the connection state can change after
            // construction; a disconnected sensor throws even when a cached camera exists.
            if (_proxySensor.ConnectionState != Connection.ConnectionState.Connected)
            {
                throw new NotConnectedException();
            }

            lock (_cachedCameras)
            {
                // See if we already created the object for this camera.
                var results = _cachedCameras.Where(x => x.CameraInfo == cameraId).ToArray();
                // A hit returns the instance created earlier, so repeated calls with the same
                // identifier share one Camera object.
                if (results.Any())
                {
                    return results.First();
                }

                // We have to create a new one.
                var camera = new Camera.Camera(_proxySensor, _interfaceProxy.getCamera(CameraInformationMap.Map.MapKeyToValue(cameraId)));
                // The add happens inside the lock, so two threads asking for the same new
                // identifier cannot both create and cache a camera.
                _cachedCameras.Add(camera);

                return camera;
            }
        }

        /// <see cref="IBrasatecVision"/>
        public Stream DecodeH264Frame(byte[] h264Buffer, int width, int height)
        {
            if (_decoderProxy == null)
            {
                throw new OperationNotSupportedException("DecodeH264Frame is not supported");
            }

            // The lock serializes use of the decoder and of _argbBuffer, which every decode call
            // reuses.
            lock (_decoderProxy)
            {
                UpdateBuffer(width, height);
                // A zero result from DecodeFrame yields null; otherwise the filled buffer is
                // copied into a new array, so the returned stream stays valid after later decodes
                // overwrite _argbBuffer.
                return _decoderProxy.DecodeFrame(h264Buffer, _argbBuffer) == 0 ? null : CreateBitmapStream(width, height, _argbBuffer);
            }
        }

        /// <see cref="IBrasatecVision"/>
        public Stream DecodeH264Frame(byte[] h264Buffer, int width, int height, out int decodeStatus)
        {
            if (_decoderProxy == null)
            {
                throw new OperationNotSupportedException("DecodeH264Frame is not supported");
            }

            lock (_decoderProxy)
            {
                UpdateBuffer(width, height);
                // Works like the other overload, and also hands the decoder's status back through
                // decodeStatus.
                return _decoderProxy.DecodeFrame(h264Buffer, _argbBuffer, out decodeStatus) == 0 ? null : CreateBitmapStream(width, height, _argbBuffer);
            }
        }

        private void UpdateBuffer(int width, int height)
        {
            // The buffer grows but never shrinks: a 1920 x 1080 frame needs 1920*1080*4 =
            // 8,294,400 bytes, more than the initial 4,194,304, so a new array is allocated and
            // kept for later frames.
            if (_argbBuffer.Length < width * height * 4)
            {
                _argbBuffer = new byte[width * height * 4];
            }
        }

        #endregion
        
        #region Utility Functions and Types

        /// <summary>
        /// The initial size is 4096*256*4 = 4,194,304 bytes at four bytes per pixel; UpdateBuffer
        /// replaces the array when a frame needs more.
        /// </summary>
        private byte[] _argbBuffer = new byte[4096 * 256 * 4];

        /// <summary>
        /// Structure layout matches definition of Windows GDI BITMAPFILEHEADER type.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        struct BITMAPFILEHEADER
        {
            /// <summary>
            /// Pack = 1 removes padding, so this header marshals to 2+4+2+2+4 = 14 bytes and
            /// BITMAPINFOHEADER to 9*4+2*2 = 40, the sizes the BMP layout expects.
            /// </summary>
            public Int16 bfType;
            public Int32 bfSize;
            public Int16 bfReserved1;
            public Int16 bfReserved2;
            public Int32 bfOffBits;
        }

        /// <summary>
        /// Structure layout matches definition of Windows GDI BITMAPINFOHEADER type.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        struct BITMAPINFOHEADER
        {
            public Int32 biSize;
            public Int32 biWidth;
            public Int32 biHeight;
            public Int16 biPlanes;
            public Int16 biBitCount;
            public Int32 biCompression;
            public Int32 biSizeImage;
            public Int32 biXPelsPerMeter;
            public Int32 biYPelsPerMeter;
            public Int32 biClrUsed;
            public Int32 biClrImportant;
        }

        /// <summary>
        /// Create a bitmap stream from the image data passed in.  This returns a stream which matches the internals
        /// of a BMP file.
        /// </summary>
        /// <param name="width">Image width.</param>
        /// <param name="height">Image height.</param>
        /// <param name="input">Image data (argb format).</param>
        /// <returns>Complete stream containing image data.</returns>
        private static Stream CreateBitmapStream(int width, int height, byte[] input)
        {
            // Intialize the header values.
            BITMAPFILEHEADER bitmapHeader;
            bitmapHeader.bfType = 0x4D42;
            // Total file length is 14 + 40 header bytes plus 4 bytes per pixel; a 640 x 480 frame
            // gives 54 + 1,228,800 = 1,228,854.
            bitmapHeader.bfSize = Marshal.SizeOf(typeof(BITMAPFILEHEADER)) + Marshal.SizeOf(typeof(BITMAPINFOHEADER)) + width * height * 4;
            bitmapHeader.bfReserved1 = 0;
            bitmapHeader.bfReserved2 = 0;
            bitmapHeader.bfOffBits = Marshal.SizeOf(typeof(BITMAPFILEHEADER)) + Marshal.SizeOf(typeof(BITMAPINFOHEADER));

            BITMAPINFOHEADER bitmapInfoHeader;
            bitmapInfoHeader.biSize = Marshal.SizeOf(typeof(BITMAPINFOHEADER));
            bitmapInfoHeader.biWidth = width;
            // A negative height marks the bitmap as top-down, so the first row in the input buffer
            // becomes the top row of the image.
            bitmapInfoHeader.biHeight = -height;
            bitmapInfoHeader.biPlanes = 1;
            bitmapInfoHeader.biBitCount = 32;
            bitmapInfoHeader.biCompression = 0;
            bitmapInfoHeader.biSizeImage = width * height * 4;
            bitmapInfoHeader.biXPelsPerMeter = 0;
            bitmapInfoHeader.biYPelsPerMeter = 0;
            bitmapInfoHeader.biClrUsed = 0;
            bitmapInfoHeader.biClrImportant = 0;

            // Marshal file header
            var fileHeaderBytes = new byte[Marshal.SizeOf(typeof(BITMAPFILEHEADER))];
            // The array is pinned so StructureToPtr can write the struct's sequential bytes
            // straight into it, and the handle is freed right after.
            var gcHandle = GCHandle.Alloc(fileHeaderBytes, GCHandleType.Pinned);
            Marshal.StructureToPtr(bitmapHeader, gcHandle.AddrOfPinnedObject(), true);
            gcHandle.Free();

            // Marshal info header
            var infoHeaderBytes = new byte[Marshal.SizeOf(typeof(BITMAPINFOHEADER))];
            gcHandle = GCHandle.Alloc(infoHeaderBytes, GCHandleType.Pinned);
            Marshal.StructureToPtr(bitmapInfoHeader, gcHandle.AddrOfPinnedObject(), true);
            gcHandle.Free();

            // Create stream
            byte[] buffer = new byte[fileHeaderBytes.Length + infoHeaderBytes.Length + bitmapInfoHeader.biSizeImage];
            Array.Copy(fileHeaderBytes, 0, buffer, 0, fileHeaderBytes.Length);
            Array.Copy(infoHeaderBytes, 0, buffer, fileHeaderBytes.Length, infoHeaderBytes.Length);
            // Only biSizeImage bytes are copied, so a larger reused input buffer contributes just
            // the current frame's pixels.
            Array.Copy(input, 0, buffer, fileHeaderBytes.Length + infoHeaderBytes.Length, bitmapInfoHeader.biSizeImage);

            // Write to stream.
            return new MemoryStream(buffer, 0, buffer.Length, false, true);
        }

        #endregion
    }
}
