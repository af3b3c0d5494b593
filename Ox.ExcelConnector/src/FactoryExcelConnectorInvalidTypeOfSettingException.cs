using System;
using Ox.Sys.ModelException;
using System.Runtime.Serialization;

namespace Ox.ExcelConnector
{
	/// <summary>
	/// Exception.
	/// </summary>
	[Serializable]
	public class FactoryExcelConnectorInvalidTypeOfSettingException : OxTechnicalException
	{
		#region FactoryExcelConnectorInvalidTypeOfSettingException Members

		/// <summary>
		/// Group class exception.
		/// </summary>
		public FactoryExcelConnectorInvalidTypeOfSettingException()
		{
		}

	    /// <summary>
		/// Constructor with message.
		/// </summary>
		public FactoryExcelConnectorInvalidTypeOfSettingException(string message) : base(message)
		{
		}

		/// <summary>
		/// Constructor with message and inner exception.
		/// </summary>
		public FactoryExcelConnectorInvalidTypeOfSettingException(string message, Exception inner) 
			: base(message, inner)
		{
		}

		/// <summary>
		/// Constructor with the serialisation parameter.
		/// </summary>
		protected FactoryExcelConnectorInvalidTypeOfSettingException(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
		}

		#endregion
	}
}
