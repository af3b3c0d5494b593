/*
 * Raised while sorting handlers into before and after lists when a step mode is neither Before nor
 * After; unlike the other exceptions here, it derives from Exception directly.
 */
using System;
using System.Runtime.Serialization;

namespace IxdeNia.Sys.ITCData.Data.Query.Classes
{
    [Serializable]
    public class StepExecuteModeException : Exception
    {
        public StepExecuteModeException() { }
        public StepExecuteModeException(string message) : base(message) { }
        public StepExecuteModeException(string message, Exception inner) : base(message, inner) { }
        protected StepExecuteModeException(
          SerializationInfo info,
          StreamingContext context)
            : base(info, context)
        { }
    }
}
