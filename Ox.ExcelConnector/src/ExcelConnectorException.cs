using System;
using Ox.Sys.ModelException;
using System.Runtime.Serialization;

namespace Ox.ExcelConnector
{
	/// <summary>
	/// Exception
	/// </summary>
	[Serializable]
	public class ExcelConnectorException : OxTechnicalException
	{
		#region ExcelConnectorException Members

		#region Les constructeurs

		/// <summary>
		/// Group class exception.
		/// </summary>
		public ExcelConnectorException()
		{
		}

		/// <summary>
		/// Constructor with message.
		/// </summary>
		public ExcelConnectorException(string message)
			: base(message)
		{
		}

		/// <summary>
		/// Constructor with message and inner exception.
		/// </summary>
		public ExcelConnectorException(string message, Exception inner)
			: base(message, inner)
		{
		}
		#endregion

		#region Serialisation

		/// <summary>
		/// Constructor with the serialisation parameter.
		/// </summary>
		protected ExcelConnectorException(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
		}

		#endregion

		#endregion
	}
}
