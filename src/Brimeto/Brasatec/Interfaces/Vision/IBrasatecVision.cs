using System.Collections.Generic;
using System.IO;
using Brimeto.Brasatec.Interfaces.Vision.Camera;

namespace Brimeto.Brasatec.Interfaces.Vision
{
    /// <summary>
    /// The vision interface of a sensor: lists and hands out its cameras and decodes H.264 video
    /// frames.
    /// </summary>
    public interface IBrasatecVision
    {
        /// <summary>
        /// The type of this interface.
        /// </summary>
        InterfaceType InterfaceType { get; }

        /// <summary>
        /// Lists the cameras the sensor has.
        /// </summary>
        IEnumerable<CameraInformation> ListAvailableCameras();

        /// <summary>
        /// Tells whether the sensor has the given camera.
        /// </summary>
        bool HasCamera(CameraInformation cameraInformation);

        /// <summary>
        /// Gets the given camera.
        /// </summary>
        ICamera GetCamera(CameraInformation cameraId);

        /// <summary>
        /// Decodes one H.264 frame into a 32-bit bitmap stream, or null when no picture came out.
        /// </summary>
        Stream DecodeH264Frame(byte[] h264Buffer, int width, int height);

        /// <summary>
        /// Decodes one H.264 frame into a 32-bit bitmap stream and reports the decoder status.
        /// </summary>
        Stream DecodeH264Frame(byte[] h264Buffer, int width, int height, out int decodeStatus);
    }
}
