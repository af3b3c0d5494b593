/*
 * Exception type for errors raised by the expression classes. Each constructor only forwards its
 * arguments to ITCException and adds no state.
 */
using System;
using System.Runtime.Serialization;

namespace IxdeNia.Sys.ITCData.Data.Expression
{
	/// <summary>
	/// Exception lié à une expression 
	/// </summary>
	[Serializable()]
	public class ExpressionException : ITCException
	{
		#region Constructeurs de base

		public ExpressionException() : base() { }

		public ExpressionException(string message) : base(message) { }

		public ExpressionException(string message, Exception inner) : base(message, inner) { }

		/// <summary>
		/// Deserialization constructor that MapChampExpressionException chains to.
		/// </summary>
		protected ExpressionException(SerializationInfo info, StreamingContext context) : base(info, context) { }

		#endregion
	}
}
