/*
 * Pairs interface calibration requirement types with their proxy types through the shared
 * MappingTable base, and declares a conversion from a calibration requirement proxy to the
 * ICalibrationRequirement interface.
 */
using System;
using Brimeto.Brasatec.DriverCommon;
using Brimeto.Brasatec.DriverProxy.Common.Wrapper;
using Brimeto.Brasatec.Interfaces.Calibration;

namespace Brimeto.Brasatec.DriverProxy.Vision.Bridge.Features.Calibration
{
	internal class CalibrationRequirementMap : MappingTable<CalibrationRequirementMap, CalibrationRequirementType, CalibrationRequirementTypeProxy>
	{
		#region MappingTable

		protected override void Fill()
		{
		}

		#endregion MappingTable

		public ICalibrationRequirement MapCalibrationRequirement(ICalibrationRequirementProxy calibrationRequirementProxy)
		{
			calibrationRequirementProxy.getType();
			throw new ArgumentOutOfRangeException();
		}
	}
}
