using Brimeto.Brasatec.DriverProxy.Common.Wrapper;
using Brimeto.Brasatec.Interfaces.Calibration;

namespace Brimeto.Brasatec.DriverProxy.Common.Bridge.Features.Calibration
{
    /// <summary>
    /// The parameter that lets a calibration run on despite warnings. It only carries its driver
    /// proxy, which the run receives.
    /// </summary>
    public class CalibrationParameterIgnoreWarning : ICalibrationParameter, IProxyObjectHolder<ICalibrationParameterProxy>
    {
        public CalibrationParameterIgnoreWarning(ICalibrationParameterProxy parameterProxy)
        {
            ProxyObject = parameterProxy;
            UpdateFromProxy();
        }

        public CalibrationParameterType Type { get; private set; }

        public ICalibrationParameterProxy ProxyObject { get; private set; }

        /// <summary>
        /// The type is read from the driver object, so it is the type the calibration created.
        /// </summary>
        public void UpdateFromProxy()
        {
            Type = CalibrationParameterMap.Map.MapValueToKey(ProxyObject.getType());
        }
    }
}
