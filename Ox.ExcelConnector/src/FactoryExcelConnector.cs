/*
 * Creates Excel connectors and their settings, and validates and loads settings and schemas for
 * them. Every entry point that receives a setting passes it through CheckAndCast, which requires a
 * SettingConnectorExcel and, depending on the caller, either throws on null or substitutes a fresh
 * default. Read-only variants are always built from a clone. One shared read-only default backs
 * the connector overload that takes no setting. Settings load by binary deserialization followed
 * by the same type check, and schemas load through ConnectorHelper typed to ExcelConnector.
 */
using System;
using Ox.Sys;
using Ox.Sys.OxServices;
using OxConnectorEntity;
using Ox.Sys.OxServices.Contracts;
using Ox.Sys.OxServices.Helpers;
using IxdeNia.Sys.Utils;
using Ox.Sys.ModelException;
using System.IO;
using OxConnectorEntity.Helpers;

namespace Ox.ExcelConnector
{
	/// <summary>
	/// Excel factory connector.
	/// </summary>
	internal class FactoryExcelConnector : OxObject,
		IFactoryConnector,
		IValnetiaFactoryConnector

	{
		#region Members

		private static Type _typeOfConnector = typeof(ExcelConnector);
		private static Type _typeOfSettingExcel = typeof(SettingConnectorExcel);
		/// <summary>
		/// Built once when the type initialises and shared by every factory instance and by each
		/// connector created through NewConnector(fileName, pswd).
		/// </summary>
		private static ISettingConnector _default = SettingConnectorExcel.ToReadOnly(new SettingConnectorExcel());

		#endregion

		#region Exported properties

		/// <summary>
		/// Default setting.
		/// </summary>
		public ISettingConnector Default	
		{
			get { return _default; }
		}

		#endregion

		#region Exported methods

		/// <summary>
		/// Return a setting in readonly for the setting.
		/// </summary>
		/// <param name="setting">The setting.</param>
		/// <returns>Readonly setting.</returns>
		public ISettingConnector ReadOnly(ISettingConnector setting)
		{
			// Null is rejected here, and a non-Excel setting throws
			// FactoryExcelConnectorInvalidTypeOfSettingException, before the cast below can fail.
			CheckAndCast(setting, false);

			// ToReadOnly receives a clone rather than the caller's object; Clone must return a
			// SettingConnectorExcel or the cast throws.
			var ret = (SettingConnectorExcel)((ICloneable)setting).Clone();
			return SettingConnectorExcel.ToReadOnly(ret);
		}

		/// <summary>
		/// New setting.
		/// </summary>
		/// <param name="setting">Setting to clone.</param>
		/// <param name="readOnly">true to generate readonly settings.</param>
		/// <returns>The new setting.</returns>
		public ISettingConnector NewSetting(ISettingConnector setting, bool readOnly)
		{
			CheckAndCast(setting, false);

			var ret = (SettingConnectorExcel)((ICloneable)setting).Clone();
			// Without readOnly, the plain clone is returned.
			if (readOnly)
				return SettingConnectorExcel.ToReadOnly(ret);
			return ret;
		}

		/// <summary>
		/// Create a new setting from this factory.
		/// </summary>
		/// <returns>A base setting.</returns>
		public ISettingConnector NewSetting()
		{
			return new SettingConnectorExcel();
		}

		/// <summary>
		/// Check the setting and cast.
		/// </summary>
		internal static SettingConnectorExcel CheckAndCast(object setting, bool defaultSetting)
		{
			// defaultSetting decides what null means. True substitutes a fresh
			// SettingConnectorExcel, as NewConnector relies on; false throws
			// OxArgumentNullException, as the setting and load methods rely on.
			if (setting == null)
			{
				if (!defaultSetting)
					throw new OxArgumentNullException("setting");
				return new SettingConnectorExcel();
			}

			if (ClassUtils.ClassIs(_typeOfSettingExcel, setting))
				return ((SettingConnectorExcel)setting);

			// The string from GetTargetSite goes into the error message together with the actual
			// and the expected setting type names.
			string method = ReflexionUtils.GetTargetSite(1, InfosTargetSite.DeclaringTypeName);

			throw new FactoryExcelConnectorInvalidTypeOfSettingException(
				STRUtils.Format(Ox.ExcelConnector.Resources.SR.SettingError_InvalidTypeOfSetting, 
				method, setting.GetType().FullName, _typeOfSettingExcel.FullName));
		}

		/// <summary>
		/// New Excel connector.
		/// </summary>
		/// <param name="fileName">Excel file name.</param>
		/// <param name="pswd">Password.</param>
		/// <returns>Un connecteur Excel.</returns>
		public IFileConnector NewConnector(string fileName, string pswd)
		{
			// Uses the shared read-only default, so every connector made this way receives the
			// same setting instance.
			return this.NewConnector(this.Default, fileName, pswd);
		}

		/// <summary>
		/// Valid the schema.
		/// </summary>
		public IResult SchemaEntityIsValid(ISchemaEntity schemaEntity)
		{
			// Compares the connector type recorded in the schema; schemaEntity and its
			// InformationsConnector must be non-null.
			if (ClassUtils.ClassIs(_typeOfConnector, schemaEntity.InformationsConnector.TypeOfConnector))
				return ResultServiceHelper.FormatNewResultOK();

			// The error names this connector's title and the assembly title recorded in the
			// schema, so both sides of the mismatch are shown.
			return ResultServiceHelper.NewError(STRUtils.Format(
				Ox.ExcelConnector.Resources.SR.SettingError_InvalidSchema,
				Ox.ExcelConnector.Resources.SR.Title, 
				schemaEntity.InformationsConnector.InfosAssembly.Title));
		}

		/// <summary>
		/// Valid the setting.
		/// </summary>
		public IResult SettingIsValid(ISettingConnector setting)
		{
			// Null throws rather than producing an error result; only a wrong type yields an error
			// result naming the setting's title.
			if (setting == null)
				throw new OxArgumentNullException("setting");

			if (ClassUtils.ClassIs(_typeOfSettingExcel, setting))
				return ResultServiceHelper.FormatNewResultOK();

			return ResultServiceHelper.FormatNewError(Ox.ExcelConnector.Resources.SR.SettingError_Invalid, setting.Title);
		}

		/// <summary>
		/// Load a setting with a strem.
		/// </summary>
		/// <param name="fileName">The file name.</param>
		/// <returns>Setting.</returns>
		public ISettingConnector LoadSetting(string fileName)
		{
			// The deserialized object is checked with defaultSetting false, so a null or foreign
			// object throws instead of returning a default.
			return CheckAndCast(SerializationUtils.LoadObjectBinnary(fileName), false);
		}

		/// <summary>
		/// Load a setting with a strem.
		/// </summary>
		/// <param name="bytes">Bytes.</param>
		/// <returns>Setting.</returns>
		public ISettingConnector LoadSetting(Byte[] bytes)
		{
			return CheckAndCast(SerializationUtils.LoadObjectBinnary(bytes), false);
		}

		/// <summary>
		/// Load a setting with a strem.
		/// </summary>
		/// <param name="stream">Stream.</param>
		/// <returns>Setting.</returns>
		public ISettingConnector LoadSetting(Stream stream, bool leaveToOpen)
		{
			return CheckAndCast(SerializationUtils.LoadObjectBinnary(stream, leaveToOpen), false);
		}

		/// <summary>
		/// New Excel connector.
		/// </summary>
		/// <param name="setting">Excel strucuture.</param>
		/// <param name="fileName">Excel file name.</param>
		/// <param name="pswd">Password.</param>
		/// <returns>Un connecteur Excel.</returns>
		public IFileConnector NewConnector(ISettingConnector setting, string fileName, string pswd)
		{
			if (STRUtils.IsNullOrEmpty(fileName))
				throw new OxArgumentNullException("fileName");

			// The file name is required, but a null setting is allowed and is replaced by a new
			// default through CheckAndCast.
			return new ExcelConnector(fileName, pswd, CheckAndCast(setting, true));
		}

		/// <summary>
		/// Load a schema.
		/// </summary>
		public ISchemaEntity LoadSchema(string fileName)
		{
			// The generic argument ties the loaded schema to this connector type.
			return ConnectorHelper.LoadSchema<ExcelConnector>(fileName);
		}

		/// <summary>
		/// Load a schema.
		/// </summary>
		public ISchemaEntity LoadSchema(Byte[] bytes)
		{
			return ConnectorHelper.LoadSchema<ExcelConnector>(bytes);
		}

		/// <summary>
		/// Load a schema.
		/// </summary>
		public ISchemaEntity LoadSchema(Stream stream, bool leaveToOpen)
		{
			return ConnectorHelper.LoadSchema<ExcelConnector>(stream, leaveToOpen);
		}

		#endregion
	}
}
