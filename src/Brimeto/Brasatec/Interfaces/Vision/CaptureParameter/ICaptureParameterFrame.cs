using System.Collections.Generic;
using Brimeto.Brasatec.Interfaces.Utilities.Frame;

namespace Brimeto.Brasatec.Interfaces.Vision.CaptureParameter
{
    /// <summary>
    /// The frame that bounds the area a panorama covers.
    /// </summary>
    public interface ICaptureParameterFrame : IPanoramicCaptureParameter
    {
        /// <summary>
        /// Lists the frame shapes the camera offers.
        /// </summary>
        IEnumerable<FrameType> ListAllFrameTypes();

        /// <summary>
        /// Creates a frame of the given shape, to be set as <see cref="Frame"/>.
        /// </summary>
        IFrame CreateFrame(FrameType frameType);

        IFrame Frame { get; set; }
    }
}
