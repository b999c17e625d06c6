using System;

namespace Brimeto.Brasatec.Interfaces.Vision.Focus
{
    /// <summary>
    /// Carries the new focus distance of a camera.
    /// </summary>
    public class FocusChangedEventArgs : EventArgs
    {
        public FocusChangedEventArgs(double focusDistance)
        {
            FocusDistance = focusDistance;
        }

        /// <summary>
        /// The distance the camera is focused to.
        /// </summary>
        public double FocusDistance { get; }
    }
}
