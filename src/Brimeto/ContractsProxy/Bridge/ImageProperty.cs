using Brimeto.ContractsProxy.Wrapper;

namespace Brimeto.ContractsProxy.Bridge
{
    /// <summary>
    /// Crop of the sensor area into the output image: output size, source origin and source size in
    /// pixels, as the driver reported them at the last UpdateFromProxy.
    /// </summary>
    internal class ImageProperty
    {
        #region Fields

        private readonly IIntrinsicCroppingPropertyProxy _proxy;

        #endregion

        public ImageProperty(IIntrinsicCroppingPropertyProxy proxy)
        {
            _proxy = proxy;
            UpdateFromProxy();
        }

        public int ImageWidth { get; private set; }

        public int ImageHeight { get; private set; }

        public int SourceColumnInPixel { get; private set; }

        public int SourceRowInPixel { get; private set; }

        public int SourceWidthInPixel { get; private set; }

        public int SourceHeightInPixel { get; private set; }

        /// <summary>
        /// Reads every value again from the driver.
        /// </summary>
        public void UpdateFromProxy()
        {
            ImageWidth = _proxy.getImageWidth();
            ImageHeight = _proxy.getImageHeight();
            SourceColumnInPixel = _proxy.getSourceColumnInPixel();
            SourceRowInPixel = _proxy.getSourceRowInPixel();
            SourceWidthInPixel = _proxy.getSourceWidthInPixel();
            SourceHeightInPixel = _proxy.getSourceHeightInPixel();
        }
    }
}
