using System;

namespace Brimeto.Brasatec.Interfaces.Utilities.Time
{
    /// <summary>
    /// Time spent on an operation so far and the time it is predicted to take.
    /// </summary>
    public class TimeEstimate
    {
        public TimeEstimate(TimeSpan timeElapsed, TimeSpan timeRemaining, TimeSpan predictedDuration)
        {
            TimeElapsed = timeElapsed;
            TimeRemaining = timeRemaining;
            PredictedDuration = predictedDuration;
        }

        /// <summary>
        /// Time since the operation started.
        /// </summary>
        public TimeSpan TimeElapsed { get; }

        /// <summary>
        /// Time the operation is predicted to need until it ends.
        /// </summary>
        public TimeSpan TimeRemaining { get; }

        /// <summary>
        /// Predicted duration of the whole operation.
        /// </summary>
        public TimeSpan PredictedDuration { get; }
    }
}
