namespace Brimeto.Brasatec.Interfaces.Vision
{
    /// <summary>
    /// The interface types of the vision part of a sensor.
    /// </summary>
    public static class InterfaceTypeVision
    {
        /// <summary>
        /// The camera interface (<see cref="IBrasatecVision"/>).
        /// </summary>
        public static readonly InterfaceType Vision = new InterfaceType("Vision");
    }
}
