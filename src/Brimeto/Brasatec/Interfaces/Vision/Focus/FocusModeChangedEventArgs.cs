using System;

namespace Brimeto.Brasatec.Interfaces.Vision.Focus
{
    /// <summary>
    /// Carries the new focus mode of a camera.
    /// </summary>
    public class FocusModeChangedEventArgs : EventArgs
    {
        public FocusModeChangedEventArgs(FocusMode mode)
        {
            Mode = mode;
        }

        /// <summary>
        /// The focus mode now set.
        /// </summary>
        public FocusMode Mode { get; }
    }
}
