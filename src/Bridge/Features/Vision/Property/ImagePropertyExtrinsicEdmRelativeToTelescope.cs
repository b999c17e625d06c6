/*
 * Exposes the distance meter's position and rotation by wrapping the proxy's contract property in
 * an ExtrinsicEdmRelativeToTelescopeProperty at construction. All six getters read that held
 * object rather than querying the proxy, so the values change only when UpdateFromProxy runs.
 */
using Brimeto.ContractsProxy.Bridge.Features.Vision.Property;
using Brimeto.Brasatec.DriverProxy.Vision.Wrapper;
using Brimeto.Brasatec.Interfaces.Vision.Property;


namespace Brimeto.Brasatec.DriverProxy.Vision.Bridge.Features.Vision.Property
{
	/// <summary>
	/// Position and rotation of the distance meter relative to the telescope, taken from the
	/// contract property.
	/// </summary>
	internal class ImagePropertyExtrinsicEdmRelativeToTelescope : ImagingProperty, IImagePropertyExtrinsicEdmRelativeToTelescope
	{
		private readonly ExtrinsicEdmRelativeToTelescopeProperty _extrinsicEdmRelativeToTelescopeProperty;

		public ImagePropertyExtrinsicEdmRelativeToTelescope(IImagePropertyExtrinsicEdmRelativeToTelescopeProxy proxy) : base(proxy)
		{
			// Values are captured at construction and refreshed by UpdateFromProxy.
			_extrinsicEdmRelativeToTelescopeProperty = new ExtrinsicEdmRelativeToTelescopeProperty(
				IImagePropertyExtrinsicEdmRelativeToTelescopeProxy.getContractProperty(proxy));
		}

		public double EdmPositionX => _extrinsicEdmRelativeToTelescopeProperty.EdmPositionX;

		public double EdmPositionY => _extrinsicEdmRelativeToTelescopeProperty.EdmPositionY;

		public double EdmPositionZ => _extrinsicEdmRelativeToTelescopeProperty.EdmPositionZ;

		public double EdmRotationX => _extrinsicEdmRelativeToTelescopeProperty.EdmRotationX;

		public double EdmRotationY => _extrinsicEdmRelativeToTelescopeProperty.EdmRotationY;

		public double EdmRotationZ => _extrinsicEdmRelativeToTelescopeProperty.EdmRotationZ;

		public override void UpdateFromProxy()
		{
			// The base state is refreshed first and the wrapped contract property second, so one
			// call updates both layers.
			base.UpdateFromProxy();
			_extrinsicEdmRelativeToTelescopeProperty.UpdateFromProxy();
		}
	}
}
