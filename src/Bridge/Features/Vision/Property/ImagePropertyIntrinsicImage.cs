/*
 * Exposes the image size together with the source rectangle (column, row, width and height in
 * pixels) of an intrinsic image property. All six values delegate to an ImageProperty built from
 * the proxy's contract property and refreshed through UpdateFromProxy.
 */
using Brimeto.ContractsProxy.Bridge;
using Brimeto.Brasatec.DriverProxy.Vision.Wrapper;
using Brimeto.Brasatec.Interfaces.Vision.Property;

namespace Brimeto.Brasatec.DriverProxy.Vision.Bridge.Features.Vision.Property
{
    class ImagePropertyIntrinsicImage : ImagingProperty, IImagePropertyIntrinsicImage
    {
        #region Fields

        /// <summary>
        /// Despite the field's name, this holds an ImageProperty, and every getter below reads from
        /// it.
        /// </summary>
        private readonly ImageProperty _intrinsicCroppingProperty;

        #endregion

        public ImagePropertyIntrinsicImage(IImagePropertyIntrinsicImageProxy proxy) : base(proxy)
        {
            _intrinsicCroppingProperty = new ImageProperty(IImagePropertyIntrinsicImageProxy.getContractProperty(proxy));
        }

        public int ImageWidth => _intrinsicCroppingProperty.ImageWidth;

        public int ImageHeight => _intrinsicCroppingProperty.ImageHeight;

        public int SourceColumnInPixel => _intrinsicCroppingProperty.SourceColumnInPixel;

        public int SourceRowInPixel => _intrinsicCroppingProperty.SourceRowInPixel;

        public int SourceWidthInPixel => _intrinsicCroppingProperty.SourceWidthInPixel;

        public int SourceHeightInPixel => _intrinsicCroppingProperty.SourceHeightInPixel;

        /// <summary>
        /// Base update first, then the inner ImageProperty refresh.
        /// </summary>
        public override void UpdateFromProxy()
        {
            base.UpdateFromProxy();
            _intrinsicCroppingProperty.UpdateFromProxy();
        }
    }
}
