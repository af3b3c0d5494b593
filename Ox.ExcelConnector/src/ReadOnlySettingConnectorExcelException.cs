using System;
using Ox.Sys.ModelException;
using System.Runtime.Serialization;

namespace Ox.ExcelConnector
{
	/// <summary>
	/// Exception.
	/// </summary>
	[Serializable]
	public class ReadOnlySettingConnectorExcelException : SettingConnectorExcelException
	{
		#region ReadOnlySettingConnectorExcelException Members

		/// <summary>
		/// Group class exception.
		/// </summary>
		public ReadOnlySettingConnectorExcelException()
		{
		}

		/// <summary>
		/// Constructor with message.
		/// </summary>
		public ReadOnlySettingConnectorExcelException(string message)
			: base(message)
		{
		}

		/// <summary>
		/// Constructor with message and inner exception.
		/// </summary>
		public ReadOnlySettingConnectorExcelException(string message, Exception inner)
			: base(message, inner)
		{
		}

		/// <summary>
		/// Constructor with the serialisation parameter.
		/// </summary>
		protected ReadOnlySettingConnectorExcelException(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
		}

		#endregion
	}
}
