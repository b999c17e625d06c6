using System;
using System.Collections.Generic;
using Brimeto.Brasatec.DriverCommon;
using Brimeto.Brasatec.DriverProxy.Common.Wrapper;
using Brimeto.Brasatec.Interfaces.Calibration;

namespace Brimeto.Brasatec.DriverProxy.Common.Bridge.Features.Calibration
{
    /// <summary>
    /// Maps the calibration parameter types common to all interfaces; an interface adds its own
    /// types by overriding Fill.
    /// </summary>
    public class CalibrationParameterMap : MappingTable<CalibrationParameterMap, CalibrationParameterType, CalibrationParameterTypeProxy>
    {
        protected override void Fill()
        {
            Add(CalibrationParameterType.IgnoreWarning, CalibrationParameterTypeProxy.CPT_IgnoreWarning);
        }

        /// <summary>
        /// Collects the driver proxies of the parameters in their order. Only parameters created
        /// by a calibration carry a proxy, so any other implementation aborts the mapping.
        /// </summary>
        public ICalibrationParameterVector MapCalibrationParameters(IEnumerable<ICalibrationParameter> parameters)
        {
            var vector = new ICalibrationParameterVector();
            foreach (var parameter in parameters)
            {
                var proxyObjectHolder = parameter as IProxyObjectHolder<ICalibrationParameterProxy>;
                if (proxyObjectHolder == null)
                {
                    throw new ArgumentException("Unknown ICalibrationParameter subclass", nameof(parameters));
                }
                vector.Add(proxyObjectHolder.ProxyObject);
            }
            return vector;
        }
    }
}
