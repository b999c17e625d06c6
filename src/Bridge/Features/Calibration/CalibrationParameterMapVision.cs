using Brimeto.Brasatec.DriverProxy.Common.Bridge.Features.Calibration;
using Brimeto.Brasatec.Interfaces.Vision.Calibration;

namespace Brimeto.Brasatec.DriverProxy.Vision.Bridge.Features.Calibration
{
	internal class CalibrationParameterMapVision : CalibrationParameterMap
	{
		#region MappingTable

		/// <summary>
		/// Keeps the common parameter mappings from the base class and adds the vision-only one.
		/// </summary>
		protected override void Fill()
		{
			base.Fill();
			// The vision parameter is cast into the common enum type and paired with its native
			// value.
			Add((Interfaces.Calibration.CalibrationParameterType) CalibrationParameterTypeVision.CameraInformation,
				DriverProxy.Common.Wrapper.CalibrationParameterTypeProxy.CPT_CameraInformation); 
		}

		#endregion MappingTable
	}
}
