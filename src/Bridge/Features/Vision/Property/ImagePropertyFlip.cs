/*
 * Wraps an imaging-property proxy as the flip property and translates the proxy's flip constant
 * into the public FlipType through a private two-way table.
 */
using Brimeto.Brasatec.DriverProxy.Vision.Wrapper;
using Brimeto.Brasatec.Interfaces.Vision;
using Brimeto.Brasatec.Interfaces.Vision.Image;
using Brimeto.Brasatec.Interfaces.Vision.Property;
using Brimeto.Brasatec.DriverCommon;

namespace Brimeto.Brasatec.DriverProxy.Vision.Bridge.Features.Vision.Property
{
    internal class ImagePropertyFlip : ImagingProperty, IImagePropertyFlip

    {
        private class FlipTypeMap : MappingTable<FlipTypeMap, FlipType, FlipTypeProxy>
        {
            protected override void Fill()
            {
                // Fill registers just these two pairs, so only they can be translated.
                Add(FlipType.FlipHorizontalAndVertical, FlipTypeProxy.FT_HorizontalAndVertical);
                Add(FlipType.NotFlipped, FlipTypeProxy.FT_NotFlipped);
            }
        }

        public ImagePropertyFlip(IImagingPropertyProxy proxy) : base(proxy)
        {
        }

        /// <summary>
        /// The flip type is read from the proxy on every access and mapped from proxy value back to
        /// FlipType.
        /// </summary>
        public FlipType FlipType => FlipTypeMap.Map.MapValueToKey(IImagingPropertyProxy.getImagePropertyFlip(ProxyObject).getFlipType());
    }
}
