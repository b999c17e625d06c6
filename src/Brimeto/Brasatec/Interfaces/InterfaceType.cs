namespace Brimeto.Brasatec.Interfaces
{
    /// <summary>
    /// Names one interface a sensor offers (for example <c>InterfaceTypeVision.Vision</c>). The
    /// values are fixed instances and are compared by reference.
    /// </summary>
    public class InterfaceType
    {
        internal InterfaceType(string name)
        {
            Name = name;
        }

        /// <summary>
        /// The name of the interface type.
        /// </summary>
        public string Name { get; }

        /// <inheritdoc/>
        public override string ToString()
        {
            return Name;
        }
    }
}
