/*
 * Static entry points that hand out Excel connector objects: a factory, an export-format
 * connector, an empty connector, and connectors opened on a file and password through a new
 * FactoryExcelConnector, with or without a setting. The helper also exposes the connector Type and
 * passes a resource manager through to StaticExcelFilterMemberEntityProvider.
 */
using System;
using Ox.ExcelConnector.Log;
using IxdeNia.Sys.Data.Db.SqlConnection;
using IxdeNia.Sys.Db.Element;
using IxdeNia.Sys.Utils;
using IxdeNia.Sys.Utils.FileSystem;
using Ox.Sys.OxException;
using Ox.Sys.OxServices.DTO;
using Ox.Sys.OxServices.Entity;
using Ox.Sys.OxServices.Helpers;
using Ox.Sys.OxServices.OxDrawing.Helpers;
using OxCommonApplicationServices.Helpers;
using OxConnectorEntity;
using OxConnectorEntity.Helpers;
using Ox.CommonApplicationServices;
using Ox.WinApplicationServices.WinEntity;
using Ox.SqlMapping;
using Ox.Sys.OxServices.Contracts;
using Ox.Sys.OxServices;
using IxdeNia.Sys.Db.Element.Ado;
using Valnetia.Framework.Sys.DordeVel.Controls;
using IxdeNia.Sys.Filter;

namespace Ox.ExcelConnector.Helpers
{
	public static class ExcelConnectorHelper
	{
		#region champs
		/// <summary>
		/// Computed once per process; InnerServicesHelper uses it as the key under which the image
		/// context callback is registered and later looked up.
		/// </summary>
		private static readonly Type _ExcelConnectorType = typeof(ExcelConnector);
		#endregion

		public static Type ExcelConnectorType { get { return _ExcelConnectorType; } }

		#region propriétés 
		/// <summary>
		/// Both accessors go straight to StaticExcelFilterMemberEntityProvider.RM, so a value
		/// assigned here is what every other reader of that static sees.
		/// </summary>
		public static System.Resources.ResourceManager FilterMemberEntityResourceManager { get { return StaticExcelFilterMemberEntityProvider.RM; } set { StaticExcelFilterMemberEntityProvider.RM = value; } }
		#endregion

		#region méthodes
		/// <summary>
		/// Create a new Connector default
		/// </summary>
		/// <returns>a Connector</returns>
		public static IFactoryConnector GetFactoryConnector()
		{
			return new FactoryExcelConnector();
		}

		/// <summary>
		/// Create a new Connector default
		/// </summary>
		/// <returns>a Connector</returns>
		public static IOxExportFormatConnector GetExportExcelConnector()
		{
			return new OxExportFormatConnector();
		}

		/// <summary>
		/// Returns a connector with no file loaded, unlike the GetExcelConnector overloads, which
		/// take a file name and password.
		/// </summary>
		public static IFileConnector GetEmptyExcelConnector()
		{
			return new ExcelConnector();
		}


		/// <summary>
		/// Create a new Connector
		/// </summary>
		/// <param name="fileName">file name to load</param>
		/// <param name="setting">setting</param>
		/// <returns>a Connector</returns>
		public static IFileConnector GetExcelConnector(ISettingConnector setting, string fileName, string pswd)
		{
			// A new factory is made on each call. Callers such as ImportUserHelper check
			// connector.Result.IsError afterwards to learn whether the file could be opened.
			FactoryExcelConnector factory = new FactoryExcelConnector();
			return factory.NewConnector(setting, fileName, pswd);
		}

		/// <summary>
		/// Create a new Connector
		/// </summary>
		/// <param name="fileName">file name to load</param>
		/// <returns>a Connector</returns>
		public static IFileConnector GetExcelConnector(string fileName, string pswd)
		{
			// Same as the overload above but without an ISettingConnector.
			FactoryExcelConnector factory = new FactoryExcelConnector();
			return factory.NewConnector(fileName, pswd);
		}
		#endregion
	}
}
