using Brimeto.Brasatec.Interfaces.Calibration;

namespace Brimeto.Brasatec.DriverProxy.Common.Bridge.Features.Calibration
{
    /// <summary>
    /// A calibration step copied from the driver, so it stays valid after the driver object is
    /// gone.
    /// </summary>
    public class CalibrationStep : ICalibrationStep
    {
        public CalibrationStep(string name, int index)
        {
            Name = name;
            Index = index;
        }

        public string Name { get; private set; }

        public int Index { get; private set; }
    }
}
