/*
 * Binds the current identity's stored connector settings and account to a lazily opened Sage
 * Murano connection, then answers lookups for products, sizes, colours, customers, addresses,
 * stock, discounts and configuration values by running per-company SQL selects against it.
 * SetIdentityChanged has to run first: it loads the settings and the account that most other
 * members read, and most queries insert the settings' CompanyNo. Query helpers go through
 * ExecuteSelectCommand, which frees the table passed by reference before filling it, so one local
 * table can be reused for successive queries and then freed in a finally block. Lookup tables for
 * titles, price categories and size groups stay cached in static fields until they are disposed.
 * Local warehouse and characteristic-mapping tables are kept in step with Sage by flagging every
 * row, refreshing the rows still present and deleting the rest.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using System.Linq;
using System.Data;
using System.Drawing;
using System.Text.RegularExpressions;

using IxdeNia.Sys.Utils;
using IxdeNia.Sys.ITCData.Data;
using System.Runtime.Remoting.Messaging;
using System.Security.Cryptography;
using IxdeNia.Sys.ITCData.Utils;
using System.IO;
using Ox.Sys.OxSecurity;
using IxdeNia.Sys.ITCData.Data.Query;
using IxdeNia.Sys.ITCData.Data.Query.SQL;
using IxdeNia.Sys.ITCData.Data.ExpertSQL;
using IxdeNia.Sys.ITCData.Data.Expression;
using IxdeNia.Sys.ITCData.Data.Expression.Interfaces;
using DordeVel.UI.CommonControls;
using Ox.SageMuranoConnector.Data;
using Ox.SageMuranoConnector.Data.Services;
using Ox.SageMuranoConnector.Data.Interfaces;
using Ox.Sys.OxComponentModel;
using Ox.WinCRUDServices.Services;
using Ox.WinCRUDServices;
using Ox.WinApplicationServices.Contract;
using Ox.WinApplicationServices.Contracts;
using Ox.WinApplicationServices.Helper;
using Ox.SageMuranoConnector.UI;
using Ox.SageMuranoConnector.UI.UC;
using Ox.Sys.OxServices;
using Ox.Sys.OxServices.Data;
using Ox.Sys.OxServices.Security;
using IxdeNia.Sys.ITCData.Data.Expression.Builder;
using Ox.Sys.OxServices.Contracts;
using Ox.SageMuranoConnector.Resources;
using Ox.Sys.OxSecurity.OxPrincipal;
using Ox.CommonApplicationServices.Classes;
using Ox.WinApplicationServices.WinEntity;
using System.Collections;
using OxServices = Ox.Sys.OxServices;

namespace Ox.SageMuranoConnector.Helper {
  internal static class InnerServicesHelper {

    /// <summary>
    /// Length caps for Sage address fields. GetZipCode, GetMunicipio and GetProvincia return ""
    /// rather than truncate when a value exceeds its cap, GetCompany truncates to the name cap, and
    /// MergeAddressInTwoLines cuts at the second-line cap. The province and second-line values are
    /// also reused further down as loop bounds and as the item-code length cap.
    /// </summary>
    private const int MaxLenght_CodigoPostal = 8;
    private const int MaxLenght_Municipio = 25;
    private const int MaxLenght_Provincia = 20;
    private const int MaxLenght_Nombre = 35;
    private const int MaxLenght_Domicilio2 = 40;

    /// <summary>
    /// Patterns anchored at the start and end of the string. GetField uses them to detect and strip
    /// one leading "[" and one trailing "]". The compiled Regex fields only test for a match; the
    /// raw patterns are passed again to Regex.Replace.
    /// </summary>
    private const string _RStart = @"^\[";
    private const string _REnd = @"\]$";

    private static Regex _RegExStart = new Regex(_RStart);
    private static Regex _RegExEnd = new Regex(_REnd);
    public const int cst_DepthMax = 5;

    /// <summary>
    /// Marks an Articulos column as a custom characteristic. InitMapCharacteristicsDataTable and
    /// ImportFacets keep fixed-length string columns whose upper-cased name contains it, and
    /// ImportFacets strips it to get the option name.
    /// </summary>
    private static string FacetPrefix = "CP_";

    private static string pathFile = null;
    private static string fileName = string.Empty;

    /// <summary>
    /// Settings of the current identity, loaded by SetIdentityChanged and replaced by
    /// MajDataSageMuranoSettings. Its CompanyNo is formatted into nearly every query, so members
    /// that run SQL expect it to be set.
    /// </summary>
    private static IDataSageMuranoSettings _dataSageMuranoSettings = null;

    /// <summary>
    /// Lock shared by the settings and account reload, connector creation and the PathFile setter;
    /// it is created on first use through InternalStaticObjectShync.
    /// </summary>
    private static object internalStaticObjectShync;

    /// <summary>
    /// Lookup tables filled on the first read of Titles, PriceCategories and SizeGroup. They are
    /// kept until DisposeTitleDataTables, DisposeSizeGroup or a setter replaces them.
    /// </summary>
    private static DataTable _Titles = null;
    private static DataTable _PriceCategories = null;
    private static DataTable _SizeGroup = null;

    private static int connectorId = 0;

    /// <summary>
    /// Connector created by the SageMuranoConnector property and reused afterwards. It stays null
    /// while the settings are missing or GetConnector reports an error, and creation is retried on
    /// each later access.
    /// </summary>
    private static ISageMuranoConnector _SageMuranoConnector = null;
    /// <summary>
    /// Characteristic mappings keyed by upper-cased CustomizedField and rebuilt by
    /// GetFacetMappedFieldList. ImportFacets does nothing while this is null or empty.
    /// </summary>
    private static Dictionary<string, IDataSageMuranoMapCharacteristics> _FacetsMappedField = null;

    /// <summary>
    /// Account of the current identity, set by SetIdentityChanged. EnableDynamicImages creates a
    /// blank account here if none exists and overwrites its Id.
    /// </summary>
    private static IDataAccount dataAccount = null;

    /// <summary>
    /// Lazy lock object. CompareExchange installs the new object only while the field is still
    /// null, so two threads racing here end up locking the same instance and the losing thread's
    /// object is discarded.
    /// </summary>
    private static object InternalStaticObjectShync {
      get {
        if (InnerServicesHelper.internalStaticObjectShync == null) {
          System.Threading.Interlocked.CompareExchange(
            ref InnerServicesHelper.internalStaticObjectShync,
            new Object(), null);
        }
        return InnerServicesHelper.internalStaticObjectShync;
      }
    }

    /// <summary>
    /// Frees all three cached lookup tables, so the next read of Titles, PriceCategories or
    /// SizeGroup queries Sage again.
    /// </summary>
    public static void DisposeTitleDataTables() {
      ClassUtils.FreeAndNull<DataTable>(ref _Titles);
      ClassUtils.FreeAndNull<DataTable>(ref _PriceCategories);
      ClassUtils.FreeAndNull<DataTable>(ref _SizeGroup);
    }

    /// <summary>
    /// Drops only the size-group cache and leaves titles and price categories in place.
    /// </summary>
    public static void DisposeSizeGroup() {
      ClassUtils.FreeAndNull<DataTable>(ref _SizeGroup);
    }

    /// <summary>
    /// Writes the cached account back through AccountCRUDService. When no account has been loaded
    /// yet, it returns a plain error result instead.
    /// </summary>
    public static IResult UpdateAccountData() {
      if (InnerServicesHelper.dataAccount != null) {
        using (AccountCRUDService accountService = new AccountCRUDService()) {
          return accountService.Update(InnerServicesHelper.dataAccount);
        }
      }
      return OxServices.Helpers.ResultServiceHelper.NewError();
    }

    public static DataTable PriceCategories {
      get {
        if (_PriceCategories == null) {
          // The first read loads every Tarifas row of the configured company. Both the connector
          // and the settings must already exist: ExecuteSelectCommand dereferences the cast
          // connector, and the Format call reads CompanyNo.
          SageMuranoConnector sageConnector = SageMuranoConnector as SageMuranoConnector;
          InnerServicesHelper.ExecuteSelectCommand(ref _PriceCategories, sageConnector,
                                                String.Format(@"SELECT * FROM Tarifas WHERE CodigoEmpresa = {0}",
                                                  _dataSageMuranoSettings.CompanyNo));
        }
        return _PriceCategories;
      }
      set {
        InnerServicesHelper._PriceCategories = value;
      }
    }

    public static DataTable SizeGroup {
      get {
        if (_SizeGroup == null) {
          // The first read loads the company's size groups. Each row holds forty slots of size
          // code, size description and price group, in columns CodigoTallaNN_, DescripcionTallaNN_
          // and GrupoPrecioNN_ for NN 01 to 40, plus the group keys. GetOption1ValueName and
          // GetOptionValueID scan these slots.
          SageMuranoConnector sageConnector = SageMuranoConnector as SageMuranoConnector;
          InnerServicesHelper.ExecuteSelectCommand(ref _SizeGroup, sageConnector,
                                                String.Format(@"SELECT 
                                       GrupoTalla_
                                      ,DescripcionGrupoTalla_
                                      ,NumeroTallas_
                                      ,CodigoTalla01_
                                      ,DescripcionTalla01_
                                      ,GrupoPrecio01_
                                      ,CodigoTalla02_
                                      ,DescripcionTalla02_
                                      ,GrupoPrecio02_
                                      ,CodigoTalla03_
                                      ,DescripcionTalla03_
                                      ,GrupoPrecio03_
                                      ,CodigoTalla04_
                                      ,DescripcionTalla04_
                                      ,GrupoPrecio04_
                                      ,CodigoTalla05_
                                      ,DescripcionTalla05_
                                      ,GrupoPrecio05_
                                      ,CodigoTalla06_
                                      ,DescripcionTalla06_
                                      ,GrupoPrecio06_
                                      ,CodigoTalla07_
                                      ,DescripcionTalla07_
                                      ,GrupoPrecio07_
                                      ,CodigoTalla08_
                                      ,DescripcionTalla08_
                                      ,GrupoPrecio08_
                                      ,CodigoTalla09_
                                      ,DescripcionTalla09_
                                      ,GrupoPrecio09_
                                      ,CodigoTalla10_
                                      ,DescripcionTalla10_
                                      ,GrupoPrecio10_
                                      ,CodigoTalla11_
                                      ,DescripcionTalla11_
                                      ,GrupoPrecio11_
                                      ,CodigoTalla12_
                                      ,DescripcionTalla12_
                                      ,GrupoPrecio12_
                                      ,CodigoTalla13_
                                      ,DescripcionTalla13_
                                      ,GrupoPrecio13_
                                      ,CodigoTalla14_
                                      ,DescripcionTalla14_
                                      ,GrupoPrecio14_
                                      ,CodigoTalla15_
                                      ,DescripcionTalla15_
                                      ,GrupoPrecio15_
                                      ,CodigoTalla16_
                                      ,DescripcionTalla16_
                                      ,GrupoPrecio16_
                                      ,CodigoTalla17_
                                      ,DescripcionTalla17_
                                      ,GrupoPrecio17_
                                      ,CodigoTalla18_
                                      ,DescripcionTalla18_
                                      ,GrupoPrecio18_
                                      ,CodigoTalla19_
                                      ,DescripcionTalla19_
                                      ,GrupoPrecio19_
                                      ,CodigoTalla20_
                                      ,DescripcionTalla20_
                                      ,GrupoPrecio20_
                                      ,CodigoTalla21_
                                      ,DescripcionTalla21_
                                      ,GrupoPrecio21_
                                      ,CodigoTalla22_
                                      ,DescripcionTalla22_
                                      ,GrupoPrecio22_
                                      ,CodigoTalla23_
                                      ,DescripcionTalla23_
                                      ,GrupoPrecio23_
                                      ,CodigoTalla24_
                                      ,DescripcionTalla24_
                                      ,GrupoPrecio24_
                                      ,CodigoTalla25_
                                      ,DescripcionTalla25_
                                      ,GrupoPrecio25_
                                      ,CodigoTalla26_
                                      ,DescripcionTalla26_
                                      ,GrupoPrecio26_
                                      ,CodigoTalla27_
                                      ,DescripcionTalla27_
                                      ,GrupoPrecio27_
                                      ,CodigoTalla28_
                                      ,DescripcionTalla28_
                                      ,GrupoPrecio28_
                                      ,CodigoTalla29_
                                      ,DescripcionTalla29_
                                      ,GrupoPrecio29_
                                      ,CodigoTalla30_
                                      ,DescripcionTalla30_
                                      ,GrupoPrecio30_
                                      ,CodigoTalla31_
                                      ,DescripcionTalla31_
                                      ,GrupoPrecio31_
                                      ,CodigoTalla32_
                                      ,DescripcionTalla32_
                                      ,GrupoPrecio32_
                                      ,CodigoTalla33_
                                      ,DescripcionTalla33_
                                      ,GrupoPrecio33_
                                      ,CodigoTalla34_
                                      ,DescripcionTalla34_
                                      ,GrupoPrecio34_
                                      ,CodigoTalla35_
                                      ,DescripcionTalla35_
                                      ,GrupoPrecio35_
                                      ,CodigoTalla36_
                                      ,DescripcionTalla36_
                                      ,GrupoPrecio36_
                                      ,CodigoTalla37_
                                      ,DescripcionTalla37_
                                      ,GrupoPrecio37_
                                      ,CodigoTalla38_
                                      ,DescripcionTalla38_
                                      ,GrupoPrecio38_
                                      ,CodigoTalla39_
                                      ,DescripcionTalla39_
                                      ,GrupoPrecio39_
                                      ,CodigoTalla40_
                                      ,DescripcionTalla40_
                                      ,GrupoPrecio40_
                                      ,IdGrupoTalla
                                      FROM GrupoTallas_ 
                                      WHERE CodigoEmpresa = {0}",
                                                  _dataSageMuranoSettings.CompanyNo));
        }
        return _SizeGroup;
      }
      set {
        InnerServicesHelper._SizeGroup = value;
      }
    }

    public static DataTable Titles {
      get {
        if (_Titles == null) {
          // Titles are read from LcCortesias without a company filter, unlike the other two
          // caches; GetContactTitle looks them up by code.
          SageMuranoConnector sageConnector = SageMuranoConnector as SageMuranoConnector;
          InnerServicesHelper.ExecuteSelectCommand(ref _Titles, sageConnector,
                                                "SELECT * FROM LcCortesias");
        }
        return _Titles;
      }
      set {
        InnerServicesHelper._Titles = value;
      }
    }

    public static ISageMuranoConnector SageMuranoConnector {
      get {
        // Creation runs under the shared lock, so concurrent callers get one connector. Almost
        // every query member reads this property, often several times, and casts the result to the
        // concrete SageMuranoConnector to reach its command builder.
        lock (InternalStaticObjectShync) {
          if (_SageMuranoConnector == null
              && DataSageMuranoSettings != null) {
            Ox.Sys.OxServices.Contracts.IDataResult<ISageMuranoConnector> MySageMuranoConnector;
            MySageMuranoConnector = SageMuranoConnectorHelper.GetConnector(DataSageMuranoSettings);
            if (!MySageMuranoConnector.IsError) {
              _SageMuranoConnector = MySageMuranoConnector.Data;
            }
          }
          return _SageMuranoConnector;
        }
      }
    }

    /// <summary>
    /// Needs the account loaded by SetIdentityChanged; with no account the DataAccount read returns
    /// null and the Name access throws.
    /// </summary>
    public static string ValnetiaAccountName()
    {
      return DataAccount.Name;
    }

    /// <summary>
    /// Returns the first settings row stored for the identity, or null when there is none. The
    /// service is freed in finally even if Select throws.
    /// </summary>
    private static IDataSageMuranoSettings GetSettings(IWSIdentity identity) {
      SageMuranoSettingsCRUDService serv = new SageMuranoSettingsCRUDService();
      try {
        IList<IDataSageMuranoSettings> lst = serv.Select(identity);
        if (CollectionUtils.IsElementListe(lst)) {
          return lst[0];
        }
      } finally {
        ClassUtils.FreeAndNull<SageMuranoSettingsCRUDService>(ref serv);
      }
      return null;
    }

    /// <summary>
    /// Resolves the view-events service from the application's root service provider for the
    /// current identity domain. It returns null when the root is not a proxy service provider.
    /// </summary>
    public static IViewEventsService ViewEventsService {
      get {
        IOxProxyServiceProvider proxyApp = OxAppDomainManager.CurrentAppDomainContext.IdentityAppDomain.Root as IOxProxyServiceProvider;
        if (proxyApp != null) {
          return proxyApp.GetServiceProvider().GetService(typeof(IViewEventsService), OxAppDomainManager.CurrentAppDomainContext.IdentityAppDomain) as IViewEventsService;
        }
        return null;
      }
    }

    public static IDataAccount DataAccount {
      get {
        return InnerServicesHelper.dataAccount;
      }
    }

    public static int ConnectorId
    {
      get
      {
        return InnerServicesHelper.connectorId;
      }
    }

    /// <summary>
    /// Adds the settings as a new record when none are cached yet and updates them otherwise. It
    /// then caches the passed object whatever the result, so a failed add still makes
    /// IsDefinedSettingConnector true.
    /// </summary>
    public static IResult MajDataSageMuranoSettings(DataSageMuranoSettings setting) {
      lock (InternalStaticObjectShync) {
        using (SageMuranoSettingsCRUDService serv = new SageMuranoSettingsCRUDService()) {
          IDataResult<int> result;
          if (!IsDefinedSettingConnector) {
            result = serv.Add(setting);
          } else {
            result = serv.Update(setting);
          }
          InnerServicesHelper._dataSageMuranoSettings = setting;
          return result;
        }
      }
    }

    /// <summary>
    /// True once settings have been loaded or saved; InitDataSageMuranoSettings makes it false
    /// again.
    /// </summary>
    public static bool IsDefinedSettingConnector {
      get {
        return _dataSageMuranoSettings != null;
      }
    }

    /// <summary>
    /// Forgets only the cached settings; a connector already created from them stays in
    /// _SageMuranoConnector.
    /// </summary>
    public static void InitDataSageMuranoSettings() {
      InnerServicesHelper._dataSageMuranoSettings = null;
    }

    public static IDataSageMuranoSettings DataSageMuranoSettings {
      get {
        return InnerServicesHelper._dataSageMuranoSettings;
      }
    }

    /// <summary>
    /// Starts from a new account that carries only the identity's AccountId and replaces it with
    /// the stored record when the select succeeds. On an error the bare account with just the Id is
    /// returned, not null.
    /// </summary>
    private static IDataAccount GetAccountData(IWSIdentity identity) {
      IDataAccount result = new DataAccount();
      using (AccountCRUDService serv = new AccountCRUDService()) {
        result.Id = identity.AccountId;
        using (IDataResult<IDataAccount> res = serv.Select(result)) {
          if (!res.IsError) {
            result = res.ExtractData<IDataAccount>();
          }
        }
      }
      return result;
    }

    /// <summary>
    /// Second lazy lock, separate from InternalStaticObjectShync and used by EnableDynamicImages;
    /// it is created the same way.
    /// </summary>
    private static object InternalStaticObjectSync {
      get {
        if (InnerServicesHelper.internalStaticObjectSync == null) {
          System.Threading.Interlocked.CompareExchange(
            ref InnerServicesHelper.internalStaticObjectSync,
            new Object(), null);
        }
        return InnerServicesHelper.internalStaticObjectSync;
      }
    }

    private static object internalStaticObjectSync;

    /// <summary>
    /// Each read queries the account service again instead of using cached values. It sets the
    /// shared account's Id to the current principal's AccountId before selecting, creating the
    /// account object first if none exists. Any select error gives false.
    /// </summary>
    public static bool EnableDynamicImages {
      get {
        lock (InternalStaticObjectSync) {
          if (InnerServicesHelper.dataAccount == null) {
            InnerServicesHelper.dataAccount = new DataAccount();
          }
          using (AccountCRUDService serv = new AccountCRUDService()) {
            InnerServicesHelper.dataAccount.Id = InnerServicesHelper.Identity.AccountId;
            IDataResult<IDataAccount> res = serv.Select(InnerServicesHelper.dataAccount);
            if (!res.IsError) {
              return res.Data.EnableDynamicImages;
            }
          }
          return false;
        }
      }
    }

    [System.Security.Permissions.ReflectionPermission(System.Security.Permissions.SecurityAction.Assert, Flags = System.Security.Permissions.ReflectionPermissionFlag.MemberAccess)]
    internal static void SetIdentityChanged(IWSIdentity identity) {
      // Runs when the signed-in identity changes. It frees the old settings and account and
      // reloads both inside the lock that SageMuranoConnector also takes, so the connector
      // property cannot act on a half-replaced pair.
      lock (InternalStaticObjectShync) {
        ClassUtils.FreeAndNull<IDataSageMuranoSettings>(ref _dataSageMuranoSettings);
        ClassUtils.FreeAndNull<IDataAccount>(ref InnerServicesHelper.dataAccount);

        InnerServicesHelper.dataAccount = GetAccountData(identity);
        _dataSageMuranoSettings = GetSettings(identity); // ne pas sortir de ce lock                 
      }
    }    

    public static string PathFile {
      set {
        // Writes are serialised by the shared lock; reads are not.
        lock (InternalStaticObjectShync) {
          pathFile = value;
        }
      }
      get {
        return InnerServicesHelper.pathFile;
      }
    }

    public static string FileName {
      get {
        return fileName;
      }
    }

    /// <summary>
    /// Identity of the OxSecurityPrincipal principal. Its AccountId keys the local settings,
    /// warehouse and mapping queries in this class.
    /// </summary>
    public static IWSIdentity Identity {
      get {
        return OxSecurityPrincipal.Principal.Identity;
      }
    }

    /// <summary>
    /// Returns the simple name of the assembly that contains this class.
    /// </summary>
    private static String _Init_NameThisAssembly() {
      return typeof(InnerServicesHelper).Assembly.GetName().Name;
    }

    /// <summary>
    /// Updates the cached settings record. There is no add path here, so the record must already be
    /// stored.
    /// </summary>
    public static IDataResult<int> SaveSettings() {
      SageMuranoSettingsCRUDService serv = new SageMuranoSettingsCRUDService();
      return serv.Update(_dataSageMuranoSettings);
    }

    /// <summary>
    /// Runs the Empresas request and returns the Empresa value of the first row whose
    /// CodigoEmpresa, converted to Int16, equals CompanyNo. It returns null when the request fails
    /// or no row matches, and a code above 32767 makes Convert.ToInt16 throw. The result table is
    /// freed in finally on every path.
    /// </summary>
    public static string GetCompanyName(SageMuranoConnector sageConnector) {
      IDataResult<DataTable> resultEmpresas = sageConnector.ExecuteReq("Empresas");
      try {
        if (!resultEmpresas.IsError) {
          foreach (DataRow dtRow in resultEmpresas.Data.Rows) {
            DataColumn col = resultEmpresas.Data.Columns["CodigoEmpresa"];
            if (col != null
                && Convert.ToInt16(dtRow[col]) == DataSageMuranoSettings.CompanyNo) {
              col = resultEmpresas.Data.Columns["Empresa"];
              if (col != null) {
                return dtRow[col].ToString();
              }
            }
          }
        }
      } finally {
        DataTable dtEmpresas = resultEmpresas.Data;
        ClassUtils.FreeAndNull<DataTable>(ref dtEmpresas);
      }
      return null;
    }

    //Méthode d'exécution d'un select (modification du comportement en terme de gestion d'erreur).
    public static void ExecuteSelectCommand(ref DataTable dataTable,
                                            SageMuranoConnector sageConnector,
                                            String sqlCommand) {
      // Freeing the incoming table first lets callers pass the same variable to several queries in
      // a row; afterwards the variable holds only the latest result.
      ClassUtils.FreeAndNull<DataTable>(ref dataTable);
      // The builder is disposed after the read. The returned table goes to the caller, who then
      // owns it and frees it.
      using (IITCSQLCommandBuilder commandBuilder = sageConnector.NewCommand(ITCTypeRequete.tr_Select,
                                                                                                        sqlCommand)) {
        dataTable = commandBuilder.ExecuteReaderDataTable();
      }
    }

    /// <summary>
    /// Doubles single quotes so a value can sit inside a quoted T-SQL literal: O'B becomes O''B,
    /// and null stays null. Numeric arguments such as CompanyNo are formatted in unquoted.
    /// </summary>
    private static string EscapeSqlValue(string value) {
      return value == null ? null : value.Replace("'", "''");
    }

    internal static string FormatCharacteristics(string ItemSKU, string optionName, string optionValue, bool toTranslate, bool supportAllLanguages) {
      if (!STRUtils.IsNullOrEmpty(optionName) && !STRUtils.IsNullOrEmpty(optionValue)) {
        // Builds one characteristic entry of the form "[name]=values", or returns null when the
        // name or the value is empty. A ">>>***<<<" marker goes in front when the mapping supports
        // all languages. For example, name COLOR with value "00ff00_Verde;Azul" and the default
        // ";" separator gives "[COLOR]=Verde[00ff00];Azul[h]", where h is the
        // SecurityHelper.HashCode(value, 6) result for Azul.
        string rt = ((supportAllLanguages) ? ">>>***<<<" : "") + "[" + optionName + "]=";


        // Values are split on the first character of CharacteristicsValuesSeparator and rejoined
        // with the whole separator string.
        string[] values = STRUtils.StringToArrayString(optionValue, CharacteristicsValuesSeparator[0]);
        if (values.Length > 0) {
          // firstTime turns true after the first value is written, and from then on each value is
          // preceded by the separator. Empty values that do not split into two parts are skipped
          // and get no separator.
          bool firstTime = false;
          foreach (string str in values) {
            string[] afterSeparator = STRUtils.StringToArrayString(str, '_');
            // A value that splits on '_' into exactly two parts is written as label followed by
            // the first part in brackets. With toTranslate set the label is left out, so
            // "00ff00_Verde" becomes just "[00ff00]".
            if (afterSeparator.Length == 2) {               // si la valeur de la propriété est du type 00ff00_Vert le format dans sage est autre
              if (firstTime) {
                rt += CharacteristicsValuesSeparator;
              } else {
                firstTime = true;
              }
              rt += (!toTranslate ? afterSeparator[1] : "") + "[" + afterSeparator[0] + "]";
            } else {
              if (!STRUtils.IsEmpty(str)) {
                if (firstTime) {
                  rt += CharacteristicsValuesSeparator; ;
                } else {
                  firstTime = true;
                }
                // Any other non-empty value is written as itself followed by its hash in brackets,
                // or as the bracketed hash alone when toTranslate is set.
                rt += (!toTranslate ? str : "") + "[" + SecurityHelper.HashCode(str, 6) + "]";
              }
            }
          }
        }
        return rt;
      }
      return null;
    }

    /// <summary>
    /// Resolves the Sage item code for a local product. When a local product has ValnetiaID equal
    /// to itemOxID, its ParentItemSKU, or its ItemSKU when it has no parent, is checked against
    /// Articulos; otherwise itemSKU itself is checked. The code that is found comes back as data,
    /// and a record-not-found error carrying itemSKU is returned otherwise.
    /// </summary>
    internal static IDataResult<String> FindProduct(int itemOxID, string itemSKU) {
      using (ProductCRUDService serv = new ProductCRUDService()) {
        using (ProductExtCRUDService serv2 = new ProductExtCRUDService()) {
          using (
            IITCCritere critere = new IxdeNia.Sys.ITCData.Data.Expression.ITCEqualExpression("ValnetiaID",
                                                                                                   itemOxID)) {
            using (new ProductPricesCRUDService()) {
              IList<Ox.CommonCRUDServices.Contracts.IDataProduct> itemToSellMap = serv.Select(Identity, critere);
              if (CollectionUtils.IsElementListe(itemToSellMap)) {
                DataProduct dataProd = (DataProduct)itemToSellMap[0];
              string str = STRUtils.IsNullOrEmpty( dataProd.ParentItemSKU) ? dataProd.ItemSKU : dataProd.ParentItemSKU;
                // When the local product exists but its code is not in Articulos, itemSKU is not
                // tried and the method ends with the not-found result.
                if (InnerServicesHelper.FindProduct(str) != null)
                  return OxServices.Helpers.ResultServiceHelper.NewDataResultOk<String>(str);
              } else {
                DataTable DtArticulo = InnerServicesHelper.FindProduct(itemSKU);
                if (DtArticulo != null)                               
                  return OxServices.Helpers.ResultServiceHelper.NewDataResultOk<String>(itemSKU);
              }
            }
          }
        }
      }
      return OxServices.Helpers.ResultServiceHelper.NewDataResultEmptyError_RecordNotFound<String>(itemSKU);
    }

    /// <summary>
    /// Looks up the first Articulos row of the configured company whose CodigoArticulo equals
    /// itemCode. It returns null when there is no connector, the code is empty or no row matches;
    /// the item code is escaped before it is quoted into the query.
    /// </summary>
    public static DataTable FindProduct(string itemCode) {
      if (SageMuranoConnector != null) {
        SageMuranoConnector sageConnector = SageMuranoConnector as SageMuranoConnector;
        if (!STRUtils.IsNullOrEmpty(itemCode)) {
          DataTable dt = null;
          try {
            InnerServicesHelper.ExecuteSelectCommand(ref dt, sageConnector,
                                                     STRUtils.Format(@"SELECT TOP (1) * FROM Articulos WHERE CodigoEmpresa = {0} AND CodigoArticulo = '{1}'",
                                                                                                      _dataSageMuranoSettings.CompanyNo,
                                                                                                      EscapeSqlValue(itemCode)));
            if (!ITCDataTableUtils.IsEmpty(dt)) {
              return dt;
            }
          } finally {
            ClassUtils.FreeAndNull<DataTable>(ref dt);
          }
        }
      }
      return null;
    }

    public static string FindCodigoTalla(short grupoTallaID,
                                         string optionValue) {
      // Maps a size description to its Sage size code inside one size group. It reads the group's
      // row and compares the DescripcionTallaNN_ slots with optionValue in ascending order; the
      // first exact match returns the CodigoTallaNN_ of the same slot. It returns "" when there is
      // no connector, the group is 0, the value is blank or no slot matches.
      if (SageMuranoConnector != null
          && grupoTallaID != 0
          && !STRUtils.IsNullOrEmptyOrWhiteSpace(optionValue)) {
        SageMuranoConnector sageConnector = SageMuranoConnector as SageMuranoConnector;
        DataTable dt = null;
        try {
          InnerServicesHelper.ExecuteSelectCommand(ref dt, sageConnector,
                                                   STRUtils.Format(@"SELECT TOP (1) * FROM GrupoTallas_ WHERE CodigoEmpresa = {0} AND GrupoTalla_ = '{1}'",
                                                                                    _dataSageMuranoSettings.CompanyNo, 
                                                                                    grupoTallaID));
          if (!ITCDataTableUtils.IsEmpty(dt)) {
            // Slot columns are named with a two-digit index, so i = 7 reads DescripcionTalla07_
            // and CodigoTalla07_.
            for (int i = 1; i < MaxLenght_Domicilio2; i++) {
              string colName = STRUtils.Format("DescripcionTalla{0:00}_",
                                               i);
              string codeColName = STRUtils.Format("CodigoTalla{0:00}_",
                                               i);
              if (DBUtils.Cast<string>(dt.Rows[0][colName]) == optionValue) {
                return DBUtils.Cast<string>(dt.Rows[0][codeColName]);
              }
            }
          }
        } finally {
          ClassUtils.FreeAndNull<DataTable>(ref dt);
        }
      }
      return "";
    }

    public static string FindCodigoColor(string optionValue) {
      // Returns CodigoColor_ of the first Colores_ row of the company whose Color_ equals
      // optionValue. It returns "" when there is no connector, the value is blank or no row
      // matches.
      if (SageMuranoConnector != null
          && !STRUtils.IsNullOrEmptyOrWhiteSpace(optionValue)) {
        SageMuranoConnector sageConnector = SageMuranoConnector as SageMuranoConnector;
        DataTable dt = null;
        try {
          InnerServicesHelper.ExecuteSelectCommand(ref dt, sageConnector,
                                                   STRUtils.Format(@"SELECT TOP (1) * FROM Colores_ WHERE CodigoEmpresa = {0} AND Color_ = '{1}'",
                                                                                    _dataSageMuranoSettings.CompanyNo,
                                                                                    EscapeSqlValue(optionValue)));
          if (!ITCDataTableUtils.IsEmpty(dt)) {
            return DBUtils.Cast<string>(dt.Rows[0]["CodigoColor_"]);
          }
        } finally {
          ClassUtils.FreeAndNull<DataTable>(ref dt);
        }
      }
      return "";
    }

    public static bool FindShippingType(int? shippingID) {
      // True only when the company has a CondicionesPlazos row with CodigoCondiciones equal to
      // shippingID. A null id, a missing connector or no row gives false.
      if (SageMuranoConnector != null
          && shippingID.HasValue) {
        SageMuranoConnector sageConnector = SageMuranoConnector as SageMuranoConnector;
        DataTable dt = null;
        try {
          InnerServicesHelper.ExecuteSelectCommand(ref dt, sageConnector,
                                                   STRUtils.Format(@"SELECT TOP (1) * FROM CondicionesPlazos WHERE CodigoEmpresa = {0} AND CodigoCondiciones = {1}",
                                                                                    _dataSageMuranoSettings.CompanyNo,
                                                                                    shippingID));
          if (!ITCDataTableUtils.IsEmpty(dt)) {
            return true;
          }
        } finally {
          ClassUtils.FreeAndNull<DataTable>(ref dt);
        }
      }
      return false;
    }

    public static string GetZipCode(string zipCode) {
      // Too-long values are replaced by "" rather than cut: a nine-character zip gives "", while
      // an eight-character one is returned as it is.
      if (!STRUtils.IsNullOrEmpty(zipCode)
          && zipCode.Length <= MaxLenght_CodigoPostal) {
        return zipCode;
      }
      return "";
    }

    public static string GetMunicipio(string city) {
      // Same rule with the 25-character municipality cap, so a 26-character city gives "".
      if (!STRUtils.IsNullOrEmpty(city)
          && city.Length <= MaxLenght_Municipio) {
        return city;
      }
      return "";
    }

    public static string GetProvincia(DataTable provincia, string state) {
      //Recherche d'une province correspondant à une matricule.            
      if (provincia != null
          && !STRUtils.IsNullOrEmptyOrWhiteSpace(state)) {
        DataRow[] lines = provincia.Select(STRUtils.Format("{0} = '{2}' OR {1} = '{2}'",
                                                           "Provincia",
                                                           "CodigoMatricula",
                                                           state));
        if (lines.Length > 0) {
          return DBUtils.Cast<string>(lines[0]["Provincia"]);
        }
      }
      //Recherce d'une province par son nom.
      if (!STRUtils.IsNullOrEmpty(state)
          && state.Length <= MaxLenght_Provincia) {
        return state;
      }
      //Pas de correspondance trouvée.
      return "";
    }

    public static string GetCodigoProvincia(DataTable provincia, string state) {
      //Recherche d'une province correspondant à une matricule.            
      if (provincia != null
          && !STRUtils.IsNullOrEmptyOrWhiteSpace(state)) {
        DataRow[] lines = provincia.Select(STRUtils.Format("{0} = '{2}' OR {1} = '{2}'",
                                                           "Provincia",
                                                           "CodigoMatricula",
                                                           state));
        if (lines.Length > 0) {
          return DBUtils.Cast<string>(lines[0]["CodigoProvincia"]);
        }
      }
      //Pas de correspondance trouvée.
      return "";
    }

    public static string GetCodigoMunicipio(DataTable municipio,
                                     string city) {
      // Apostrophes are doubled because DataTable.Select expressions also quote strings with
      // single quotes, so a city A'B becomes the filter Municipio = 'A''B'. Returns
      // CodigoMunicipio of the first match, or "".
      if (municipio != null
          && !STRUtils.IsNullOrEmptyOrWhiteSpace(city)) {
        //Récupération de la ville dans la base.
        city = STRUtils.StringReplace(city, "'", "''");
        string query = STRUtils.Format("{0} = '{1}'",
                                       "Municipio",
                                       DBUtils.Cast<string>(city));
        DataRow[] citis = municipio.Select(query);
        if (citis.Length > 0) {
          return DBUtils.Cast<string>(citis[0]["CodigoMunicipio"]);
        }
      }
      return "";
    }

    public static short GetCodigoNacion(DataTable nationes,
                                                string countryISOCode) {
      // Returns CodigoNacion of the first Naciones row whose SiglaNacion equals the ISO code, or 0
      // when nothing matches; CompareAddress then compares that 0 with the row's country code.
      // DataTable.Select compares strings case-insensitively unless the table's CaseSensitive
      // property is set.
      if (nationes != null
          && !STRUtils.IsNullOrEmptyOrWhiteSpace(countryISOCode)) {

        DataRow[] countries = nationes.Select(STRUtils.Format("{0} = '{1}'",
                                                              "SiglaNacion",
                                                              countryISOCode));
        if (countries.Length > 0) {
          return DBUtils.Cast<short>(countries[0]["CodigoNacion"]);
        }
      }
      return 0;
    }

    public static string GetSiglaNacion(DataTable nationes,
                                                string countryISOCode) {
      // Returns the SiglaNacion stored in the matched row, so with a case-insensitive table an
      // input of "es" comes back in the table's own casing. Returns "" when nothing matches.
      if (nationes != null
          && !STRUtils.IsNullOrEmptyOrWhiteSpace(countryISOCode)) {
        DataRow[] countries = nationes.Select(STRUtils.Format("{0} = '{1}'",
                                                              "SiglaNacion",
                                                              countryISOCode));
        if (countries.Length > 0) {
          return DBUtils.Cast<string>(countries[0]["SiglaNacion"]);
        }
      }
      return "";
    }

    public static string GetNacion(DataTable nationes,
                                                string countryISOCode) {
      // Same match as GetSiglaNacion, returning the Nacion column of the row, or "".
      if (nationes != null
          && !STRUtils.IsNullOrEmptyOrWhiteSpace(countryISOCode)) {
        DataRow[] countries = nationes.Select(STRUtils.Format("{0} = '{1}'",
                                                              "SiglaNacion",
                                                              countryISOCode));
        if (countries.Length > 0) {
          return DBUtils.Cast<string>(countries[0]["Nacion"]);
        }
      }
      return "";
    }

    public static string GetCompany(string company) {
      // Names longer than 35 characters are cut with STRUtils.Cut and only the first piece is
      // kept; null or empty gives "".
      if (!STRUtils.IsNullOrEmpty(company)) {
        if (company.Length > MaxLenght_Nombre) {
          return STRUtils.Cut(company, MaxLenght_Nombre, false)[0];
        }
        return company;
      }
      return "";
    }
    /// <summary>
    /// Proposes the next delivery address number for a customer. It returns 500 when the customer
    /// has no type-E address, and otherwise the highest NumeroDomicilio plus one, so a highest
    /// number of 3 gives 4. The cast to short means 32767 plus one wraps to -32768.
    /// </summary>
    public static short GetDeliveryAddressID(string customerID) {
      short DeliveryAddressID = 500;
      if (SageMuranoConnector != null) {
        SageMuranoConnector sageConnector = SageMuranoConnector as SageMuranoConnector;
        if (!STRUtils.IsNullOrEmpty(customerID)) {
          DataTable dt = null;
          try {
            InnerServicesHelper.ExecuteSelectCommand(ref dt, sageConnector,
            STRUtils.Format("SELECT TOP (1) * FROM Domicilios WHERE CodigoEmpresa = {0} AND CodigoCliente = '{1}' AND TipoDomicilio = 'E' order by NumeroDomicilio desc",
            _dataSageMuranoSettings.CompanyNo, EscapeSqlValue(customerID)));
            if (!ITCDataTableUtils.IsEmpty(dt)) {
              DeliveryAddressID = (short)(DBUtils.Cast<short>(dt.Rows[0]["NumeroDomicilio"]) + 1);
            }
            InnerServicesHelper.ExecuteSelectCommand(ref dt, sageConnector,
                                                  STRUtils.Format("SELECT TOP (1) * FROM Domicilios WHERE CodigoEmpresa = {0} AND CodigoCliente = '{1}' AND TipoDomicilio = 'E' order by NumeroDomicilio desc",
                                                   _dataSageMuranoSettings.CompanyNo,
                                                   EscapeSqlValue(customerID)));
            if (!ITCDataTableUtils.IsEmpty(dt)) {             
                short DeliveryAddressID2 =(short) (DBUtils.Cast<short>(dt.Rows[0]["NumeroDomicilio"]) + 1);
                // The second result replaces the number only when it is larger.
                if (DeliveryAddressID < DeliveryAddressID2) {
                    DeliveryAddressID = DeliveryAddressID2;
                }   
            }
          }
          finally {
            ClassUtils.FreeAndNull<DataTable>(ref dt);
          }
        }
      }
      return DeliveryAddressID;
    }

    /// <summary>
    /// Only a street longer than 40 characters is rearranged: street and other info are joined with
    /// one space and passed to STRUtils.Cut with the 40-character cap. Otherwise both inputs come
    /// back unchanged as a two-element array, nulls included.
    /// </summary>
    public static string[] MergeAddressInTwoLines(string addressStreet,
                                                          string addressOtherInfo) {
      if (!STRUtils.IsNullOrEmpty(addressStreet) && addressStreet.Length > MaxLenght_Domicilio2) {
        return STRUtils.Cut(addressStreet + " " + addressOtherInfo,
                            MaxLenght_Domicilio2, true);
      }
      return new string[] { addressStreet, addressOtherInfo };
    }

    /// <summary>
    /// True when a stored address row matches the order's shipping address. An address line counts
    /// as matching when the order's corresponding line is empty. Name, zip, province and country
    /// must equal the order values after the same helpers normalise them, so a zip too long for
    /// Sage is compared as "". The city may match either by name or by municipality code.
    /// </summary>
    public static bool CompareAddress(DataRow dtRow,
                                      DataOrder dataOrder,
                                      DataTable nationes,
                                      DataTable provincia,
                                      DataTable municipio) {
      // Merge des ligne d'adresse
      string[] adrLines = MergeAddressInTwoLines(dataOrder.ShippingAddressStreet,
                                                 dataOrder.ShippingAddressOtherInfo);
      // Comparaison des lignes d'adresse
      if (adrLines.Length != 0
          && !STRUtils.IsNullOrEmpty(adrLines[0])
          && DBUtils.Cast<string>(dtRow["Domicilio"]) != adrLines[0]) {
        return false;
      }
      if (adrLines.Length > 1
          && !STRUtils.IsNullOrEmpty(adrLines[1])
          && DBUtils.Cast<string>(dtRow["Domicilio2"]) != adrLines[1]) {
        return false;
      }
      // Comparaison du nom
      if (DBUtils.Cast<string>(dtRow["Nombre"]) == GetCompany(dataOrder.ShippingCompany)
          // Comparaison du code postal
          && DBUtils.Cast<string>(dtRow["CodigoPostal"]) == GetZipCode(dataOrder.ShippingZipCode)
          // Comparaison de la ville
          && (DBUtils.Cast<string>(dtRow["Municipio"]) == GetMunicipio(dataOrder.ShippingCity)
            || DBUtils.Cast<string>(dtRow["CodigoMunicipio"]) == GetCodigoMunicipio(municipio, dataOrder.ShippingCity))
            // Comparaison du Etat (state)
          && DBUtils.Cast<string>(dtRow["Provincia"]) == GetProvincia(provincia, dataOrder.ShippingState)
          // Comparaison du pays
          && DBUtils.Cast<short>(dtRow["CodigoNacion"]) == GetCodigoNacion(nationes, dataOrder.ShippingCountryISOCode)) {
        return true;
      }
      return false;
    }

    // -1 lieu de livraison non trouvé, 0 express
    public static short FindDeliveryAddress(DataOrder dataOrder,
                                           string customerID,
                                           DataTable nationes,
                                           DataTable provincia,
                                           DataTable municipio) {
      // Returns 0 without querying when there is no connector or every shipping field of the order
      // is blank. Otherwise it returns the NumeroDomicilio of the first address that passes
      // CompareAddress, searching the customer's Domicilios rows of type E and then the temporary
      // TmpIME_Domicilios rows. It returns -1 when neither table matches or customerID is empty.
      if (SageMuranoConnector != null) {
        // L'adresse de livraison doit au moin être renseignée.
        if (!STRUtils.IsNullOrEmptyOrWhiteSpace(dataOrder.ShippingCompany)
            || !STRUtils.IsNullOrEmptyOrWhiteSpace(dataOrder.ShippingAddressStreet)
            || !STRUtils.IsNullOrEmptyOrWhiteSpace(dataOrder.ShippingAddressOtherInfo)
            || !STRUtils.IsNullOrEmptyOrWhiteSpace(dataOrder.ShippingCity)
            || !STRUtils.IsNullOrEmptyOrWhiteSpace(dataOrder.ShippingZipCode)
            || !STRUtils.IsNullOrEmptyOrWhiteSpace(dataOrder.ShippingState)
            || !STRUtils.IsNullOrEmptyOrWhiteSpace(dataOrder.ShippingCountryISOCode)) {

          SageMuranoConnector sageConnector = SageMuranoConnector as SageMuranoConnector;
          if (!STRUtils.IsNullOrEmpty(customerID)) {
            DataTable dt = null;
            try {
              #region Recherche dans la table des domicilices.
              InnerServicesHelper.ExecuteSelectCommand(ref dt, sageConnector,
                                                       STRUtils.Format(@"SELECT * FROM Domicilios WHERE CodigoEmpresa = {0} AND CodigoCliente = '{1}' AND TipoDomicilio = 'E'",
                                                                                        _dataSageMuranoSettings.CompanyNo,
                                                                                        EscapeSqlValue(customerID)));
              if (!ITCDataTableUtils.IsEmpty(dt)) {
                foreach (DataRow dtRow in dt.Rows) {
                  if (CompareAddress(dtRow, dataOrder, nationes, provincia, municipio)) {
                    return DBUtils.Cast<short>(dtRow["NumeroDomicilio"]);
                  }
                }
              }
              #endregion
              #region Recherche dans les domicilices temporaires.
              // Temporary rows are keyed by CodigoClienteProveedor with ClienteOProveedor = 'C',
              // unlike Domicilios. The same table variable is reused because ExecuteSelectCommand
              // frees it first.
              InnerServicesHelper.ExecuteSelectCommand(ref dt, sageConnector,
                                                       STRUtils.Format(@"select * FROM TmpIME_Domicilios where CodigoEmpresa = {0} and ClienteOProveedor = 'C' and CodigoClienteProveedor = '{1}' and TipoDomicilio = 'E'",
                                                                                        _dataSageMuranoSettings.CompanyNo,
                                                                                        EscapeSqlValue(customerID)));
              if (!ITCDataTableUtils.IsEmpty(dt)) {
                foreach (DataRow dtRow in dt.Rows) {
                  if (CompareAddress(dtRow, dataOrder, nationes, provincia, municipio)) {
                    return DBUtils.Cast<short>(dtRow["NumeroDomicilio"]);
                  }
                }
              }
              #endregion
            }
            finally {
              ClassUtils.FreeAndNull<DataTable>(ref dt);
            }
          }
          return -1;
        }
      }
      return 0;
    }

    public static IDataResult<Guid> FindCustomer(string customerID, ref string indicadorIva) {
      // Looks a customer code up in Clientes first. On a hit it fills indicadorIva from
      // IndicadorIva and returns the IdCliente Guid. A hit only in the temporary
      // TmpIME_ClientesProveedores table returns an empty success and leaves indicadorIva
      // untouched. No connector, an empty code or no hit returns the record-not-found error.
      if (SageMuranoConnector != null) {
        SageMuranoConnector sageConnector = SageMuranoConnector as SageMuranoConnector;
        if (!STRUtils.IsNullOrEmpty(customerID)) {
          DataTable dt = null;
          try {
            #region Recherche dans la table Clientes.
            InnerServicesHelper.ExecuteSelectCommand(ref dt, sageConnector,
                                                     STRUtils.Format(@"SELECT TOP (1) * FROM Clientes WHERE CodigoEmpresa = {0} AND CodigoCliente = '{1}'",
                                                                                      _dataSageMuranoSettings.CompanyNo,
                                                                                      EscapeSqlValue(customerID)));
            if (!ITCDataTableUtils.IsEmpty(dt)) {
              indicadorIva = DBUtils.Cast<string>(dt.Rows[0]["IndicadorIva"]);
              return OxServices.Helpers.ResultServiceHelper.NewDataResultOk<Guid>(DBUtils.Cast<Guid>(dt.Rows[0]["IdCliente"]));
            }
            #endregion
            #region Revherche dans la table des clients temporaires.
            {
              InnerServicesHelper.ExecuteSelectCommand(ref dt, sageConnector,
                                                       STRUtils.Format(@"select TOP (1) * FROM TmpIME_ClientesProveedores where CodigoEmpresa = {0} and ClienteOProveedor = 'C' and CodigoClienteProveedor = '{1}'",
                                                                                        _dataSageMuranoSettings.CompanyNo,
                                                                                        EscapeSqlValue(customerID)));
              if (!ITCDataTableUtils.IsEmpty(dt)) {
                return OxServices.Helpers.ResultServiceHelper.NewDataResultEmptyOk<Guid>();
              }
            }
            #endregion
          } finally {
            ClassUtils.FreeAndNull<DataTable>(ref dt);
          }
        }
      }
      return OxServices.Helpers.ResultServiceHelper.NewDataResultEmptyError_RecordNotFound<Guid>();
    }

    public static void ImportFacets(DataPlugProductEntity dataPlugProductEntity) {
      // Appends the product's mapped characteristics to its Facets string and needs
      // GetFacetMappedFieldList to have filled the mapping first. The Articulos row is found by
      // parent SKU when one is set, else by SKU. Each fixed-length string column whose upper-cased
      // name is mapped and contains "CP_" adds one FormatCharacteristics entry, using the column
      // name without the prefix as the option name.
      if (SageMuranoConnector != null
          && _FacetsMappedField != null
          && _FacetsMappedField.Count > 0) {
        SageMuranoConnector sageConnector = SageMuranoConnector as SageMuranoConnector;
        DataTable dt = FindProduct(!STRUtils.IsNullOrEmptyOrWhiteSpace(dataPlugProductEntity.ParentItemSKU)
                                    ? dataPlugProductEntity.ParentItemSKU : dataPlugProductEntity.ItemSKU);
        if (dt != null) {
          IList<IOxDbColumn> cols = sageConnector.GetColumns("Articulos");
          foreach (IOxDbColumn col in cols) {
            string colNameToUpper = STRUtils.UpperCase(col.FieldName);
            if (_FacetsMappedField.ContainsKey(colNameToUpper) &&
                STRUtils.Contains(colNameToUpper, FacetPrefix) &&
                col.DataType == DbType.StringFixedLength) {
              IDataSageMuranoMapCharacteristics mapper = _FacetsMappedField[colNameToUpper];
              string ValCaracteristique = FormatCharacteristics(dataPlugProductEntity.ItemSKU,
                                                                STRUtils.StringReplaceIgnoreCase(col.FieldName, FacetPrefix, ""),
                                                                DBUtils.Cast<string>(dt.Rows[0][col.FieldName]),
                                                                mapper.ToTranslate, mapper.SupportAllLanguages);
              if (!STRUtils.IsNullOrEmpty(ValCaracteristique)) {
                // Entries are joined with "|", so existing facets "[A]=x" plus a new "[B]=y" give
                // "[A]=x|[B]=y"; a null or empty entry adds nothing.
                if (!STRUtils.IsNullOrEmpty(dataPlugProductEntity.Facets)) {
                  dataPlugProductEntity.Facets = dataPlugProductEntity.Facets + @"|";
                }
                dataPlugProductEntity.Facets = dataPlugProductEntity.Facets + ValCaracteristique;
              }
            }
          }
        }
      }
    }

    public static string GetOption2TypeName(string option2TypeName) {
      // Reads the TextoColor setting from the generic lsysIni row (user 0, group 9999) only when
      // the argument is empty and a connector exists. The stored text is returned when that row is
      // found, and the literal "Colores" in every other case.
      if (STRUtils.IsNullOrEmpty(option2TypeName)
          && SageMuranoConnector != null) {
        SageMuranoConnector sageConnector = SageMuranoConnector as SageMuranoConnector;
        DataTable dt = null;
        try {
          InnerServicesHelper.ExecuteSelectCommand(ref dt, sageConnector,
                                                   STRUtils.Format(@"SELECT sysContenidoIni FROM lsysIni WHERE  sysUsuario = 0 AND sysGrupo = 9999 AND  sysFicheroIni = 'CUESTIONARIO' AND sysSeccion = 'GES' AND sysItem = 'TextoColor'"));
          if (!ITCDataTableUtils.IsEmpty(dt)) {
            return DBUtils.Cast<string>(dt.Rows[0]["sysContenidoIni"]);
          }
        } finally {
          ClassUtils.FreeAndNull<DataTable>(ref dt);
        }
      }
      return "Colores";
    }

    public static bool CustomFieldIsVisible(string customField) {
      // Returns false when the field name is empty or there is no connector. It returns true when
      // lsysCamposLibrePerso has no row for the field in the company group, and otherwise whether
      // sysVisible is non-zero. InitMapCharacteristicsDataTable relies on it to leave hidden
      // custom fields out of the mapping.
      if (!STRUtils.IsNullOrEmpty(customField)
          && SageMuranoConnector != null) {
        SageMuranoConnector sageConnector = SageMuranoConnector as SageMuranoConnector;
        DataTable dt = null;
        try {
          InnerServicesHelper.ExecuteSelectCommand(ref dt, sageConnector,
                                                   STRUtils.Format(@"SELECT [sysVisible] FROM lsysCamposLibrePerso where sysId = '{0}' AND sysGrupo = {1}",
                                                                    EscapeSqlValue(customField), _dataSageMuranoSettings.CompanyNo));
          if (!ITCDataTableUtils.IsEmpty(dt)) {
            return DBUtils.Cast<short>(dt.Rows[0]["sysVisible"]) == 0 ? false : true;
          }
          return true;
        } finally {
          ClassUtils.FreeAndNull<DataTable>(ref dt);
        }
      } else {
        return false;
      }
    }

    public static void GetShippingAddress(DataPlugUserEntity dataPlugUserEntity, short shippingAddressNo) {
      // Copies one delivery address of the customer into the entity's shipping fields. The address
      // is chosen by number and joined with Naciones for the ISO code and country name. Nothing
      // changes when the entity has no ExternalID, there is no connector or the row is missing.
      if (SageMuranoConnector != null) {
        SageMuranoConnector sageConnector = SageMuranoConnector as SageMuranoConnector;
        if (!STRUtils.IsNullOrEmpty(dataPlugUserEntity.ExternalID)) {
          DataTable dt = null;
          try {
            InnerServicesHelper.ExecuteSelectCommand(ref dt, sageConnector,
                                                            STRUtils.Format(@"SELECT * FROM Domicilios 
                                                        left outer join Naciones ON Naciones.CodigoNacion = Domicilios.CodigoNacion 
                                                        WHERE CodigoEmpresa = {0} AND TipoDomicilio = 'E' AND CodigoCliente = '{1}' AND NumeroDomicilio = {2}",
                                                                            _dataSageMuranoSettings.CompanyNo,
                                                                            EscapeSqlValue(DBUtils.Cast<string>(dataPlugUserEntity.ExternalID)),
                                                                            shippingAddressNo));
            if (!ITCDataTableUtils.IsEmpty(dt)) {
              dataPlugUserEntity.ShippingAddress = DBUtils.Cast<string>(dt.Rows[0]["Domicilio"]);
              dataPlugUserEntity.ShippingCity = DBUtils.Cast<string>(dt.Rows[0]["Municipio"]);
              dataPlugUserEntity.ShippingCompany = DBUtils.Cast<string>(dt.Rows[0]["Nombre"]);
              dataPlugUserEntity.ShippingCountryISOCode = DBUtils.Cast<string>(dt.Rows[0]["SiglaNacion"]);
              dataPlugUserEntity.ShippingCountryName = DBUtils.Cast<string>(dt.Rows[0]["Nacion"]);
              dataPlugUserEntity.ShippingPhone = DBUtils.Cast<string>(dt.Rows[0]["Telefono"]);
              dataPlugUserEntity.ShippingZipCode = DBUtils.Cast<string>(dt.Rows[0]["CodigoPostal"]);
              dataPlugUserEntity.ShippingState = DBUtils.Cast<string>(dt.Rows[0]["Provincia"]);
            }
          } finally {
            ClassUtils.FreeAndNull<DataTable>(ref dt);
          }
        }
      }
    }

    public static DataTable GetCustomerShippingAddress(string customer) {
      DataTable dt = null;
      // Returns the customer's delivery addresses numbered above 0, with their country columns,
      // sorted by number. An empty result is returned as it is and is owned by the caller; null
      // comes back only when there is no connector or no customer code.
      if (SageMuranoConnector != null
          && !STRUtils.IsNullOrEmpty(customer)) {
        SageMuranoConnector sageConnector = SageMuranoConnector as SageMuranoConnector;
        InnerServicesHelper.ExecuteSelectCommand(ref dt, sageConnector,
                                                                STRUtils.Format(@"SELECT * FROM Domicilios                                                         
														left outer join Naciones ON Naciones.CodigoNacion = Domicilios.CodigoNacion 
                                                        WHERE CodigoEmpresa = {0} and TipoDomicilio = 'E' and CodigoCliente = '{1}' and NumeroDomicilio > 0 order by NumeroDomicilio",                                                           
                                                         _dataSageMuranoSettings.CompanyNo,
                                                         EscapeSqlValue(customer)));
        ITCDataTableUtils.IsEmpty(dt);
        return dt;
      }
      return dt;
    }

    public static DataTable GetProductDiscountRules(String itemCode, int priceIndex) {
      DataTable dt = null;
      // Returns price rows for one item and price list, joined with Tarifas and Articulos, limited
      // to StatusActivo = -1 and a date window. "set dateformat ymd" makes SQL Server read the
      // "yyyy-MM-dd HH:mm:ss" literal year first. Today's value has time 00:00:00, so a row is
      // kept when FechaInicio is at or before today's midnight and FechaFinal at or after it. The
      // caller owns the table.
      if (SageMuranoConnector != null
          && !STRUtils.IsNullOrEmpty(itemCode)) {
        SageMuranoConnector sageConnector = SageMuranoConnector as SageMuranoConnector;
        InnerServicesHelper.ExecuteSelectCommand(ref dt, sageConnector,
                                                                STRUtils.Format(@"set dateformat ymd    
                                                            SELECT *  FROM TarifaPrecio
                                                            left join Tarifas on Tarifas.Tarifa = TarifaPrecio.Tarifa
                                                            left join Articulos on Articulos.CodigoArticulo = TarifaPrecio.CodigoArticulo
                                                            where TarifaPrecio.CodigoEmpresa = {0} and TarifaPrecio.CodigoArticulo = '{1}' and StatusActivo = -1 and Tarifas.Tarifa = {2} and '{3}' >= FechaInicio and '{3}' <= FechaFinal",
                                                                            _dataSageMuranoSettings.CompanyNo,
                                                                            EscapeSqlValue(itemCode), priceIndex, DateTime.Today.ToString("yyyy-MM-dd HH:mm:ss")));
        ITCDataTableUtils.IsEmpty(dt);
        return dt;
      }
      return dt;
    }

    public static DataTable GetBundleIem(String itemCode) {
      DataTable dt = null;
      try {
        // Fetches the item's FormulaLote_ rows for the company; null when there is no connector,
        // no code or no rows. ImportBundledItems treats a null result as an item without a bundle
        // formula.
        if (SageMuranoConnector != null
            && !STRUtils.IsNullOrEmpty(itemCode)) {
          SageMuranoConnector sageConnector = SageMuranoConnector as SageMuranoConnector;
          InnerServicesHelper.ExecuteSelectCommand(ref dt, sageConnector,
                                                                  STRUtils.Format(@"select * from FormulaLote_ where    CodigoEmpresa = {0} AND CodigoArticulo = '{1}'",
                                                                                  _dataSageMuranoSettings.CompanyNo, EscapeSqlValue(itemCode)));
          if (!ITCDataTableUtils.IsEmpty(dt)) {
            return dt;
          }
        }
      } finally {
        ClassUtils.FreeAndNull<DataTable>(ref dt);
      }
      return null;
    }

    public static DataTable GetFamilyProductDiscountRules(String itemCode, int priceIndex) {
      DataTable dt = null;
      // Same StatusActivo filter and date window as GetProductDiscountRules, applied to
      // TarifaDescuento joined with Tarifas for one item code and price list.
      if (SageMuranoConnector != null
          && !STRUtils.IsNullOrEmpty(itemCode)) {
        SageMuranoConnector sageConnector = SageMuranoConnector as SageMuranoConnector;
        InnerServicesHelper.ExecuteSelectCommand(ref dt, sageConnector,
                                                                STRUtils.Format(@" set dateformat ymd    
                                                                     SELECT *  FROM TarifaDescuento
                                                                    left join Tarifas on Tarifas.Tarifa = TarifaDescuento.Tarifa
                                                                    where TarifaDescuento.CodigoEmpresa = {0} and CodigoArticulo = '{1}' and StatusActivo = -1 and Tarifas.Tarifa = {2} and '{3}' >= FechaInicio and '{3}' <= FechaFinal",
                                                                            _dataSageMuranoSettings.CompanyNo,
                                                                            EscapeSqlValue(itemCode), priceIndex, DateTime.Today.ToString("yyyy-MM-dd HH:mm:ss")));
        ITCDataTableUtils.IsEmpty(dt);
        return dt;
      }
      return dt;
    }

    public static DataTable GetCustomerFamilyProductDiscountRules(String customerCode) {
      DataTable dt = null;
      // Returns the customer's DtosVentasFamilias_ rows with StatusActivo = -1 that are
      // family-level only: CodigoFamilia is set and CodigoSubfamilia is empty.
      if (SageMuranoConnector != null
          && !STRUtils.IsNullOrEmpty(customerCode)) {
        SageMuranoConnector sageConnector = SageMuranoConnector as SageMuranoConnector;
        InnerServicesHelper.ExecuteSelectCommand(ref dt, sageConnector,
                                                                STRUtils.Format(@"select * from DtosVentasFamilias_ where CodigoEmpresa = {0} AND CodigoCliente = '{1}' and StatusActivo = -1 and CodigoFamilia <> '' and CodigoSubfamilia = ''",
                                                                             _dataSageMuranoSettings.CompanyNo,
                                                                            EscapeSqlValue(customerCode)));
        ITCDataTableUtils.IsEmpty(dt);
        return dt;
      }
      return dt;
    }

    public static DataTable GetCustomerProducts(String customerCode) {
      DataTable dt = null;
      // Returns the customer's ArticuloCliente rows with Automatico = 0, joined with Articulos.
      // Articulos.IvaIncluido is also selected explicitly as the first column.
      if (SageMuranoConnector != null
          && !STRUtils.IsNullOrEmpty(customerCode)) {

        SageMuranoConnector sageConnector = SageMuranoConnector as SageMuranoConnector;
        InnerServicesHelper.ExecuteSelectCommand(ref dt, sageConnector,
                                                                STRUtils.Format(@"select Articulos.IvaIncluido,* from ArticuloCliente 
                                                        left outer join Articulos ON Articulos.CodigoArticulo = ArticuloCliente.CodigoArticulo
                                                        where ArticuloCliente.CodigoEmpresa = {0} AND ArticuloCliente.CodigoCliente = '{1}' and ArticuloCliente.Automatico = 0",
                                                                            _dataSageMuranoSettings.CompanyNo,
                                                                            EscapeSqlValue(customerCode)));
        ITCDataTableUtils.IsEmpty(dt);
        return dt;
      }
      return dt;
    }

    public static string GetContactTitle(string titleCode) {
      // The first Titles read fills the cache, after which _Titles is tested. The filter compares
      // CodigoCortesiaLc with the code unquoted, so the code must be a numeric literal such as 2.
      // Returns CortesiaLc of the first match, or null.
      if (!STRUtils.IsNullOrEmpty(titleCode)
          && Titles != null
          && !ITCDataTableUtils.IsEmpty(_Titles)) {
        DataRow[] titles = Titles.Select(STRUtils.Format("{0} = {1}",
                                                              "CodigoCortesiaLc",
                                                              titleCode));
        if (titles.Length > 0) {
          return DBUtils.Cast<string>(titles[0]["CortesiaLc"]);
        }
      }
      return null;
    }

    public static string GetImage(Guid imageGuid, DataPlugProductEntity dataPlugProductEntity) {
      // Produces a local file for one lsysBinary record. When sysFichero names an existing file,
      // that file is copied, overwriting, into the desktop image folder as the SKU plus the
      // original extension. A file name that points to a missing file gives null.
      if (SageMuranoConnector != null) {
        SageMuranoConnector sageConnector = SageMuranoConnector as SageMuranoConnector;
        DataTable dt = null; ;
        try {
          InnerServicesHelper.ExecuteSelectCommand(ref dt, sageConnector,
          STRUtils.Format("SELECT TOP (1) * FROM lsysBinary WHERE sysIdBinario ='{0}'",
          DBUtils.Cast<Guid>(imageGuid)));
          if (!ITCDataTableUtils.IsEmpty(dt)) {
            string filename = DBUtils.Cast<string>(dt.Rows[0]["sysFichero"]);
            if (!STRUtils.IsNullOrEmptyOrWhiteSpace(filename)) {
              if (FilesUtils.Exists(filename)) {
                string fname = Ox.WinCRUDServices.Helpers.Misc.DeskTopDataPathSageMuranoImage(Identity) +
                                FilesUtils.AddExtension(dataPlugProductEntity.ItemSKU,
                                                        FilesUtils.ExtractExtFileName(filename));
                DirUtils.CopyFile(filename,
                                  fname, true);
                return fname;
              }
            } else if (dt.Rows[0]["sysBinario"] != null) {
              try {
                byte[] b = (byte[])dt.Rows[0]["sysBinario"];
                if (b != null) {
                  using (MemoryStream ms = new MemoryStream(b)) {
                    using (Image clonedimage = Image.FromStream(ms)) {
                      string fileName = DBUtils.Cast<string>(dt.Rows[0]["sysDescripcionBinario"]);
                      if (STRUtils.IsNullOrEmpty(fileName)) {
                        fileName = dataPlugProductEntity.ItemSKU;
                      }
                      String path = Ox.WinCRUDServices.Helpers.Misc.DeskTopDataPathSageMuranoImage(Identity) +
                                      fileName + ".jpg";
                      if (!FilesUtils.Exists(path)) { //on ne charge qu'une fois l'image
                        clonedimage.Save(path);
                      }
                      return path;
                    }
                  }
                }
              } catch {
              }
            }
          }
        } finally {
          ClassUtils.FreeAndNull<DataTable>(ref dt);
        }
      }
      return null;
    }

    public static String GetField(String field) {
      // Strips one leading "[" and one trailing "]" only when both are present: "[Nombre]" becomes
      // "Nombre", while "[Nombre" is returned unchanged. SetField does the reverse.
      if (!STRUtils.IsNullOrEmpty(field)
      && _RegExStart.Matches(field).Count > 0
      && _RegExEnd.Matches(field).Count > 0) {
        field = Regex.Replace(field, _RStart, "",
                              RegexOptions.Compiled | RegexOptions.IgnoreCase | RegexOptions.CultureInvariant);
        field = Regex.Replace(field, _REnd, "",
                              RegexOptions.Compiled | RegexOptions.IgnoreCase | RegexOptions.CultureInvariant);
      }
      return field;
    }

    public static string SetField(string field) {
      return "[" + field + "]";
    }

    /// <summary>
    /// Exact, case-sensitive comparison used to skip a component variant that has already been
    /// written into the bundle string.
    /// </summary>
    private static bool BundledItemAlreadyExistInBundledCollection(IList<string> bundledItems,
                                                                   string bundledItem) {
      foreach (string aSelectedBundledItem in bundledItems) {
        if (aSelectedBundledItem == bundledItem) {
          return true;
        }
      }
      return false;
    }

    public static IDataResult<String> ImportBundledItems(DataPlugProductEntity dataPlugProductEntity,
                                                         short? bundleID,
                                                         string optionTypeName) {
      // Writes a Sage bundle's components into the entity's Bundle string, or returns an error
      // naming the first rule the item breaks. The item needs exactly one formula row with
      // Unidades below 2, no size group or colour, PrecioComponentea0 = -1, BloqueoRebaje_ = -1
      // and EliminaLineaCompuesto = 0. No connector, no bundleID or no formula rows returns
      // success with optionTypeName. A success result carries optionTypeName, which may have been
      // replaced during the loop.
      if (SageMuranoConnector != null
          && bundleID.HasValue) {

        DataTable dt = InnerServicesHelper.GetBundleIem(dataPlugProductEntity.ItemSKU);
        if (dt != null) {
          if (dt.Rows.Count == 1) {
            if (DBUtils.Cast<int>(dt.Rows[0]["Unidades"]) < 2) {
              if (DBUtils.Cast<int>(dt.Rows[0]["GrupoTalla_"]) == 0
                  && STRUtils.IsNullOrEmptyOrWhiteSpace(DBUtils.Cast<string>(dt.Rows[0]["CodigoColor_"]))) {
                if (DBUtils.Cast<int>(dt.Rows[0]["PrecioComponentea0"]) == -1) {
                  if (DBUtils.Cast<int>(dt.Rows[0]["BloqueoRebaje_"]) == -1) {
                    if (DBUtils.Cast<int>(dt.Rows[0]["EliminaLineaCompuesto"]) == 0) {

                      SageMuranoConnector sageConnector = SageMuranoConnector as SageMuranoConnector;
                      if (!STRUtils.IsNullOrEmpty(dataPlugProductEntity.ItemSKU)) {
                        DataTable dtBundledItems = null;
                        List<string> _BundledItems = new List<string>();
                        try {
                          // Component rows come from DesgloseLote_ for this formula, joined with
                          // Articulos so each row also carries the component article's colour and
                          // size settings as ComponentColor and ComponentSize.
                          InnerServicesHelper.ExecuteSelectCommand(ref dtBundledItems, sageConnector,
                          STRUtils.Format(@"SELECT Articulos.Colores_ AS ComponentColor, Articulos.GrupoTalla_ AS ComponentSize, * FROM [DesgloseLote_] 
                                                        left outer join articulos on Articulos.CodigoArticulo = DesgloseLote_.ArticuloComponente
                                                        WHERE [DesgloseLote_].CodigoEmpresa = {0} AND [DesgloseLote_].CodigoArticulo = '{1}' And [DesgloseLote_].FormulaLote = {2}",
                                                                        _dataSageMuranoSettings.CompanyNo,
                                                                       EscapeSqlValue(dataPlugProductEntity.ItemSKU),
                                                                       bundleID));
                          if (!ITCDataTableUtils.IsEmpty(dtBundledItems)) {
                            foreach (DataRow dtRow in dtBundledItems.Rows) {
                              // A component whose BloqueoRebaje_ is not 0 aborts the method with
                              // an error; entries already appended to Bundle stay there.
                              if (DBUtils.Cast<int>(dtRow["BloqueoRebaje_"]) == 0) {
                                double compUnits = DBUtils.Cast<double>(dtRow["Unidades"]);
                                string itemCodeToAdd = DBUtils.Cast<string>(dtRow["ArticuloComponente"]);

                                if (!STRUtils.IsNullOrEmpty(dataPlugProductEntity.Bundle)) {
                                  dataPlugProductEntity.Bundle += @"|";
                                }
                                if (compUnits != 0) {
                                  // A component with a colour or a size group is written with its
                                  // option values. For example, component A1 with 2 units, size
                                  // group 3 with first size M, colour R and colour type Colores
                                  // gives code A1MR from CreateItemCodeWithOptions and the entry
                                  // "A1MR=2{3=M;Colores=R}". With a size only, the entry is
                                  // "A1M=2{3=M}".
                                  if (!STRUtils.IsNullOrEmptyOrWhiteSpace(DBUtils.Cast<string>(dtRow["CodigoColorComponente_"]))
                                      || DBUtils.Cast<int>(dtRow["GrupoTalla_"]) != 0) {
                                    string optionValues1Name = DBUtils.Cast<string>(dtRow["GrupoTalla_"]);
                                    string optionValues1Code = DBUtils.Cast<string>(dtRow["CodigoTalla01_"]);
                                    // The colour type name is resolved here and written back to
                                    // optionTypeName, which the final success result returns.
                                    string optionValues2Name = optionTypeName = GetOption2TypeName(optionTypeName);
                                    string optionValues2Code = DBUtils.Cast<string>(dtRow["CodigoColorComponente_"]);
                                    itemCodeToAdd = CreateItemCodeWithOptions(DBUtils.Cast<string>(dtRow["ArticuloComponente"]),
                                                                              optionValues1Code,
                                                                              optionValues2Code);
                                    // A code already written is not written again.
                                    if (!BundledItemAlreadyExistInBundledCollection(_BundledItems,
                                                                                    itemCodeToAdd)) {
                                      if ((DBUtils.Cast<int>(dtRow["ComponentColor"]) != 0 && STRUtils.IsNullOrEmpty(optionValues1Code))
                                          || (DBUtils.Cast<int>(dtRow["ComponentSize"]) != 0 && STRUtils.IsNullOrEmpty(optionValues2Code))) {
                                        return OxServices.Helpers.ResultServiceHelper.NewDataResultEmptyError<String>(STRUtils.Format(SR.NoDefinedOptionsForItem,
                                                                                                                                      itemCodeToAdd));
                                      } else {
                                        if (!STRUtils.IsNullOrEmpty(optionValues1Code) && !STRUtils.IsNullOrEmpty(optionValues2Code)) {
                                          dataPlugProductEntity.Bundle += STRUtils.Format("{0}={1}", itemCodeToAdd, compUnits) +
                                                                          "{" + STRUtils.Format("{0}={1};{2}={3}", optionValues1Name,
                                                                                                optionValues1Code,
                                                                                                optionValues2Name,
                                                                                                optionValues2Code) +
                                                                          "}";
                                        } else if (!STRUtils.IsNullOrEmpty(optionValues1Code)) {
                                          dataPlugProductEntity.Bundle += STRUtils.Format("{0}={1}", itemCodeToAdd, compUnits) +
                                                                          "{" + STRUtils.Format("{0}={1}", optionValues1Name,
                                                                                                optionValues1Code) +
                                                                          "}";
                                        } else if (!STRUtils.IsNullOrEmpty(optionValues2Code)) {
                                          dataPlugProductEntity.Bundle += STRUtils.Format("{0}={1}", itemCodeToAdd, compUnits) +
                                                                          "{" + STRUtils.Format("{0}={1}", optionValues2Name,
                                                                                                optionValues2Code) +
                                                                          "}";
                                        }
                                      }
                                    }
                                  } else {
                                    // A component without options is written as code and units
                                    // alone, such as "A1=2".
                                    dataPlugProductEntity.Bundle += STRUtils.Format("{0}={1}", itemCodeToAdd, compUnits);
                                  }
                                  _BundledItems.Add(itemCodeToAdd);
                                }
                              } else {
                                return OxServices.Helpers.ResultServiceHelper.NewDataResultEmptyError<String>(STRUtils.Format(SR.BundledItemDecreasingActive,
                                                                                                                        DBUtils.Cast<string>(dtRow["ArticuloComponente"]),
                                                                                                                        dataPlugProductEntity.ItemSKU));
                              }
                            }
                          }
                        } finally {
                          ClassUtils.FreeAndNull<DataTable>(ref dtBundledItems);
                          ClassUtils.FreeAndNull<List<string>>(ref _BundledItems);
                        }
                      }
                    } else {
                      return OxServices.Helpers.ResultServiceHelper.NewDataResultEmptyError<String>(STRUtils.Format(SR.BundledItemsHidden,
                                                                                                                    dataPlugProductEntity.ItemSKU));
                    }
                  } else {
                    return OxServices.Helpers.ResultServiceHelper.NewDataResultEmptyError<String>(STRUtils.Format(SR.BundleDecreasingActive,
                                                                                                                  dataPlugProductEntity.ItemSKU));
                  }
                } else {
                  return OxServices.Helpers.ResultServiceHelper.NewDataResultEmptyError<String>(STRUtils.Format(SR.BundlePriceIncompatible,
                                                                                                                dataPlugProductEntity.ItemSKU));
                }
              } else {
                return OxServices.Helpers.ResultServiceHelper.NewDataResultEmptyError<String>(STRUtils.Format(SR.BundleWithOptions,
                                                                                                              dataPlugProductEntity.ItemSKU));
              }
            } else {
              return OxServices.Helpers.ResultServiceHelper.NewDataResultEmptyError<String>(STRUtils.Format(SR.BundleWithInvalidUnit,
                                                                                                            dataPlugProductEntity.ItemSKU));
            }
          } else {
            return OxServices.Helpers.ResultServiceHelper.NewDataResultEmptyError<String>(STRUtils.Format(SR.ItemWithMultipleBundles,
                                                                                                          dataPlugProductEntity.ItemSKU));
          }
        }
      }
      return OxServices.Helpers.ResultServiceHelper.NewDataResultOk<String>(optionTypeName);
    }

    public static double GetRealQtyInStock(DataPlugProductEntity dataPlugProductEntity,
                                           String warehouseClauseWhere, String CodigoTalla01_, String CodigoColor) {
      // Returns the physical stock of one item variant. The inner query sums Unidadsaldo per year,
      // warehouse and variant over Acumuladostock rows of period 99. A window MAX adds the latest
      // year of the item to each group, and the outer filter keeps only that year.
      double res = 0;
      if (SageMuranoConnector != null) {
        SageMuranoConnector sageConnector = SageMuranoConnector as SageMuranoConnector;
        if (!STRUtils.IsNullOrEmpty(dataPlugProductEntity.ItemSKU)) {
          DataTable dt = null;
          List<string> testWhereHouse = new List<string>();
          try {
            string query = "SELECT * FROM("
                          + STRUtils.Format(@"select Ejercicio, Codigoarticulo, Codigoalmacen, sum(Unidadsaldo) as Unidadsaldo 
                                                    , max(ejercicio) over (partition by CodigoArticulo) as T
                                                    from Acumuladostock 
                                                    where periodo = 99 and CodigoEmpresa = {0} AND CodigoArticulo = '{1}' and 
                                                    CodigoTalla01_ = '{3}' and  CodigoColor_= '{4}' ",
                                            _dataSageMuranoSettings.CompanyNo, EscapeSqlValue(dataPlugProductEntity.ItemSKU),
                                            DateTime.Now.Year, EscapeSqlValue(CodigoTalla01_), EscapeSqlValue(CodigoColor));
            // warehouseClauseWhere goes straight before "group by", so it must be empty or begin
            // with an AND condition and end with a space.
            query += warehouseClauseWhere +
                            "group by Ejercicio,CodigoAlmacen, CodigoArticulo, CodigoColor_, CodigoTalla01_";
            #region Résultat de la requête.
            query += ") Result where Ejercicio = T";
            #endregion
            InnerServicesHelper.ExecuteSelectCommand(ref dt, sageConnector,
                                                     query);
            // Each warehouse is counted once, so warehouse totals of 5 and 3 give 8. No connector
            // or no SKU gives 0.
            foreach (DataRow rw in dt.Rows) {
              string stockWhereHouse = DBUtils.Cast<string>(rw["CodigoAlmacen"]);
              if (!testWhereHouse.Contains(stockWhereHouse)) {
                res += DBUtils.Cast<double>(rw["Unidadsaldo"]);
                testWhereHouse.Add(stockWhereHouse);
              }
            }
          } finally {
            ClassUtils.FreeAndNull<DataTable>(ref dt);
            ClassUtils.FreeAndNull<List<string>>(ref testWhereHouse);
          }
        }
      }
      return res;
    }

    public static double GetVirtualQtyInStock(DataPlugProductEntity dataPlugProductEntity,
                                              String warehouseClauseWhere, String CodigoTalla01_, String CodigoColor) {

      // Sums pending quantities of one item variant over its AcumuladoPendientes rows: to receive,
      // minus to serve, plus to manufacture, minus both reserved columns. A row with 10, 4, 2, 1
      // and 1 gives 6.
      double res = 0;
      if (SageMuranoConnector != null) {
        SageMuranoConnector sageConnector = SageMuranoConnector as SageMuranoConnector;
        if (!STRUtils.IsNullOrEmpty(dataPlugProductEntity.ItemSKU)) {
          DataTable dt = null;
          try {
            string query = STRUtils.Format(@"select * from AcumuladoPendientes where CodigoEmpresa = {0} AND CodigoArticulo = '{1}' and 
                                                                                             CodigoTalla01_ = '{2}' and  CodigoColor_= '{3}'",
                                            _dataSageMuranoSettings.CompanyNo, EscapeSqlValue(dataPlugProductEntity.ItemSKU),
                                            EscapeSqlValue(CodigoTalla01_), EscapeSqlValue(CodigoColor));
            // The clause follows the closing quote directly, so it must be empty or start with a
            // space.
            query += warehouseClauseWhere;

            InnerServicesHelper.ExecuteSelectCommand(ref dt, sageConnector,
                                                     query);
            if (!ITCDataTableUtils.IsEmpty(dt)) {
              foreach (DataRow line in dt.Rows) {
                res += DBUtils.Cast<double>(line["PendienteRecibir"])  // '+'
                        - DBUtils.Cast<double>(line["PendienteServir"])  // '-'
                        + DBUtils.Cast<double>(line["PendienteFabricar"])  // '+'
                        - DBUtils.Cast<double>(line["StockReservado"])  //'-'
                        - DBUtils.Cast<double>(line["StockReservadoPedidos_"]);  //'-'
              }

            }
          } finally {
            ClassUtils.FreeAndNull<DataTable>(ref dt);
          }
        }
      }
      return res;
    }

    public static IDataSageMuranoExportOrdersSettings ReadOrdersSettings(string language) {
      // Returns the stored order-export settings of the current account for one language, or null
      // when there are none.
      using (SageMuranoExportOrdersSettingsCRUDService serv = new SageMuranoExportOrdersSettingsCRUDService()) {
        using (
          ITCAndJunction critere =
            new ITCAndJunction(new IxdeNia.Sys.ITCData.Data.Expression.Interfaces.IITCCritere[] {
                new IxdeNia.Sys.ITCData.Data.Expression.ITCEqualExpression(
                  "AccountsId", Identity.AccountId),
                new IxdeNia.Sys.ITCData.Data.Expression.ITCEqualExpression(
                  "Language", language)
            })) {
          IList<IDataSageMuranoExportOrdersSettings> res = serv.Select(critere);
          if (res.Count > 0) {
            return res[0];
          } else {
            return null;
          }
        }
      }
    }

    public static IDataResult<int> SaveOrdersSettings(IDataSageMuranoExportOrdersSettings dataSageMuranoExportOrdersSettings) {
      // Adds the settings when none exist yet for the account and the settings' own language;
      // otherwise it updates them.
      using (SageMuranoExportOrdersSettingsCRUDService serv = new SageMuranoExportOrdersSettingsCRUDService()) {
        using (
          ITCAndJunction critere =
            new ITCAndJunction(new IxdeNia.Sys.ITCData.Data.Expression.Interfaces.IITCCritere[] {
                new IxdeNia.Sys.ITCData.Data.Expression.ITCEqualExpression(
                  "AccountsId", Identity.AccountId),
                new IxdeNia.Sys.ITCData.Data.Expression.ITCEqualExpression(
                  "Language",
                  dataSageMuranoExportOrdersSettings.Language)
            })) {
          if (serv.Select(critere).Count == 0) {
            return serv.Add(dataSageMuranoExportOrdersSettings);
          } else {
            return serv.Update(dataSageMuranoExportOrdersSettings);
          }
        }
      }
    }

    public static ITCOrJunction ItemWareHousePredicates(string language) {
      // Builds an OR filter on AcumuladoStock.CodigoAlmacen with one equality term for each
      // warehouse selected for the account and language, plus an ITCNullExpressionBuilder term on
      // the same column. It returns null when no warehouse is selected.
      ITCOrJunction res = new ITCOrJunction();
      using (SageMuranoWarehousesCRUDService serv = new SageMuranoWarehousesCRUDService()) {
        using (
          ITCEqualExpression critere1 = new ITCEqualExpression("AccountsId",
                                                               Identity.AccountId)) {
          using (ITCEqualExpression critere2 = new ITCEqualExpression("Language",
                                                                      language)) {
            using (ITCEqualExpression critere3 = new ITCEqualExpression("Selected",
                                                                        true)) {
              using (ITCAndJunction crit = new ITCAndJunction()) {
                crit.Add(critere1);
                crit.Add(critere2);
                crit.Add(critere3);
                IList<IDataSageMuranoWarehouses> filtersWharehouse = serv.Select(crit);
                if (filtersWharehouse.Count > 0) {
                  foreach (IDataSageMuranoWarehouses warehouse in filtersWharehouse) {
                    res.Add(new ITCEqualExpressionBuilder("AcumuladoStock",
                                                          "CodigoAlmacen",
                                                          warehouse.WareHouseID));
                  }
                  res.Add(new ITCNullExpressionBuilder("AcumuladoStock",
                                                       "CodigoAlmacen"));
                } else {
                  return null;
                }
              }
            }
          }
        }
      }
      return res;
    }

    public static int SelectedWareHouseCount(SageMuranoConnector sageConnector,
                                            string language,
                                            IList<string> list) {
      // Returns how many warehouses are selected for the account and language. When a list is
      // passed, it is cleared and refilled with their WareHouseID values.
      using (SageMuranoWarehousesCRUDService serv = new SageMuranoWarehousesCRUDService()) {
        using (
          ITCEqualExpression critere1 = new ITCEqualExpression("AccountsId",
                                                               Identity.AccountId)) {
          using (ITCEqualExpression critere2 = new ITCEqualExpression("Language",
                                                                      language)) {
            using (ITCEqualExpression critere3 = new ITCEqualExpression("Selected",
                                                                        true)) {
              using (ITCAndJunction crit = new ITCAndJunction()) {
                crit.Add(critere1);
                crit.Add(critere2);
                crit.Add(critere3);
                IList<IDataSageMuranoWarehouses> filtersWharehouse = serv.Select(crit);
                if (list != null) {
                  list.Clear();
                  foreach (IDataSageMuranoWarehouses warehouse in filtersWharehouse) {
                    list.Add(warehouse.WareHouseID);
                  }
                }
                return filtersWharehouse.Count;
              }
            }
          }
        }
      }
    }

    public static IResult InitWareHousesDataTable(WarehouseUserControl warehouseUserControl, SageMuranoConnector sageConnector,
                                                  string language) {
      // Re-synchronises the local warehouse table with Sage's Almacenes for one language. Every
      // stored row is first flagged ToDelete; each company warehouse is then unflagged with its
      // name refreshed, or added as new. Rows still flagged are deleted and the control reloads.
      // An Add error returns at once, before deletion and reload, so rows flagged in the first
      // step stay flagged.
      using (SageMuranoWarehousesCRUDService serv = new SageMuranoWarehousesCRUDService()) {
        using (
          ITCEqualExpression critere1 = new ITCEqualExpression("AccountsId",
                                                               Identity.AccountId)) {
          using (ITCEqualExpression critere2 = new ITCEqualExpression("Language",
                                                                      language)) {
            using (ITCAndJunction crit = new ITCAndJunction()) {
              crit.Add(critere1);
              crit.Add(critere2);
              IList<IDataSageMuranoWarehouses> filtersWharehouse = serv.Select(crit);
              if (filtersWharehouse.Count > 0) {
                foreach (IDataSageMuranoWarehouses warehouse in filtersWharehouse) {
                  warehouse.ToDelete = true;
                  serv.Update(warehouse);
                }
              }
            }
          }
        }
        using (
          IITCCritere critere = new ITCEqualExpressionBuilder("Almacenes",
                                                                            "CodigoEmpresa",
                                                                            DataSageMuranoSettings.CompanyNo)) {
          IDataResult<DataTable> DtResultWarehouse = sageConnector.
                                                     ExecuteReq(
                                                       "Almacenes",
                                                       critere);
          // A failed or empty Almacenes request goes straight to the deletion step, which then
          // removes every stored warehouse for the language.
          if (!DtResultWarehouse.IsError && DtResultWarehouse.Data.Rows.Count > 0) {
            foreach (DataRow dtWarehouse in DtResultWarehouse.Data.Rows) {
              using (DataSageMuranoWarehouses filterWarehouse = new DataSageMuranoWarehouses()) {
                filterWarehouse.AccountsId = Identity.AccountId;
                filterWarehouse.Language = language;
                filterWarehouse.WareHouseID = DBUtils.Cast<string>(dtWarehouse["CodigoAlmacen"]);
                filterWarehouse.WareHouseName = DBUtils.Cast<string>(dtWarehouse["Almacen"]);

                using (
                  ITCEqualExpression critere1 = new ITCEqualExpression("AccountsId",
                                                                      Identity.AccountId)) {
                  using (ITCEqualExpression critere2 = new ITCEqualExpression("Language",
                                                                              language)) {
                    using (ITCEqualExpression critere3 = new ITCEqualExpression("WareHouseID",
                                                                                DBUtils.Cast<string>(dtWarehouse["CodigoAlmacen"]))) {
                      using (ITCAndJunction crit = new ITCAndJunction()) {
                        crit.Add(critere1);
                        crit.Add(critere2);
                        crit.Add(critere3);
                        IList<IDataSageMuranoWarehouses> filtersWharehouse = serv.Select(crit);
                        if (filtersWharehouse.Count > 0) {
                          filtersWharehouse[0].ToDelete = false;
                          filtersWharehouse[0].WareHouseName = DBUtils.Cast<string>(dtWarehouse["Almacen"]);
                          serv.Update(filtersWharehouse[0]);
                        } else {
                          IDataResult<int> Res = serv.Add(filterWarehouse);
                          if (Res.IsError) {
                            return Res;
                          }
                        }
                      }
                    }
                  }
                }
              }
            }
          }
        }
        using (
          ITCEqualExpression critere1 = new ITCEqualExpression("AccountsId",
                                                               Identity.AccountId)) {
          using (ITCEqualExpression critere2 = new ITCEqualExpression("Language",
                                                                      language)) {
            using (ITCEqualExpression critere3 = new ITCEqualExpression("ToDelete",
                                                                        true)) {
              using (ITCAndJunction crit = new ITCAndJunction()) {
                crit.Add(critere1);
                crit.Add(critere2);
                crit.Add(critere3);
                IList<IDataSageMuranoWarehouses> filtersWharehouse = serv.Select(crit);
                if (filtersWharehouse.Count > 0) {
                  foreach (IDataSageMuranoWarehouses warehouse in filtersWharehouse) {
                    serv.Delete(warehouse);
                  }
                }
              }
            }
          }
        }
      }
      warehouseUserControl.LoadWarehouseTable(language);
      return OxServices.Helpers.ResultServiceHelper.NewResultOK();
    }

    public static void InitMapCharacteristicsDataTable(string language) {
      // Same flag, refresh and delete pass for one language's characteristic mappings, driven by
      // the Articulos columns. Fixed-length string columns containing "CP_" that
      // CustomFieldIsVisible reports visible are kept or added under their upper-cased name.
      // Existing rows are only unflagged, so their other mapping values survive; new rows carry
      // only account, language and field name.
      using (SageMuranoMapCharacteristicsCRUDService serv = new SageMuranoMapCharacteristicsCRUDService()) {
        using (
          ITCEqualExpression critere1 = new ITCEqualExpression(
            "AccountsId", Identity.AccountId)) {
          using (ITCEqualExpression critere2 = new ITCEqualExpression(
            "Language", language)) {
            using (ITCAndJunction crit = new ITCAndJunction()) {
              crit.Add(critere1);
              crit.Add(critere2);
              IList<IDataSageMuranoMapCharacteristics> filtersCharacteristics = serv.Select(crit);
              if (filtersCharacteristics.Count > 0) {
                foreach (IDataSageMuranoMapCharacteristics Characteristics in filtersCharacteristics) {
                  Characteristics.ToDelete = true;
                  serv.Update(Characteristics);
                }
              }
            }
          }
        }
        IList<IOxDbColumn> cols = (SageMuranoConnector as SageMuranoConnector).GetColumns("Articulos");
        foreach (IOxDbColumn col in cols) {
          string colNameToUpper = STRUtils.UpperCase(col.FieldName);
          if (STRUtils.Contains(colNameToUpper, FacetPrefix)
              && col.DataType == System.Data.DbType.StringFixedLength
              && CustomFieldIsVisible(colNameToUpper)) {
            using (DataSageMuranoMapCharacteristics dtSageMuranoMapCharacteristics = new DataSageMuranoMapCharacteristics()) {
              dtSageMuranoMapCharacteristics.AccountsId = Identity.AccountId;
              dtSageMuranoMapCharacteristics.Language = language;
              dtSageMuranoMapCharacteristics.CustomizedField = colNameToUpper;
              using (
                ITCEqualExpression critere1 = new ITCEqualExpression(
                  "AccountsId", Identity.AccountId)) {
                using (ITCEqualExpression critere2 = new ITCEqualExpression(
                  "Language", language)) {
                  using (ITCEqualExpression critere3 = new ITCEqualExpression(
                    "CustomizedField", colNameToUpper)) {
                    using (ITCAndJunction crit = new ITCAndJunction()) {
                      crit.Add(critere1);
                      crit.Add(critere2);
                      crit.Add(critere3);
                      IList<IDataSageMuranoMapCharacteristics> lstSageMuranoMapCharacteristics = serv.Select(crit);
                      if (lstSageMuranoMapCharacteristics.Count > 0) {
                        lstSageMuranoMapCharacteristics[0].ToDelete = false;
                        serv.Update(lstSageMuranoMapCharacteristics[0]);
                      } else {
                        serv.Add(dtSageMuranoMapCharacteristics);
                      }
                    }
                  }
                }
              }
            }
          }
        }
        using (
          ITCEqualExpression critere1 = new ITCEqualExpression(
            "AccountsId", Identity.AccountId)) {
          using (ITCEqualExpression critere2 = new ITCEqualExpression(
            "Language", language)) {
            using (ITCEqualExpression critere3 = new ITCEqualExpression(
              "ToDelete", true)) {
              using (ITCAndJunction crit = new ITCAndJunction()) {
                crit.Add(critere1);
                crit.Add(critere2);
                crit.Add(critere3);
                IList<IDataSageMuranoMapCharacteristics> filtersCharacteristics = serv.Select(crit);
                if (filtersCharacteristics.Count > 0) {
                  foreach (IDataSageMuranoMapCharacteristics Characteristics in filtersCharacteristics) {
                    serv.Delete(Characteristics);
                  }
                }
              }
            }
          }
        }
      }
    }

    public static void GetFacetMappedFieldList(string language) {
      // Rebuilds the in-memory mapping from the account's stored rows for the language that have
      // IsMapped set, keyed by CustomizedField; a duplicate field name would make Dictionary.Add
      // throw. ImportFacets reads this dictionary.
      ClassUtils.FreeAndNull<Dictionary<string, IDataSageMuranoMapCharacteristics>>(ref _FacetsMappedField);
      _FacetsMappedField = new Dictionary<string, IDataSageMuranoMapCharacteristics>();
      using (SageMuranoMapCharacteristicsCRUDService serv = new SageMuranoMapCharacteristicsCRUDService()) {
        using (
          ITCEqualExpression critere1 = new ITCEqualExpression(
            "AccountsId", Identity.AccountId)) {
          using (ITCEqualExpression critere2 = new ITCEqualExpression(
            "Language", language)) {
            using (
              ITCEqualExpression critere3 = new ITCEqualExpression(
                "IsMapped", true)) {
              using (ITCAndJunction crit = new ITCAndJunction()) {
                crit.Add(critere1);
                crit.Add(critere2);
                crit.Add(critere3);
                IList<IDataSageMuranoMapCharacteristics> filtersCharacteristics = serv.Select(crit);
                if (filtersCharacteristics.Count > 0) {
                  foreach (IDataSageMuranoMapCharacteristics Characteristics in filtersCharacteristics) {
                    _FacetsMappedField.Add(Characteristics.CustomizedField, Characteristics);
                  }
                }
              }
            }
          }
        }
      }
    }

    public static string RelatedItemsSeparator {
      get {
        // Each separator getter asks the modules service of the current identity domain and is
        // resolved again on every read. When the service cannot be resolved it falls back to a
        // fixed default: "#" here, ";" for values, "=" for assignments and "|" between
        // characteristics.
        IOxProxyServiceProvider proxyApp = OxAppDomainManager.CurrentAppDomainContext.IdentityAppDomain.Root as IOxProxyServiceProvider;
        if (proxyApp != null) {
          IModulesService modulesService = proxyApp.GetServiceProvider().GetService(
                                                                                    typeof(IModulesService),
                                                                                    OxAppDomainManager.CurrentAppDomainContext.IdentityAppDomain) as IModulesService;
          if (modulesService != null) {
            return modulesService.RelatedItemsSeparator();
          }
        }
        return "#";
      }
    }

    public static string CharacteristicsValuesSeparator {
      get {
        // FormatCharacteristics splits raw values on the first character of this string only.
        IOxProxyServiceProvider proxyApp = OxAppDomainManager.CurrentAppDomainContext.IdentityAppDomain.Root as IOxProxyServiceProvider;
        if (proxyApp != null) {
          IModulesService modulesService = proxyApp.GetServiceProvider().GetService(
                                                                                    typeof(IModulesService),
                                                                                    OxAppDomainManager.CurrentAppDomainContext.IdentityAppDomain) as IModulesService;
          if (modulesService != null) {
            return modulesService.CharacteristicsValuesSeparator();
          }
        }
        return ";";
      }
    }

    public static string CharacteristicsAssignmentSeparator {
      get {
        IOxProxyServiceProvider proxyApp = OxAppDomainManager.CurrentAppDomainContext.IdentityAppDomain.Root as IOxProxyServiceProvider;
        if (proxyApp != null) {
          IModulesService modulesService = proxyApp.GetServiceProvider().GetService(
                                                                                    typeof(IModulesService),
                                                                                    OxAppDomainManager.CurrentAppDomainContext.IdentityAppDomain) as IModulesService;
          if (modulesService != null) {
            return modulesService.CharacteristicsAssignmentSeparator();
          }
        }
        return "=";

      }
    }

    public static string CharacteristicsSeparator {
      get {
        IOxProxyServiceProvider proxyApp = OxAppDomainManager.CurrentAppDomainContext.IdentityAppDomain.Root as IOxProxyServiceProvider;
        if (proxyApp != null) {
          IModulesService modulesService = proxyApp.GetServiceProvider().GetService(
                                                                                    typeof(IModulesService),
                                                                                    OxAppDomainManager.CurrentAppDomainContext.IdentityAppDomain) as IModulesService;
          if (modulesService != null) {
            return modulesService.CharacteristicsSeparator();
          }
        }
        return "|";
      }
    }

    public static short CountLanguage() {
      // Counts the enabled item languages, from 0 to 8, and needs the settings to be loaded. The
      // byte counter is returned as a short.
      byte rt = 0;
      if (_dataSageMuranoSettings.ItemsDE) {
        ++rt;
      }
      if (_dataSageMuranoSettings.ItemsEN) {
        ++rt;
      }
      if (_dataSageMuranoSettings.ItemsES) {
        ++rt;
      }
      if (_dataSageMuranoSettings.ItemsFR) {
        ++rt;
      }
      if (_dataSageMuranoSettings.ItemsIT) {
        ++rt;
      }
      if (_dataSageMuranoSettings.ItemsNL) {
        ++rt;
      }
      if (_dataSageMuranoSettings.ItemsCA) {
        ++rt;
      }
      if (_dataSageMuranoSettings.ItemsPT) {
        ++rt;
      }
      return rt;
    }

    public static bool ChooseLanguage(OxPictureBox flagPictureBox, ref string title,
                                      ref Ox.CommonApplicationServices.Classes.LanguageEnum language) {
      // With more than one enabled language, the user picks one in LanguageChoiceForm; cancelling
      // returns false and leaves language and title untouched. Otherwise the first enabled
      // language in the order DE, EN, FR, IT, NL, CA, PT is taken, with es as the fallback. The
      // matching flag is shown and the enum name is appended, so the title "Export" becomes
      // "Export (fr)".
      if (CountLanguage() > 1) {
        using (LanguageChoiceForm langageChoiceForm = new LanguageChoiceForm(title)) {
          if (langageChoiceForm.ShowDialog() == DialogResult.Cancel) {
            return false;
          }
          language = langageChoiceForm.LanguageEnum;
        }
      } else if (DataSageMuranoSettings.ItemsDE) {
        language = Ox.CommonApplicationServices.Classes.LanguageEnum.de;
      } else if (DataSageMuranoSettings.ItemsEN) {
        language = Ox.CommonApplicationServices.Classes.LanguageEnum.en;
      } else if (DataSageMuranoSettings.ItemsFR) {
        language = Ox.CommonApplicationServices.Classes.LanguageEnum.fr;
      } else if (DataSageMuranoSettings.ItemsIT) {
        language = Ox.CommonApplicationServices.Classes.LanguageEnum.it;
      } else if (DataSageMuranoSettings.ItemsNL) {
        language = Ox.CommonApplicationServices.Classes.LanguageEnum.nl;
      } else if (DataSageMuranoSettings.ItemsCA) {
        language = Ox.CommonApplicationServices.Classes.LanguageEnum.ca;
      } else if (DataSageMuranoSettings.ItemsPT) {
        language = Ox.CommonApplicationServices.Classes.LanguageEnum.pt;
      } else {
        language = Ox.CommonApplicationServices.Classes.LanguageEnum.es;
      }
      if (language == Ox.CommonApplicationServices.Classes.LanguageEnum.de) {
        flagPictureBox.Image = Ox.SageMuranoConnector.Properties.Resources.DE;
      } else if (language == Ox.CommonApplicationServices.Classes.LanguageEnum.en) {
        flagPictureBox.Image = Ox.SageMuranoConnector.Properties.Resources.UK;
      } else if (language == Ox.CommonApplicationServices.Classes.LanguageEnum.es) {
        flagPictureBox.Image = Ox.SageMuranoConnector.Properties.Resources.ES;
      } else if (language == Ox.CommonApplicationServices.Classes.LanguageEnum.fr) {
        flagPictureBox.Image = Ox.SageMuranoConnector.Properties.Resources.FR;
      } else if (language == Ox.CommonApplicationServices.Classes.LanguageEnum.it) {
        flagPictureBox.Image = Ox.SageMuranoConnector.Properties.Resources.IT;
      } else if (language == Ox.CommonApplicationServices.Classes.LanguageEnum.nl) {
        flagPictureBox.Image = Ox.SageMuranoConnector.Properties.Resources.NL;
      } else if (language == Ox.CommonApplicationServices.Classes.LanguageEnum.ca) {
        flagPictureBox.Image = Ox.SageMuranoConnector.Properties.Resources.CA;
      } else if (language == Ox.CommonApplicationServices.Classes.LanguageEnum.pt) {
        flagPictureBox.Image = Ox.SageMuranoConnector.Properties.Resources.PT;
      }
      title += " (" + language + ")";

      return true;
    }

    public static void UploadProducts(IOxBackgroundWorker backgroundWorker, IList<IResult> resultList) {

      // Passes the current four separators to the upload job before it uploads products.
      using (Ox.WinApplicationServices.Scheduling.UploadingData uploadingData = new Ox.WinApplicationServices.Scheduling.UploadingData(true)) {
        uploadingData.RelatedItemsSeparator = RelatedItemsSeparator;
        uploadingData.CharacteristicsAssignmentSeparator = CharacteristicsAssignmentSeparator;
        uploadingData.CharacteristicsValuesSeparator = CharacteristicsValuesSeparator;
        uploadingData.CharacteristicsSeparator = CharacteristicsSeparator;

        uploadingData.UploadProducts(backgroundWorker, resultList, false, false);
      }
    }

    public static void UploadImages(IOxBackgroundWorker backgroundWorker, IList<IResult> resultList) {
      using (Ox.WinApplicationServices.Scheduling.UploadingData uploadingData = new Ox.WinApplicationServices.Scheduling.UploadingData(true)) {
        uploadingData.UploadImageFile(backgroundWorker, resultList, false);
      }
    }

    public static void UploadUsers(IOxBackgroundWorker backgroundWorker, IList<IResult> resultList) {
      using (Ox.WinApplicationServices.Scheduling.UploadingData uploadingData = new Ox.WinApplicationServices.Scheduling.UploadingData(true)) {
        uploadingData.UploadUsers(backgroundWorker, resultList, false);
      }
    }

    public static bool IsCustomerAccountAlphaNum() {
      if (SageMuranoConnector != null) {
        SageMuranoConnector sageConnector = SageMuranoConnector as SageMuranoConnector;
        DataTable dt = null;
        try {
          // Reads the TipoCliPro setting of the company group from lsysIni.
          InnerServicesHelper.ExecuteSelectCommand(ref dt, sageConnector,
          STRUtils.Format(@"Select * from lsysIni where sysgrupo = {0} and sysFicheroIni  ='Cuestionario' and sysSeccion = 'GES' and sysItem ='TipoCliPro'",
          _dataSageMuranoSettings.CompanyNo));
          if (!ITCDataTableUtils.IsEmpty(dt)) {
            return DBUtils.Cast<string>(dt.Rows[0]["sysContenidoIni"]) == "A"; // A -> alphanum, N -> numeric
          }
        } finally {
          ClassUtils.FreeAndNull<DataTable>(ref dt);
        }
      }
      return false;
    }

    public static int GetCustomerAccountLength() {
      // Reads the customer code length (longCliPro) of the company group; 0 when the setting is
      // missing or there is no connector.
      if (SageMuranoConnector != null) {
        SageMuranoConnector sageConnector = SageMuranoConnector as SageMuranoConnector;
        DataTable dt = null;
        try {
          InnerServicesHelper.ExecuteSelectCommand(ref dt, sageConnector,
          STRUtils.Format(@"Select * from lsysIni where sysgrupo = {0} and sysFicheroIni  ='Cuestionario' and sysSeccion = 'GES' and sysItem ='longCliPro'",
           _dataSageMuranoSettings.CompanyNo));
          if (!ITCDataTableUtils.IsEmpty(dt)) {
            return DBUtils.Cast<int>(dt.Rows[0]["sysContenidoIni"]);
          }
        } finally {
          ClassUtils.FreeAndNull<DataTable>(ref dt);
        }
      }
      return 0;
    }

    public static bool IsCustomerAccountingNumberAlphaNum() {
      // Reads TipoCodigoCuenta from the GEN section of the company group; true only for "A".
      if (SageMuranoConnector != null) {
        SageMuranoConnector sageConnector = SageMuranoConnector as SageMuranoConnector;
        DataTable dt = null;
        try {
          InnerServicesHelper.ExecuteSelectCommand(ref dt, sageConnector,
          STRUtils.Format(@"select * from lsysIni where sysFicheroIni = 'CUESTIONARIO' and sysSeccion = 'GEN' and sysItem = 'TipoCodigoCuenta' and sysGrupo = {0}",
          _dataSageMuranoSettings.CompanyNo));
          if (!ITCDataTableUtils.IsEmpty(dt)) {
            return DBUtils.Cast<string>(dt.Rows[0]["sysContenidoIni"]) == "A";
          }
        } finally {
          ClassUtils.FreeAndNull<DataTable>(ref dt);
        }
      }
      return false;
    }

    public static string GetCustomerDefaultAccount() {
      // Reads the customer account prefix (prefijo_ctacliente) of the company group. When that row
      // is missing or blank, it reads the same setting for group 0; null when neither row exists.
      // A group-0 row with a blank value is still returned.
      if (SageMuranoConnector != null) {
        SageMuranoConnector sageConnector = SageMuranoConnector as SageMuranoConnector;
        DataTable dt = null;
        try {
          InnerServicesHelper.ExecuteSelectCommand(ref dt, sageConnector,
          STRUtils.Format(@"select * from lsysIni where sysFicheroIni = 'CUESTIONARIO' and sysSeccion = 'GEN' and sysItem = 'prefijo_ctacliente' and sysGrupo = {0}",
          _dataSageMuranoSettings.CompanyNo));
          if (!ITCDataTableUtils.IsEmpty(dt)
          && !STRUtils.IsNullOrEmptyOrWhiteSpace(DBUtils.Cast<string>(dt.Rows[0]["sysContenidoIni"]))) {
            return DBUtils.Cast<string>(dt.Rows[0]["sysContenidoIni"]);
          }
          ClassUtils.FreeAndNull<DataTable>(ref dt);
          InnerServicesHelper.ExecuteSelectCommand(ref dt, sageConnector,
                    STRUtils.Format(@"select * from lsysIni where sysFicheroIni = 'CUESTIONARIO' and sysSeccion = 'GEN' and sysItem = 'prefijo_ctacliente' and sysGrupo = {0}",
                    0));
          if (!ITCDataTableUtils.IsEmpty(dt)) {
            return DBUtils.Cast<string>(dt.Rows[0]["sysContenidoIni"]);
          }
        } finally {
          ClassUtils.FreeAndNull<DataTable>(ref dt);
        }
      }
      return null;
    }

    public static String GetCustomerID() {
      // Same prefix query for the company group only, with no group-0 fallback and no blank check.
      if (SageMuranoConnector != null) {
        SageMuranoConnector sageConnector = SageMuranoConnector as SageMuranoConnector;
        DataTable dt = null;
        try {
          InnerServicesHelper.ExecuteSelectCommand(ref dt, sageConnector,
          STRUtils.Format(@"select * from lsysIni where sysFicheroIni = 'CUESTIONARIO' and sysSeccion = 'GEN' and sysItem = 'prefijo_ctacliente' and sysGrupo = {0}",
          _dataSageMuranoSettings.CompanyNo));
          if (!ITCDataTableUtils.IsEmpty(dt)) {
            return DBUtils.Cast<string>(dt.Rows[0]["sysContenidoIni"]);
          }
        } finally {
          ClassUtils.FreeAndNull<DataTable>(ref dt);
        }
      }
      return null;
    }

    public static string FormatAccountNo(int customerNo, string customerAccountPrefix, int maxLength) {
      // Pads the number with zeros to fill what the prefix leaves of maxLength. Prefix "430" with
      // length 8 builds "{0:D5}", so 58 becomes "43000058". The D specifier does not cut longer
      // numbers, so a number with too many digits makes the result longer than maxLength.
      String CalculatedID = "{0:D" + (maxLength - customerAccountPrefix.Length).ToString() + "}";
      return customerAccountPrefix + STRUtils.Format(CalculatedID, customerNo);
    }

    public static string GetNextCustomerID(string customerAccountPrefix, int maxLength) {

      // Proposes the next free customer code for a prefix and length. For prefix "430" and length
      // 8, the search covers codes of exactly 8 characters from "43000000" up to but excluding
      // "43099999". A highest Clientes code of "43000057" gives "43000058".
      if (SageMuranoConnector != null) {
        SageMuranoConnector sageConnector = SageMuranoConnector as SageMuranoConnector;
        DataTable dt = null;
        try {
          customerAccountPrefix = customerAccountPrefix.Trim();
          string ca = customerAccountPrefix.PadRight(maxLength, '0');
          string cb = customerAccountPrefix.PadRight(maxLength, '9');

          InnerServicesHelper.ExecuteSelectCommand(ref dt, sageConnector,
            STRUtils.Format(@"select TOP (1) codigoempresa, codigocliente          from clientes                   where codigoempresa = {0} and codigocliente >= '{1}' and codigocliente < '{2}' and len(codigocliente) = {3} order by codigocliente desc",
            _dataSageMuranoSettings.CompanyNo, ca, cb, maxLength));

          string Candidate = null;
          if (!ITCDataTableUtils.IsEmpty(dt)) {
            Candidate = DBUtils.Cast<string>(dt.Rows[0]["CodigoCliente"]);
            // The candidate is incremented only when everything after the prefix is digits.
            // Otherwise it stays the existing code, which FindCustomer then finds, so null is
            // returned.
            if (STRUtils.Contains(Candidate, customerAccountPrefix)) {
              string sufix = Candidate.Substring(customerAccountPrefix.Length);
              if (STRUtils.IsOnlyNumber(sufix)) {
                Candidate = FormatAccountNo(Convert.ToInt32(sufix) + 1, customerAccountPrefix, maxLength);
              }
            }
          }
          InnerServicesHelper.ExecuteSelectCommand(ref dt, sageConnector,
          STRUtils.Format(@"select TOP (1) codigoempresa, CodigoClienteProveedor from TmpIME_ClientesProveedores where codigoempresa = {0} and ClienteOProveedor = 'C' and CodigoClienteProveedor >= '{1}' and CodigoClienteProveedor < '{2}' and len(CodigoClienteProveedor) = {3} order by CodigoClienteProveedor desc",
            _dataSageMuranoSettings.CompanyNo, ca, cb, maxLength));
          // When the temporary table has a code in range with an all-digit suffix, that code's
          // successor replaces the candidate from Clientes.
          if (!ITCDataTableUtils.IsEmpty(dt)) {
            string Candidate2 = DBUtils.Cast<string>(dt.Rows[0]["CodigoClienteProveedor"]);
            if (STRUtils.Contains(Candidate2, customerAccountPrefix)) {
              string sufix = Candidate2.Substring(customerAccountPrefix.Length);
              if (STRUtils.IsOnlyNumber(sufix)) {
                Candidate = FormatAccountNo(Convert.ToInt32(sufix) + 1, customerAccountPrefix, maxLength);
              }
            }
          }
          if (STRUtils.IsNullOrEmptyOrWhiteSpace(Candidate)) {
            Candidate = FormatAccountNo(1, customerAccountPrefix, maxLength); // si rien n'a été trouvé, on cherche pour le premier, on ne s'embarasse pas de savoir fi c'est vacant ou pas
          }
          String indicadorIvaScorie = null;
          // The candidate is returned only when FindCustomer reports an error whose StatusSubCode
          // is 1001; any other outcome gives null. The indicadorIva value is discarded.
          IResult result = FindCustomer(Candidate, ref indicadorIvaScorie);
          if (result.IsError && result.StatusSubCode == 1001) {
            return Candidate;
          }
        } finally {
          ClassUtils.FreeAndNull<DataTable>(ref dt);
        }
      }
      return null;
    }

    public static string SetNextCustomerID(string currentAccountID, string customerAccountPrefix, int maxLength) {
      // Increments an existing code, so "43000058" with prefix "430" and length 8 gives
      // "43000059". Returns null when the code does not contain the prefix or the rest is not all
      // digits.
      if (STRUtils.Contains(currentAccountID, customerAccountPrefix)) {
        string sufix = currentAccountID.Substring(customerAccountPrefix.Length);
        if (STRUtils.IsOnlyNumber(sufix)) {
          return FormatAccountNo(Convert.ToInt32(sufix) + 1, customerAccountPrefix, maxLength);
        }
      }
      return null;
    }

    public static string GetArticuloEntregaCuenta() {
      // Reads ArticuloEntregaACuenta for user 0 and the company group; null when it is absent.
      if (SageMuranoConnector != null) {
        SageMuranoConnector sageConnector = SageMuranoConnector as SageMuranoConnector;
        DataTable dt = null;
        try {
          InnerServicesHelper.ExecuteSelectCommand(ref dt, sageConnector,
            STRUtils.Format(@"select sysContenidoIni from lsysIni where sysUsuario = 0 and sysGrupo = {0} and sysFicheroIni = 'CUESTIONARIO' and sysSeccion = 'GES' and sysItem = 'ArticuloEntregaACuenta'",
                            _dataSageMuranoSettings.CompanyNo));
          if (!ITCDataTableUtils.IsEmpty(dt)) {
            return DBUtils.Cast<string>(dt.Rows[0]["sysContenidoIni"]);
          }
        } finally {
          ClassUtils.FreeAndNull<DataTable>(ref dt);
        }
      }
      return null;
    }

    public static DataTable GetCountries() {
      // Returns every Naciones row, or null when there is none or no connector; the caller owns
      // the table.
      if (SageMuranoConnector != null) {
        SageMuranoConnector sageConnector = SageMuranoConnector as SageMuranoConnector;
        DataTable dt = null;
        InnerServicesHelper.ExecuteSelectCommand(ref dt, sageConnector,
                   STRUtils.Format(@"SELECT * FROM Naciones"));
        if (!ITCDataTableUtils.IsEmpty(dt)) {
          return dt;
        }
      }
      return null;
    }

    public static DataTable GetCities() {
      // Returns every Municipios row, or null when there is none or no connector.
      if (SageMuranoConnector != null) {
        SageMuranoConnector sageConnector = SageMuranoConnector as SageMuranoConnector;
        DataTable dt = null;
        InnerServicesHelper.ExecuteSelectCommand(ref dt, sageConnector,
                                                  STRUtils.Format(@"SELECT * FROM Municipios"));
        if (!ITCDataTableUtils.IsEmpty(dt)) {
          return dt;
        }
      }
      return null;
    }

    public static DataTable GetStates() {
      // Returns every Provincias row, or null when there is none or no connector.
      if (SageMuranoConnector != null) {
        SageMuranoConnector sageConnector = SageMuranoConnector as SageMuranoConnector;
        DataTable dt = null;
        InnerServicesHelper.ExecuteSelectCommand(ref dt, sageConnector,
                                                  STRUtils.Format(@"SELECT * FROM Provincias"));
        if (!ITCDataTableUtils.IsEmpty(dt)) {
          return dt;
        }
      }
      return null;
    }

    public static string GetCuentadeCobro() {
      // Reads CuentaCobroEntregaACuenta for user 0 and the company group; null when it is absent.
      if (SageMuranoConnector != null) {
        SageMuranoConnector sageConnector = SageMuranoConnector as SageMuranoConnector;
        DataTable dt = null;
        try {
          InnerServicesHelper.ExecuteSelectCommand(ref dt, sageConnector,
            STRUtils.Format(@"select sysContenidoIni from lsysIni where sysUsuario = 0 and sysGrupo = {0} and sysFicheroIni = 'CUESTIONARIO' and sysSeccion = 'GES' and sysItem = 'CuentaCobroEntregaACuenta'",
                            _dataSageMuranoSettings.CompanyNo));
          if (!ITCDataTableUtils.IsEmpty(dt)) {
            return DBUtils.Cast<string>(dt.Rows[0]["sysContenidoIni"]);
          }
        } finally {
          ClassUtils.FreeAndNull<DataTable>(ref dt);
        }
      }
      return null;
    }

    public static bool IsLocalSales(string language, string countryISOCode) {
      // The language is matched case-insensitively against the enum names, so "ES" selects es and
      // compares the country with TaxESCountryISOCode. A language that matches no enum name falls
      // back to comparing with the current UI culture name, such as "es-ES".
      foreach (int itemEnum in Enum.GetValues(typeof(Ox.CommonApplicationServices.Classes.LanguageEnum))) {
        // The tax country of the order's language alone says whether the sale is local.
        if (!String.Equals(((Ox.CommonApplicationServices.Classes.LanguageEnum)itemEnum).ToString(), language, StringComparison.OrdinalIgnoreCase))
          continue;
        switch (itemEnum) {
          case (int)Ox.CommonApplicationServices.Classes.LanguageEnum.fr:
            return DataSageMuranoSettings.TaxFRCountryISOCode == countryISOCode;
          case (int)Ox.CommonApplicationServices.Classes.LanguageEnum.es:
            return DataSageMuranoSettings.TaxESCountryISOCode == countryISOCode;
          case (int)Ox.CommonApplicationServices.Classes.LanguageEnum.en:
            return DataSageMuranoSettings.TaxENCountryISOCode == countryISOCode;
          case (int)Ox.CommonApplicationServices.Classes.LanguageEnum.it:
            return DataSageMuranoSettings.TaxITCountryISOCode == countryISOCode;
          case (int)Ox.CommonApplicationServices.Classes.LanguageEnum.de:
            return DataSageMuranoSettings.TaxDECountryISOCode == countryISOCode;
          case (int)Ox.CommonApplicationServices.Classes.LanguageEnum.nl:
            return DataSageMuranoSettings.TaxNLCountryISOCode == countryISOCode;
          case (int)Ox.CommonApplicationServices.Classes.LanguageEnum.ca:
            return DataSageMuranoSettings.TaxCACountryISOCode == countryISOCode;
          case (int)Ox.CommonApplicationServices.Classes.LanguageEnum.pt:
            return DataSageMuranoSettings.TaxPTCountryISOCode == countryISOCode;
        }
      }
      return countryISOCode == System.Threading.Thread.CurrentThread.CurrentUICulture.Name;
    }

    public static string CreateItemCodeWithOptions(string itemCode,
                                                string option1Code,
                                                string option2Code) {
      // Appends option codes to the item code only while the total stays within 20 characters.
      // "A1" with "M" and "R" gives "A1MR", but when the combined length is over 20 the bare item
      // code is returned. A second option code without a first one is not appended.
      if (!STRUtils.IsNullOrEmptyOrWhiteSpace(option1Code)
        && !STRUtils.IsNullOrEmptyOrWhiteSpace(option2Code)) {
        if ((itemCode.Length + option1Code.Length + option2Code.Length) <= MaxLenght_Provincia) {
          return itemCode + option1Code + option2Code;
        }
      } else if (!STRUtils.IsNullOrEmptyOrWhiteSpace(option1Code)) {
        if (((itemCode.Length + option1Code.Length) <= MaxLenght_Provincia)) {
          return itemCode + option1Code;
        }
      }
      return itemCode;
    }

    public static IResult UpdateAccountData(int? selectedDiscount) {
      if (InnerServicesHelper.dataAccount != null) {
        // Accepts a discount computation mode from 0 to 4, or null to clear it, then saves the
        // account. An out-of-range value or no loaded account returns an error without saving.
        if (!selectedDiscount.HasValue || ((selectedDiscount >= 0) && (selectedDiscount <= 4))) {
          using (AccountCRUDService accountService = new AccountCRUDService()) {
            byte? savedRule = dataAccount.DiscountRuleComputeMode;
            dataAccount.DiscountRuleComputeMode = !selectedDiscount.HasValue ? null : (byte?)selectedDiscount.Value;
            // The sync flag is set only when the new mode is non-null and differs from the
            // previous one: 2 to 3 sets it, while 2 to 2 or 2 to null clears it.
            dataAccount.SyncDiscountRuleComputeMode = dataAccount.DiscountRuleComputeMode.HasValue
                                                      && ((int?)dataAccount.DiscountRuleComputeMode.Value != (savedRule.HasValue ? (int?)savedRule.Value : null));
            return accountService.Update(dataAccount);           
          }
        }
      }

      return OxServices.Helpers.ResultServiceHelper.NewError();
    }

    public static String GetOption1ValueName(SageMuranoProductEntity productEntity) {
      // Finds the description of the product's first option in its size group by scanning slots 01
      // to 20 for the matching CodigoTallaNN_. Returns null when the group or code is not found;
      // the group number goes into the Select filter unquoted.
      if (SizeGroup != null) {
        DataRow[] selectedOption = SizeGroup.Select("GrupoTalla_ = " + DBUtils.Cast<string>(productEntity.SageMuranoProductSizeGroup));
        if (selectedOption.Length > 0) {
          for (int i = 1; i <= MaxLenght_Provincia; i++) {
            if (selectedOption[0][STRUtils.Format("{1}{0:00}_", i,
                                 "CodigoTalla")].ToString() == productEntity.OptionValues1.Code) {
              return selectedOption[0][STRUtils.Format("{1}{0:00}_", i,
                                 "DescripcionTalla")].ToString();
            }
          }
        }
      }
      return null;
    }

    public static int GetOptionValueID(String optionTypeCode, String optionValueCode) {
      // Returns the 1-based slot, from 1 to 20, that holds the option value code in the given size
      // group, or 0 when absent. optionTypeCode must be a numeric literal for the Select filter.
      if (SizeGroup != null) {
        DataRow[] selectedOption = SizeGroup.Select("GrupoTalla_ = " + optionTypeCode);
        if (selectedOption.Length > 0) {
          for (int i = 1; i <= MaxLenght_Provincia; i++) {
            if (selectedOption[0][STRUtils.Format("{1}{0:00}_", i,
                                 "CodigoTalla")].ToString() == optionValueCode) {
              return i;
            }
          }
        }
      }
      return 0;
    }

    public static IDataResult<string> UsedLanguages() {
      // Reports the single language used by local products. Each language with at least one
      // product is counted, and the first such language becomes the result data. Two or more used
      // languages return an empty error, and none returns success with no data.
      DataResultService<string> serv = new DataResultService<string>();
      using (ITCEnumValues<LanguageEnum> enumName = new ITCEnumValues<LanguageEnum>()) {
        // Count used languages.
        int count = 0;
        foreach (LanguageEnum item in Enum.GetValues(typeof(LanguageEnum))) {
          ITCEnumInformation enumInfo = enumName.FindByValue(item);
          using (ITCEqualExpression critere = new ITCEqualExpression("Language",
                                                                     enumInfo.Value.ToString())) {
            List<IITCCritere> crit = new List<IITCCritere>();
            try {
              crit.Add(critere);
              if (Ox.WinCRUDServices.Helpers.Misc.ProductsCount(Identity, crit) > 0) {
                ++count;
                if (STRUtils.IsNullOrEmpty(serv.Data)) {
                  serv.Data = enumInfo.Value.ToString();
                }
              }
            } finally {
              ClassUtils.FreeAndNull<List<IITCCritere>>(ref crit);
            }
          }
        }
        return (count > 1) ? OxServices.Helpers.ResultServiceHelper.NewDataResultEmptyError<string>() : serv;
      }
    }

    public static int CountProductsAsComments() {
      // Counts the company's Articulos rows of type 'C'. Returns -1 when there is no connector,
      // the connector is in error or the query returns no table; COUNT(*) comes back as an int, so
      // the unboxing cast holds.
      if (SageMuranoConnector != null) {
        SageMuranoConnector sageConnector = SageMuranoConnector as SageMuranoConnector;
        if (sageConnector != null && !sageConnector.IsError) {
          DataTable dtCountProducts = sageConnector.ExecuteQuery(STRUtils.Format(@"
            SELECT COUNT (*) FROM ARTICULOS WHERE CodigoEmpresa = {0} AND TipoArticulo = 'C'",
                                                                   _dataSageMuranoSettings.CompanyNo));
          if (dtCountProducts != null) {
            return (int)dtCountProducts.Rows[0][0];
          }
        }
      }
      return -1;
    }

    public static int CountProducts() {
      // Same count over every article type other than 'C'.
      if (SageMuranoConnector != null) {
        SageMuranoConnector sageConnector = SageMuranoConnector as SageMuranoConnector;
        if (sageConnector != null && !sageConnector.IsError) {
          DataTable dtCountProducts = sageConnector.ExecuteQuery(STRUtils.Format(@"
            SELECT COUNT (*) FROM ARTICULOS WHERE CodigoEmpresa = {0} AND TipoArticulo <> 'C'",
                                                                   _dataSageMuranoSettings.CompanyNo));
          if (dtCountProducts != null) {
            return (int)dtCountProducts.Rows[0][0];
          }
        }
      }
      return -1;
    }
  }
}
