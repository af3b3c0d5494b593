using System;
using System.Runtime.Serialization;


namespace IxdeNia.Sys.PRISATROData.Data.ExpertSQL
{
	/// <summary>
	/// PRISATROJoinsException.
	/// </summary>
	[Serializable]
	public class PRISATROJoinsException : PRISATROException
	{
        /// <summary>
        /// These constructors only forward to PRISATROException.
        /// </summary>
        public PRISATROJoinsException() : base() {}
        
        public PRISATROJoinsException(string message) : base(message) {}

        public PRISATROJoinsException(string message, Exception inner) : base(message, inner) {}

		protected PRISATROJoinsException(
			SerializationInfo info, 
			StreamingContext context) : base(info, context) {}

	}
}
