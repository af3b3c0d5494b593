/*
 * Holds the Sage connector's binary-serializable settings: a number format and a list of per-table
 * SQL predicates. SageConnector reads these predicates before running each command. The
 * constructor and SetDefault create the number format, and the predicate calls all delegate to the
 * list.
 */
namespace Ox.SageConnector
{
	using System;
	using System.Globalization;
	using System.IO;

	using IxdeNia.Sys.Utils;
	using Ox.Sys.ModelException;

	using OxConnectorEntity;
	using IxdeNia.Sys.ITCData.Data.Expression.Interfaces;

	[Serializable]
	class SettingConnectorSage : ISageSettingConnector
	{
		#region Plombe

		private NumberFormatInfo formulaNumberFormat;

		#endregion

		#region Constructor

		public SettingConnectorSage()
			: base()
		{
			// new NumberFormatInfo() is a writable, culture-independent format.
			InnerSetDefault();
			predicates = new PredicateSQLCommandList();
		}
		#endregion



		#region ISettingConnector Members

		/// <summary>
		/// Always reports a writable setting.
		/// </summary>
		public bool IsReadOnly { get { return false; } }
		public string Title { get { return Ox.SageConnector.Resources.SR.Title; } }
		public string InputStreamFormat { get { return "Odbc"; } }
		public NumberFormatInfo NumberFormat { get { return formulaNumberFormat; } }

		/// <summary>
		/// Returns its argument unchanged.
		/// </summary>
		public ISettingConnector ReadOnly(ISettingConnector setting)
		{
			return setting;
		}

		public void SaveSetting(string fileName)
		{
			SerializationUtils.SaveObjectBinnary(fileName, this);
		}

		public byte[] SaveSetting()
		{
			return SerializationUtils.SaveObjectBinnary(this);
		}

		public void SaveSetting(Stream stream, bool leaveToOpen)
		{
			SerializationUtils.SaveObjectToStream(stream, this, leaveToOpen);
		}

		protected internal void InnerSetDefault()
		{
			formulaNumberFormat = new NumberFormatInfo();
		}

		/// <summary>
		/// Resets only the number format; predicates are kept.
		/// </summary>
		public void SetDefault()
		{
			InnerSetDefault();
		}

		public Object Clone()
		{
			// A shallow copy: the clone shares the same predicate list and number format object
			// with the original.
			return MemberwiseClone();
		}
		#endregion


		public object GetFormat(Type formatType)
		{
			return formulaNumberFormat.GetFormat(formatType);
		}

		private bool _IsSavUserNamePswd;

		public bool IsSavUserNamePswd
		{
			get
			{
				return _IsSavUserNamePswd;
			}
			set
			{
				_IsSavUserNamePswd = value;
			}
		}

		#region IValnetiaSettingConnector Members

		/// <summary>
		/// Keyed by table name and serialized along with the rest of the setting.
		/// </summary>
		private PredicateSQLCommandList predicates;

		public void RemovePredicate(string tableName)
		{
			predicates.RemovePredicate(tableName);
		}

		public IPredicateSQLCommand RemovePredicate(string tableName, bool dispose)
		{
			return predicates.RemovePredicate(tableName, dispose);
		}

		public IPredicateSQLCommand[] Predicates
		{
			get { return predicates.Predicates; }
		}

		public IPredicateSQLCommand GetPredicate(string tableName)
		{
			return predicates.GetPredicate(tableName);
		}

		public IPredicateSQLCommand AddPredicate(string tableName, IITCCritere predicate)
		{
			return predicates.AddPredicate(tableName, predicate);
		}

		public void AddPredicate(IPredicateSQLCommand predicate)
		{
			predicates.AddPredicate(predicate);
		}

		public bool ContainsPredicate(string tableName)
		{
			return predicates.ContainsPredicate(tableName);
		}
		#endregion
	}
}
