/*
 * Builds and checks the SQL Server connection to the Sage Murano database and prepares the product
 * and customer/contact import formats. SetConnectionString fills a shared static connection string
 * from the settings. GetConnector checks that string by opening a connection and looking for the
 * Articulos table, and clears it on those failures. The Copy methods recreate an account's format
 * file from embedded resources. Through ApplySettings they then write the current connection
 * string, a company filter and import callbacks into it, so they depend on the string set earlier.
 * Two filter lists, loaded once at type initialization, hide named members from the product and
 * user entity descriptions.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using IxdeNia.Sys.Utils;
using Ox.Sys.OxServices.Entity;
using Ox.Sys.OxServices.Contracts;
using Ox.Sys.OxServices.Data;
using Ox.Sys.OxServices.Helpers;
using Ox.Sys.OxServices.Scheduling;
using Ox.Sys.ModelException;
using Ox.WinCRUDServices.Helpers;
using OxConnectorEntity;
using OxConnectorEntity.Helpers;
using OxConnectorEntity.CallBack;
using IxdeNia.Sys.ITCData.Data.Expression.Builder;

using Ox.SageConnector;
using Ox.SageMuranoConnector.Resources;
using Ox.SageMuranoConnector.Data.Interfaces;
using Ox.SageMuranoConnector.Classes;
using Ox.SageMuranoConnector.CallBackClass;

namespace Ox.SageMuranoConnector.Helper
{
    public static class SageMuranoConnectorHelper
    {
        #region Variables
        /// <summary>
        /// Read by GetConnector and ApplySettings; null means no usable connection is configured.
        /// SetConnectionString sets it, and GetConnector resets it to null when the connection test
        /// or the table check fails.
        /// </summary>
        private static string _connectionStringSQL = null;
        /// <summary>
        /// Member identifiers to hide, split on ';' from resource strings once, in the static
        /// constructor.
        /// </summary>
        private static StringCollection _ProductFilters;
        private static StringCollection _UserFilters;
        #endregion

        #region Constructeur
        static SageMuranoConnectorHelper()
        {
            _ProductFilters = GetProductFilters();
            _UserFilters = GetUserFilters();
        }
        #endregion

        #region Properties
        public static string ConnectionStringSQL
        {
            get { return _connectionStringSQL; }
        }
        #endregion

        #region Methods
        public static void SetConnectionString(IDataSageMuranoSettings dataSageMuranoSettings)
        {
            // A missing server or database name leaves no connection string, so GetConnector then
            // returns an error with no details.
            if (STRUtils.IsNullOrEmpty(dataSageMuranoSettings.SQLServerName) || STRUtils.IsNullOrEmpty(dataSageMuranoSettings.SQLDatabase))
            {
                _connectionStringSQL = null;
                return;
            }

            // SQLAuthType 0 selects Windows integrated security; any other value uses the login
            // and password from the settings. For example, server S and database D with type 0
            // give "Data Source=S;Initial Catalog=D;Integrated Security=SSPI".
            switch (dataSageMuranoSettings.SQLAuthType)
            {
                //Windows Authentification
                case 0:
                    _connectionStringSQL = String.Format("Data Source={0};Initial Catalog={1};Integrated Security=SSPI",
                                                         dataSageMuranoSettings.SQLServerName,
                                                         dataSageMuranoSettings.SQLDatabase);
                    break;

                //SQL Authentification
                default:
                    _connectionStringSQL = String.Format("Data Source={0};Initial Catalog={1};User ID={2};Password={3}",
                                                         dataSageMuranoSettings.SQLServerName,
                                                         dataSageMuranoSettings.SQLDatabase,
                                                         dataSageMuranoSettings.SQLLogin,
                                                         dataSageMuranoSettings.SQLPassword);
                    break;
            }
        }

        /// <summary>
        /// Returns a connector only when the string can be built, a test connection succeeds, the
        /// database has the Articulos table and the initializer has run. Each failure returns an
        /// error result, and the first three also leave ConnectionStringSQL null.
        /// </summary>
        public static IDataResult<ISageMuranoConnector> GetConnector(IDataSageMuranoSettings dataSageMuranoSettings)
        {
            #region Configure Connection
            SetConnectionString(dataSageMuranoSettings);
            if (STRUtils.IsNullOrEmpty(_connectionStringSQL)) return ResultServiceHelper.NewDataResultEmptyError<ISageMuranoConnector>();
            //
            IDataResult<IOxDbConnection> dataResult = SageMuranoConnector.NewConnection(_connectionStringSQL, true);
            if (dataResult.IsError)
            {
                _connectionStringSQL = null;
                return ResultServiceHelper.NewDataResultEmptyError<ISageMuranoConnector>(dataResult.ErrorDetails);
            }

            SageMuranoConnector connector = new SageMuranoConnector(_connectionStringSQL);
            // The Articulos table serves as the mark of a Sage Murano database; a reachable server
            // holding another database fails here with SQLDataBaseInvalid.
            if (!connector.ContainsTable("Articulos"))
            {
                _connectionStringSQL = null;
                return ResultServiceHelper.NewDataResultEmptyError<ISageMuranoConnector>(SR.SQLDataBaseInvalid);
            }
            #endregion

            //
            if (InternalInitializerSage.IsInit) return ResultServiceHelper.NewDataResultOk<ISageMuranoConnector>(connector);
            //
            return ResultServiceHelper.NewDataResultEmptyError<ISageMuranoConnector>();
        }

        /// <summary>
        /// Splits the resource on ';' into the names that BrowsableProductMemberEntity hides.
        /// </summary>
        private static StringCollection GetProductFilters()
        {
            string[] resFilters = STRUtils.StringToArrayString(SR.ConnectorFilter_DataPlugProductEntity, ";");
            StringCollection res = new StringCollection();
            res.AddRange(resFilters);
            return res;
        }

        private static StringCollection GetUserFilters()
        {
            string[] resFilters = STRUtils.StringToArrayString(SR.ConnectorFilter_DataPlugUserEntity, ";");
            StringCollection res = new StringCollection();
            res.AddRange(resFilters);
            return res;
        }

        /// <summary>
        /// A member is browsable unless its IdentifName is in the product filter list;
        /// StringCollection matches exactly and is case-sensitive.
        /// </summary>
        public static bool BrowsableProductMemberEntity(IDescriptionMemberEntity descriptionMemberEntity)
        {
            return !_ProductFilters.Contains(descriptionMemberEntity.Infos.IdentifName);
        }

        /// <summary>
        /// Same rule as for products, checked against the user filter list.
        /// </summary>
        public static bool BrowsableUserMemberEntity(IDescriptionMemberEntity descriptionMemberEntity)
        {
            return !_UserFilters.Contains(descriptionMemberEntity.Infos.IdentifName);
        }

        /// <summary>
        /// Recreates the product import format for the current account and language. It creates the
        /// SageMurano and Products folders under the data base path if needed, deletes any earlier
        /// file, copies the embedded Products database and then applies the connection, the company
        /// filter and the product callbacks. It uses ConnectionStringSQL as it stands, so
        /// SetConnectionString or GetConnector should run first.
        /// </summary>
        public static void CopySageMuranoProductsSettings(string language)
        {
            string dataBasePath = DataHelper.GetDataBasePath() + DirUtils.CompleteDirName("SageMurano");
            if (!DirUtils.Exists(dataBasePath)) DirUtils.CreateDirectory(dataBasePath);
            dataBasePath += DirUtils.CompleteDirName("Products");
            if (!DirUtils.Exists(dataBasePath)) DirUtils.CreateDirectory(dataBasePath);
            dataBasePath = Misc.SageMuranoProductImportSchemaFileName(InnerServicesHelper.DataAccount.Id, language);
            if (FilesUtils.Exists(dataBasePath)) new System.IO.FileInfo(dataBasePath).Delete();
            //
            IDataResult<bool> dataResult = DataHelper.CopyBDD(FilesResources.Products, dataBasePath);
            ClassUtils.FreeAndNull<IDataResult<bool>>(ref dataResult);
            ApplySettings(dataBasePath, AddProductsCallBacks, InternalInitializerSage.ProductsTableName);
        }

        public static void CopySageMuranoUsersSettings(string language)
        {
            string dataBasePath = DataHelper.GetDataBasePath() + DirUtils.CompleteDirName("SageMurano");
            if (!DirUtils.Exists(dataBasePath)) DirUtils.CreateDirectory(dataBasePath);
            dataBasePath += DirUtils.CompleteDirName("Users");
            if (!DirUtils.Exists(dataBasePath)) DirUtils.CreateDirectory(dataBasePath);
            dataBasePath = Misc.SageMuranoUserImportSchemaFileName(InnerServicesHelper.DataAccount.Id, language);
            if (FilesUtils.Exists(dataBasePath)) new System.IO.FileInfo(dataBasePath).Delete();
            //
            IDataResult<bool> dataResult = DataHelper.CopyBDD(FilesResources.Users, dataBasePath);
            ClassUtils.FreeAndNull<IDataResult<bool>>(ref dataResult);
            // The customer and contact tables both get the company filter; the only callback added
            // is the user title one.
            ApplySettings(dataBasePath, schema => CallBackHelper.AddUserTitleCallBack(schema), InternalInitializerSage.CustomerTableName, InternalInitializerSage.ContactTableName);
        }

        /// <summary>
        /// The product's name is read from the ERP's description (the connector's SQL selects none),
        /// its stock is the real stock of every warehouse and its price 1 the standard price.
        /// </summary>
        private static void AddProductsCallBacks(ISchemaEntity schema)
        {
            GetDataTableFieldsEntityCallBack nameCallBack = new GetDataTableFieldsEntityCallBack(InternalInitializerSage.ProductsTableName, InternalInitializerSage.CodigoArticulo);
            nameCallBack.AddDefinitionField("Name", InternalInitializerSage.DescripcionArticulo);
            schema.Add(nameCallBack, CallBackAction.All);
            CallBackHelper.AddItemQtyCallBack(schema, new List<string>(), true);
            CallBackHelper.AddItemPricesCallBack(schema, (short)PriceChoice.StandardPrice, null, null, null, null, null, null, null, null, null);
        }

        /// <summary>
        /// The copied format takes the connection of the settings (the import connects through the
        /// format's setting), reads only the rows of the settings' company from each of the tables and
        /// holds the callbacks its import needs.
        /// </summary>
        private static void ApplySettings(string fileName, Action<ISchemaEntity> addCallBacks, params string[] tableNames)
        {
            // The schema is disposed at the end of the using block, after SaveAs has written it
            // back over the same file.
            using (ISchemaEntity schema = ConnectorHelper.LoadSchema<SageMuranoConnector>(fileName))
            {
                SageMuranoSettingConnector setting = (SageMuranoSettingConnector)schema.Setting;
                setting.ConnectionString = _connectionStringSQL;
                // Each listed table gets an equality predicate on the
                // InternalInitializerSage.CodigoEmpresa field against the settings' CompanyNo; for
                // example, company 1 limits every table to rows with that company code.
                foreach (string tableName in tableNames)
                    setting.AddPredicate(tableName, new ITCEqualExpressionBuilder(tableName, InternalInitializerSage.CodigoEmpresa, InnerServicesHelper.DataSageMuranoSettings.CompanyNo));
                // Callbacks are added after the predicates and before saving, so the saved file
                // holds both.
                addCallBacks(schema);
                schema.SaveAs(fileName);
            }
        }
        #endregion
    }
}
