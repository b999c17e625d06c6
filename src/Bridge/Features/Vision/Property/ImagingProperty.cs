/*
 * Forms the common base for the imaging property wrappers. It holds the proxy and maps the proxy's
 * property-type enum to the contract's ImagingPropertyType. Derived classes pass their specific
 * proxy to this constructor, typically build an inner contract property from it, and override
 * UpdateFromProxy. Those overrides call this base version first and then refresh the inner
 * property. The base update does nothing itself.
 */
using Brimeto.ContractsProxy.Bridge;
using Brimeto.Brasatec.DriverProxy.Common.Bridge;
using Brimeto.Brasatec.DriverProxy.Vision.Wrapper;
using Brimeto.Brasatec.Interfaces.Vision.Property;

namespace Brimeto.Brasatec.DriverProxy.Vision.Bridge.Features.Vision.Property
{
    /// <summary>
    /// Holds the proxy for the lifetime of the wrapper. ProxyObject has a private setter and is
    /// assigned only in the constructor.
    /// </summary>
    internal abstract class ImagingProperty : IImagingProperty, IProxyObjectHolder<IImagingPropertyProxy>
    {
        protected ImagingProperty(IImagingPropertyProxy proxy)
        {
            ProxyObject = proxy;
        }

        #region IImagingProperty Implementation

        public IImagingPropertyProxy ProxyObject { get; private set; }

        /// <summary>
        /// Asks the proxy for its type on every call rather than fixing it per subclass. For
        /// example, a proxy reporting IPT_Intrinsic yields ImagingPropertyType.Intrinsic. It is
        /// virtual, so a derived class may replace it.
        /// </summary>
        public virtual ImagingPropertyType ImagingPropertyType => MappingTable<ImagePropertyTypeMap, ImagingPropertyType, ImagingPropertyTypeProxy>.Map.MapValueToKey(ProxyObject.getImagingPropertyType());

        /// <summary>
        /// Empty here, but derived classes with an inner property call it before refreshing that
        /// property. Any base-level refresh added here would then run first for all of them.
        /// </summary>
        public virtual void UpdateFromProxy()
        {
            /* intentionally left blank */
        }

        #endregion

        #region nested type: ImagePropertyTypeMap

        /// <summary>
        /// Internal rather than private, unlike the other maps here. It lists 22 pairs of contract
        /// type and proxy type. A type missing from Fill cannot be translated by
        /// ImagingPropertyType.
        /// </summary>
        internal class ImagePropertyTypeMap : MappingTable<ImagePropertyTypeMap, ImagingPropertyType, ImagingPropertyTypeProxy>
        {
            /// <summary>
            /// Each Add pairs a contract value, as the key, with its proxy value.
            /// </summary>
            protected override void Fill()
            {
                Add(ImagingPropertyType.SerialNumber, ImagingPropertyTypeProxy.IPT_SerialNumber);
                Add(ImagingPropertyType.CameraID, ImagingPropertyTypeProxy.IPT_CameraID);
                Add(ImagingPropertyType.Orientation, ImagingPropertyTypeProxy.IPT_Orientation);
                Add(ImagingPropertyType.CalibrationDate, ImagingPropertyTypeProxy.IPT_CalibrationDate);
                Add(ImagingPropertyType.Calibration, ImagingPropertyTypeProxy.IPT_Calibration);
                Add(ImagingPropertyType.Lens, ImagingPropertyTypeProxy.IPT_Lens);
                Add(ImagingPropertyType.JpegSettings, ImagingPropertyTypeProxy.IPT_JpegSettings);
                Add(ImagingPropertyType.Aperture, ImagingPropertyTypeProxy.IPT_Aperture);
                Add(ImagingPropertyType.Exposure, ImagingPropertyTypeProxy.IPT_Exposure);
                Add(ImagingPropertyType.Flip, ImagingPropertyTypeProxy.IPT_Flip);
                Add(ImagingPropertyType.WhiteBalance, ImagingPropertyTypeProxy.IPT_WhiteBalance);
                Add(ImagingPropertyType.ExposureCompensation, ImagingPropertyTypeProxy.IPT_ExposureCompensation);
                Add(ImagingPropertyType.Intrinsic, ImagingPropertyTypeProxy.IPT_Intrinsic);
                Add(ImagingPropertyType.Distortion, ImagingPropertyTypeProxy.IPT_Distortion);
                Add(ImagingPropertyType.IntrinsicImage, ImagingPropertyTypeProxy.IPT_IntrinsicImage);
                Add(ImagingPropertyType.CameraSpecs, ImagingPropertyTypeProxy.IPT_CameraSpecs);
                Add(ImagingPropertyType.CameraRelativeToTelescope, ImagingPropertyTypeProxy.IPT_CameraRelativeToTelescope);
                Add(ImagingPropertyType.TelescopeRelativeToInstrument, ImagingPropertyTypeProxy.IPT_TelescopeRelativeToInstrument);
                Add(ImagingPropertyType.EdmRelativeToTelescope, ImagingPropertyTypeProxy.IPT_EdmRelativeToTelescope);
                Add(ImagingPropertyType.SlopeDistance, ImagingPropertyTypeProxy.IPT_SlopeDistance);
                Add(ImagingPropertyType.DigitalZoomStep, ImagingPropertyTypeProxy.IPT_DigitalZoomStep);
                Add(ImagingPropertyType.OpticalZoomStep, ImagingPropertyTypeProxy.IPT_OpticalZoomStep);
            }
        }

        #endregion
    }
}
