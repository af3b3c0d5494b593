using IxdeNia.Sys.ComposantModel;
using IxdeNia.Sys.ITCData.Data.Expression;
using IxdeNia.Sys.ITCData.Data.Expression.Interfaces;
using IxdeNia.Sys.ITCData.Data.ExpertSQL;
using IxdeNia.Sys.ITCData.Data.Query.SQL;
using IxdeNia.Sys.ITCData.Utils;
using IxdeNia.Sys.Utils;
using Ox.Sys.ModelException;
using Ox.Sys.OxComponentModel;
using Ox.Sys.MiroVan;
using Ox.Sys.OxSecurity;
using Ox.Sys.OxServices;
using Ox.Sys.OxServices.Contracts;
using Ox.Sys.OxServices.Helpers;
using Ox.SageMuranoConnector.Data;
using Ox.SageMuranoConnector.Resources;
using Ox.CRUDServices;
using Ox.CRUDServices.Helpers;
using Ox.WinCRUDServices;
using Ox.WinCRUDServices.Services;
using Ox.WinApplicationServices.Contract;
using Ox.InternalConstants.DataPlug;
using Ox.InternalConstants.WebServiceCRUD;
using DevExpress.XtraEditors;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Reflection;
using System.Windows.Forms;
using System.CodeDom.Compiler;
using Ox.CommonCRUDServices.Contracts;
using Ox.CommonApplicationServices.Helper;

namespace Ox.SageMuranoConnector.Helper {
    /// <summary>
    /// Exporte les commandes de la boutique dans SAGE
    /// </summary>
    internal class ExportOrdersHelper : Ox.Sys.OxObject {

        #region Variables

        private int _CustomerAccountLength;
        private String _CuentadeCobro;
        private String _ArticuloEntregaCuenta;

        private const int MaxLenght_RazonSocial = 40;
        private const int MaxLenght_CifDni = 13;
        private const int MaxLenght_CifEuropeo = 15;
        private const int MaxLenght_Telefono = 15;

        private DataTable _Nationes = null;                                             // tous les pays/régions relatifs à sage
        private DataTable _Municipio = null;
        private DataTable _Provincia = null;

        private Type _ObjectType = null;                                                // type de l'objet pour appeler la méthode externe
        private Object _ToolsInstance = null;                                           // instance de l'objet pour pouvoir appeler la méthode externe

        private const String cst_DELETE_PROCESS = @"DELETE FROM Iniciador_TmpIME WHERE IdProcesoIME = CONVERT(uniqueidentifier, '{0}')";
        private const String cst_DELETE_CUSTOMERS = @"DELETE FROM TmpIME_ClientesProveedores WHERE IdProcesoIME = CONVERT(uniqueidentifier, '{0}')";
        private const String cst_DELETE_ORDER_HEADERS = @"DELETE FROM TmpIME_CabeceraDocumento WHERE IdProcesoIME = CONVERT(uniqueidentifier, '{0}')";
        private const String cst_DELETE_ORDER_LINES = @"DELETE FROM TmpIME_LineasDocumento WHERE IdProcesoIME = CONVERT(uniqueidentifier, '{0}')";

        private const String cst_INSERT_PROCESS = @"INSERT INTO Iniciador_TmpIME 
                                                                (IdProcesoIME, 
                                                                 Descripcion, 
                                                                 TipoImportacion)
 
                                                                 VALUES (CONVERT(uniqueidentifier, '{0}'), '{1}', {2})";

        private const String cst_INSERT_CUSTOMER = @"INSERT INTO TmpIME_ClientesProveedores
                                                                (IdProcesoIME,
                                                                IdCliente,
                                                                CodigoEmpresa,
                                                                ClienteOProveedor,
                                                                CodigoClienteProveedor,
                                                                RazonSocial,
                                                                Nombre,
                                                                Domicilio,
                                                                CifDni,
                                                                CifEuropeo,
                                                                Domicilio2,
                                                                CodigoPostal,
                                                                Municipio,
                                                                CodigoMunicipio,
                                                                Provincia,
                                                                CodigoProvincia,
                                                                CodigoNacion,
                                                                SiglaNacion,
                                                                Nacion,
                                                                Telefono,
                                                                Telefono2,
                                                                Fax,
                                                                Email1)
                                                                
                                                                VALUES

                                                               (CONVERT(uniqueidentifier, '{0}'),
                                                                CONVERT(uniqueidentifier, '{1}'),
                                                                #CodigoEmpresa#, 
                                                                #ClienteOProveedor#,
                                                                #CodigoClienteProveedor#,
                                                                #RazonSocial#,
                                                                #Nombre#,
                                                                #Domicilio#,
                                                                #CifDni#,
                                                                #CifEuropeo#,
                                                                #Domicilio2#,
                                                                #CodigoPostal#,
                                                                #Municipio#,
                                                                #CodigoMunicipio#,
                                                                #Provincia#,
                                                                #CodigoProvincia#,
                                                                #CodigoNacion#,
                                                                #SiglaNacion#,
                                                                #Nacion#,
                                                                #Telefono#,
                                                                #Telefono2#,
                                                                #Fax#,
                                                                #Email1#)";

        private const String cst_INSERT_CONTACTS = @"INSERT INTO TmpIME_Contactos
                                                                 (IdProcesoIME,
                                                                  CodigoEmpresa,
                                                                  ClienteOProveedor,
                                                                  CodigoCliente,
                                                                  RefClienteId,
                                                                  IdContacto
                                                                  EMail1)

                                                                  VALUES

                                                                 (CONVERT(uniqueidentifier, '{0}'), {1}, {3}, {4}, {5}, {5}, {6})";

        private const String cst_INSERT_ADDRESS = @"INSERT INTO TmpIME_Domicilios
                                                                 (IdProcesoIME,
                                                                  CodigoEmpresa,
                                                                  ClienteOProveedor,
                                                                  CodigoClienteProveedor,
                                                                  TipoDomicilio,
                                                                  NumeroDomicilio,
                                                                  Nombre, 
                                                                  RazonSocial,
                                                                  Domicilio, 
                                                                  Domicilio2, 
                                                                  CodigoPostal, 
                                                                  Municipio, 
                                                                  CodigoMunicipio,
                                                                  Provincia,
                                                                  CodigoProvincia,
                                                                  Nacion,
                                                                  CodigoNacion,
                                                                  Telefono)

                                                                  VALUES

                                                                  (CONVERT(uniqueidentifier, '{0}'), 
                                                                  #CodigoEmpresa#,
                                                                  #ClienteOProveedor#,
                                                                  #CodigoClienteProveedor#,
                                                                  #TipoDomicilio#,
                                                                  #NumeroDomicilio#,
                                                                  #Nombre#, 
                                                                  #RazonSocial#,
                                                                  #Domicilio#, 
                                                                  #Domicilio2#, 
                                                                  #CodigoPostal#, 
                                                                  #Municipio#, 
                                                                  #CodigoMunicipio#,
                                                                  #Provincia#, 
                                                                  #CodigoProvincia#,
                                                                  #Nacion#, 
                                                                  #CodigoNacion#,
                                                                  #Telefono#)";

        private const String cst_INSERT_ORDER_HEADER = @"INSERT INTO TmpIME_CabeceraDocumento
                                                                 (IdProcesoIME,
                                                                  IdDocumento, 
                                                                  CodigoEmpresa,
                                                                  CodigoDocumentoLc,
                                                                  EjercicioDocumento,
                                                                  SerieDocumento,
                                                                  NumeroDocumento,
                                                                  CodigoCliente, 
                                                                  FechaDocumento, 
                                                                  CodigoNacion, 
                                                                  Nacion, 
                                                                  CifDni, 
                                                                  CifEuropeo, 
                                                                  RazonSocial, 
                                                                  Nombre, 
                                                                  Domicilio, 
                                                                  Domicilio2, 
                                                                  CodigoPostal, 
                                                                  Municipio, 
                                                                  CodigoMunicipio, 
                                                                  Provincia, 
                                                                  CodigoProvincia,
                                                                  SuPedidoWeb, 
                                                                  DomicilioEnvio, 
                                                                  DomicilioFactura, 
                                                                  ImportePortes, 
                                                                  IvaIncluido, 
                                                                  [%Descuento], 
                                                                  IndicadorIva, 
                                                                  FechaEntrega, 
                                                                  TipoImportacionIME, 
                                                                  TipoPortesEnvios, 
                                                                  ObservacionesDocumento,
                                                                  ImporteACuentaA_,
                                                                  CodigoArticuloEntrega,
                                                                  CuentaIngresoEntrega,
                                                                  CodigoTipoEfectoEntrega,
                                                                  GenerarFacturaEntrega,
                                                                  CodigoTransaccion,
                                                                  CodigoTipoEfecto)

                                                                  VALUES

                                                                 (CONVERT(uniqueidentifier, '{0}'), 
                                                                  CONVERT(uniqueidentifier, '{1}'),
                                                                  #CodigoEmpresa#, 
                                                                  #CodigoDocumentoLc#,
                                                                  #EjercicioDocumento#,
                                                                  #SerieDocumento#,
                                                                  #NumeroDocumento#,
                                                                  #CodigoCliente#, 
                                                                  #FechaDocumento#, 
                                                                  #CodigoNacion#, 
                                                                  #Nacion#, 
                                                                  #CifDni#, 
                                                                  #CifEuropeo#, 
                                                                  #RazonSocial#, 
                                                                  #Nombre#, 
                                                                  #Domicilio#, 
                                                                  #Domicilio2#, 
                                                                  #CodigoPostal#, 
                                                                  #Municipio#, 
                                                                  #CodigoMunicipio#, 
                                                                  #Provincia#, 
                                                                  #CodigoProvincia#,
                                                                  #SuPedidoWeb#, 
                                                                  #DomicilioEnvio#, 
                                                                  #DomicilioFactura#, 
                                                                  #ImportePortes#, 
                                                                  #IvaIncluido#, 
                                                                  #Descuento#, 
                                                                  #IndicadorIva#, 
                                                                  #FechaEntrega#, 
                                                                  #TipoImportacionIME#, 
                                                                  #TipoPortesEnvios#, 
                                                                  #ObservacionesDocumento#, 
                                                                  #ImporteACuentaA#,
                                                                  #CodigoArticuloEntrega#,
                                                                  #CuentaIngresoEntrega#,
                                                                  #CodigoTipoEfectoEntrega#,
                                                                  #GenerarFacturaEntrega#,
                                                                  #CodigoTransaccion#,
                                                                  #CodigoTipoEfecto#
                                                                  )";

        private const String cst_INSERT_ORDER_LINE = @"INSERT INTO TmpIME_LineasDocumento
                                                                 (IdProcesoIME, 
                                                                  IdDocumento,
                                                                  CodigoEmpresa,
                                                                  CodigoDocumentoLc,
                                                                  EjercicioDocumento,
                                                                  SerieDocumento,
                                                                  NumeroDocumento,
                                                                  FechaDocumento,
                                                                  CodigoArticulo,                                                                   
                                                                  CodigoAlmacen, 
                                                                  DescripcionArticulo, 
                                                                  CodigoColor_, 
                                                                  GrupoTalla_, 
                                                                  CodigoTalla01_, 
                                                                  Unidades, 
                                                                  Precio, 
                                                                  [%Iva], 
                                                                  IvaIncluido, 
                                                                  [%Descuento], 
                                                                  GrupoIva, 
                                                                  TipoImportacionIME,
                                                                  Orden,
                                                                  Lote_)
                                                                  
                                                                  VALUES

                                                                  (CONVERT(uniqueidentifier, '{0}'), 
                                                                  CONVERT(uniqueidentifier, '{1}'), 
                                                                  #CodigoEmpresa#,
                                                                  #CodigoDocumentoLc#,
                                                                  #EjercicioDocumento#,
                                                                  #SerieDocumento#,
                                                                  #NumeroDocumento#,
                                                                  #FechaDocumento#,
                                                                  #CodigoArticulo#, 
                                                                  #CodigoAlmacen#, 
                                                                  #DescripcionArticulo#, 
                                                                  #CodigoColor#, 
                                                                  #GrupoTalla#, 
                                                                  #CodigoTalla01#, 
                                                                  #Unidades#, 
                                                                  #Precio#, 
                                                                  #Iva#, 
                                                                  #IvaIncluido#, 
                                                                  #Descuento#, 
                                                                  #GrupoIva#, 
                                                                  #TipoImportacionIME#,
                                                                  #Orden#,
                                                                  #Lote#)";

        private const String cst_INSERT_ORDER_FEES = @"INSERT INTO TmpIME_LineasDocumento
                                                                 (IdProcesoIME, 
                                                                  IdDocumento,
                                                                  CodigoEmpresa,
                                                                  CodigoDocumentoLc,
                                                                  EjercicioDocumento,
                                                                  SerieDocumento,
                                                                  NumeroDocumento,
                                                                  FechaDocumento,
                                                                  CodigoArticulo,                                                                   
                                                                  CodigoAlmacen, 
                                                                  DescripcionArticulo, 
                                                                  Unidades, 
                                                                  Precio, 
                                                                  [%Iva], 
                                                                  IvaIncluido, 
                                                                  [%Descuento], 
                                                                  GrupoIva, 
                                                                  TipoImportacionIME,
                                                                  Orden)
                                                                  
                                                                  VALUES

                                                                  (CONVERT(uniqueidentifier, '{0}'), 
                                                                  CONVERT(uniqueidentifier, '{1}'), 
                                                                  #CodigoEmpresa#,
                                                                  #CodigoDocumentoLc#,
                                                                  #EjercicioDocumento#,
                                                                  #SerieDocumento#,
                                                                  #NumeroDocumento#,
                                                                  #FechaDocumento#,
                                                                  #CodigoArticulo#, 
                                                                  #CodigoAlmacen#, 
                                                                  #DescripcionArticulo#, 
                                                                  #Unidades#, 
                                                                  #Precio#, 
                                                                  #Iva#, 
                                                                  #IvaIncluido#, 
                                                                  #Descuento#, 
                                                                  #GrupoIva#, 
                                                                  #TipoImportacionIME#,
                                                                  #Orden#)";

        private const String cst_INSERT_ORDER_COMMENT_LINE = @"INSERT INTO TmpIME_LineasDocumento
                                                                 (IdProcesoIME, 
                                                                  IdDocumento,
                                                                  CodigoEmpresa,
                                                                  CodigoDocumentoLc,
                                                                  EjercicioDocumento,
                                                                  SerieDocumento,
                                                                  NumeroDocumento,
                                                                  FechaDocumento,
                                                                  CodigoArticulo,                                                                   
                                                                  DescripcionLinea, 
                                                                  TipoArticulo,
                                                                  Orden)
                                                                  
                                                                  VALUES

                                                                  (CONVERT(uniqueidentifier, '{0}'), 
                                                                  CONVERT(uniqueidentifier, '{1}'), 
                                                                  #CodigoEmpresa#,
                                                                  #CodigoDocumentoLc#,
                                                                  #EjercicioDocumento#,
                                                                  #SerieDocumento#,
                                                                  #NumeroDocumento#,
                                                                  #FechaDocumento#,
                                                                  #CodigoArticulo#, 
                                                                  #DescripcionLinea#,
                                                                  #TipoArticulo#,
                                                                  #Orden#)";

        private String _dataToDisplay;                                                  // affichage des traitements en cours

        private SageMuranoConnector _SageMuranoConnector = null;

        private Guid _ProcessGuid = Guid.Empty;                                         // processus en cours
        private Guid _CustomerGuid = Guid.Empty;                                        // GUID du client
        private int _CreateSalesOrderCount = 0;                                         // nombre de commande générée
        private IDataSageMuranoExportOrdersSettings _dataMuranoExportOrdersSettings;    // paramètres d'exportation des commandes
        private String _CustomerID = null;                                              // ID client
        private Int16 _DeliveryAddressID;                                               // identifiant de l'adresse de livraison

        private Int32 _lineNumber = 1;                                                  // numéro de ligne du document
        private Int32 _progressCount = 1;                                               // nombre de progression

        private DataTable _dtItemShipping;
        private DataTable _dtItemPaymentFees;

        #endregion Variables

        #region Constructors

        static ExportOrdersHelper() {

        }

        #endregion Constructors

        /// <summary>
        /// Explicit dispose for the current object
        /// </summary>
        protected override void ExpliciteDispose() {
            try {
                // Free and null all objects
                ClassUtils.FreeAndNull(ref _dtItemShipping);
                ClassUtils.FreeAndNull(ref _dtItemPaymentFees);
            }
            finally { base.ExpliciteDispose(); }
        }

        #region Properties

        public Int32 InsertDocHeaderCount {
            get { return _CreateSalesOrderCount; }
        }

        #endregion Properties

        #region Methods

        /// <summary>
        /// Exporteur constructor
        /// </summary>
        /// <param name="sageMuranoConnector">Sage connecteur</param>
        public ExportOrdersHelper(SageMuranoConnector sageMuranoConnector) {
            _SageMuranoConnector = sageMuranoConnector;
        }

        internal void DeleteAll() {

            String commandText = STRUtils.Format(cst_DELETE_PROCESS, _ProcessGuid);
            if (!_SageMuranoConnector.ExecuteNonQuery(commandText).IsError) {

                commandText = STRUtils.Format(cst_DELETE_CUSTOMERS, _ProcessGuid);
                if (!_SageMuranoConnector.ExecuteNonQuery(commandText).IsError) {

                    commandText = STRUtils.Format(cst_DELETE_ORDER_HEADERS, _ProcessGuid);
                    if (!_SageMuranoConnector.ExecuteNonQuery(commandText).IsError) {

                        commandText = STRUtils.Format(cst_DELETE_ORDER_LINES, _ProcessGuid);
                        _SageMuranoConnector.ExecuteNonQuery(commandText);
                    }
                }
            }
        }

        internal DataProduct FindProductInDataPlug(Int32 oxItem) {

            using (ProductCRUDService productCRUDService = new ProductCRUDService()) {
                using (IITCCritere predicates = new ITCEqualExpression("ValnetiaID", oxItem)) {

                    IList<Ox.CommonCRUDServices.Contracts.IDataProduct> listProduct = productCRUDService.Select(InnerServicesHelper.Identity, predicates);
                    if (CollectionUtils.IsElementListe(listProduct)) {

                        DataProduct product = (DataProduct)listProduct[0];
                        if (!STRUtils.IsNullOrEmpty(product.ExternalItemID)) {
                            return product;
                        }
                    }
                }
            }

            return null;
        }

        internal DataUser FindAccount(Ox.CommonCRUDServices.Contracts.IDataOrder dataOrder, ref String indicadorIva) {

            _CustomerID = null;
            _CustomerGuid = Guid.Empty;
            DataUser dataUser = null;

            using (UserCRUDService userCRUDService = new UserCRUDService()) {
                using (IITCCritere predicates = new ITCOrJunction(new ITCEqualExpression("Email", dataOrder.Email),
                                                                  new ITCEqualExpression("ValnetiaID", dataOrder.UserID))) {

                    IList<IDataPlugUser> listUser = userCRUDService.Select(InnerServicesHelper.Identity, predicates);
                    if (CollectionUtils.IsElementListe(listUser)) {

                        dataUser = (DataUser)listUser[0];
                        if (!STRUtils.IsNullOrEmpty(dataUser.ExternalID)) {

                            IDataResult<Guid> result = InnerServicesHelper.FindCustomer(dataUser.ExternalID, ref indicadorIva);
                            if (!result.IsError) {

                                _CustomerGuid = result.Data;
                                _CustomerID = dataUser.ExternalID;
                                return dataUser;
                            }
                        }

                        if (_dataMuranoExportOrdersSettings.MapCustomerCentralAccount) {
                            _CustomerID = _dataMuranoExportOrdersSettings.CustomerCentralAccount;
                            if (InnerServicesHelper.FindCustomer(_CustomerID, ref indicadorIva).IsError) {
                                _CustomerID = null;
                            }
                        }
                    }
                }
            }

            return dataUser;
        }

        internal IResult UpdateAccountID(Ox.CommonCRUDServices.Contracts.IDataOrder dataOrder) {

            using (UserCRUDService userCRUDService = new UserCRUDService()) {
                using (IITCCritere predicates = new ITCEqualExpression("Email", dataOrder.Email)) {

                    IList<IDataPlugUser> listUser = userCRUDService.Select(InnerServicesHelper.Identity, predicates);
                    if (CollectionUtils.IsElementListe(listUser)) {

                        IDataPlugUser dataUser = listUser[0];
                        dataUser.ExternalID = _CustomerID;

                        // Session
                        SessionHelper.StartSession(InnerServicesHelper.Identity);

                        if (userCRUDService.Update(dataUser).IsError) {
                            SessionHelper.AbortSession(InnerServicesHelper.Identity);
                            return ResultServiceHelper.NewResultOK();
                        }
                        // Session
                        SessionHelper.EndSession(InnerServicesHelper.Identity);
                    }
                }
            }

            return ResultServiceHelper.NewResultOK();
        }

        internal IResult VerifyAllProductsInDataBase(IList<Ox.CommonCRUDServices.Contracts.IDataOrderDetail> dataOrderDetailList) {

            foreach (DataOrderDetail dataOrderDetail in dataOrderDetailList) {

                IDataResult<String> result = InnerServicesHelper.FindProduct((Int32)dataOrderDetail.ItemOxID, dataOrderDetail.ItemSKU);
                if (result.IsError) {
                    return ResultServiceHelper.FormatNewError(STRUtils.Format(SR.ProductNotFound, dataOrderDetail.ItemSKU));
                }

                dataOrderDetail.ItemSKU = result.Data;
            }

            return ResultServiceHelper.NewResultOK();
        }

        internal String GetFiscalCode(DataOrder dataOrder) {

            if (!STRUtils.IsNullOrEmpty(dataOrder.FiscalCode) && dataOrder.FiscalCode.Length <= MaxLenght_CifDni) {
                return dataOrder.FiscalCode;
            }

            return String.Empty;
        }

        internal String GetName(String lastname, String firstname) {

            String name = lastname;
            if (!STRUtils.IsNullOrEmpty(lastname)) {

                if (lastname.Length > MaxLenght_RazonSocial) {
                    name = STRUtils.Cut(lastname, MaxLenght_RazonSocial, false)[0];
                }
                else if (!STRUtils.IsNullOrEmpty(firstname)) {
                    if ((lastname.Length + firstname.Length + 1) <= MaxLenght_RazonSocial) {
                        name = name + " " + firstname;
                    }
                }
            }

            if (!STRUtils.IsNullOrEmpty(name)) {
                return name;
            }

            return String.Empty;
        }

        internal String GetVATNumber(DataOrder dataOrder) {

            if (!STRUtils.IsNullOrEmpty(dataOrder.CompanyVATNumber) && dataOrder.CompanyVATNumber.Length <= MaxLenght_CifEuropeo) {
                return dataOrder.CompanyVATNumber;
            }

            return _dataMuranoExportOrdersSettings.CustomerDefaultVATNumber;
        }

        internal String GetPhone(String phone) {

            if (!STRUtils.IsNullOrEmpty(phone) && phone.Length > MaxLenght_Telefono) {
                phone = STRUtils.StringReplace(phone, " ", "", true);
            }

            if (!STRUtils.IsNullOrEmpty(phone) && phone.Length <= MaxLenght_Telefono) {
                return phone;
            }

            return String.Empty;
        }

        internal IDataResult<Int32> CreateTmpCustomer(DataOrder dataOrder) {

            String indicadorIva = null;
            if (!STRUtils.IsNullOrEmptyOrWhiteSpace(_dataMuranoExportOrdersSettings.CustomerNextID) && InnerServicesHelper.FindCustomer(_dataMuranoExportOrdersSettings.CustomerNextID, ref indicadorIva).IsError) {
                _CustomerID = _dataMuranoExportOrdersSettings.CustomerNextID;
            }
            else {
                _CustomerID = InnerServicesHelper.GetNextCustomerID(_dataMuranoExportOrdersSettings.CustomerAccountNumberPrefix, _CustomerAccountLength);
            }

            if (STRUtils.IsNullOrEmptyOrWhiteSpace(_CustomerID)){
                return ResultServiceHelper.NewDataResultEmptyError_InvalidData<Int32>(Ox.SageMuranoConnector.Resources.SR.CanCreateCustomer);
            }

            String nextCustomerID = InnerServicesHelper.SetNextCustomerID(_CustomerID, _dataMuranoExportOrdersSettings.CustomerAccountNumberPrefix, _CustomerAccountLength);
            if (!STRUtils.IsNullOrEmptyOrWhiteSpace(nextCustomerID)) {

                _dataMuranoExportOrdersSettings.CustomerNextID = nextCustomerID;
                InnerServicesHelper.SaveOrdersSettings(_dataMuranoExportOrdersSettings);

                IResult result = UpdateAccountID(dataOrder);
                if (result.IsError) {
                    return ResultServiceHelper.NewDataResultEmptyError<Int32>(result.ErrorDetails);
                }
            }

            String[] addressLines = InnerServicesHelper.MergeAddressInTwoLines(dataOrder.BillingAddressStreet, dataOrder.BillingAddressOtherInfo);
            using (IITCSQLCommandBuilder cmd = _SageMuranoConnector.NewCommand(ITCTypeRequete.ExecuteNonQuery,
                                                                               STRUtils.Format(cst_INSERT_CUSTOMER, _ProcessGuid, _CustomerGuid))) {

                cmd.AppliedSqlFormat();

                cmd.SetValue("CodigoEmpresa", (Int32)InnerServicesHelper.DataSageMuranoSettings.CompanyNo);
                cmd.SetValue("ClienteOProveedor", "C");                                                                                             // Tip: Character
                cmd.SetValue("CodigoClienteProveedor", _CustomerID);                                                                                // Tip: Character

                cmd.SetValue("RazonSocial", GetName(dataOrder.BillingLastName, dataOrder.BillingFirstName));                                       // Tip: Character
                cmd.SetValue("Nombre", InnerServicesHelper.GetCompany(dataOrder.BillingCompany));                                                  // Tip: Character
                cmd.SetValue("Domicilio", addressLines.Length > 0 && !STRUtils.IsNullOrEmpty(addressLines[0]) ? addressLines[0] : String.Empty);   // Tip: Character
                cmd.SetValue("CifDni", GetFiscalCode(dataOrder));                                                                                   // Tip: Character
                cmd.SetValue("CifEuropeo", GetVATNumber(dataOrder));                                                                                // Tip: Character
                cmd.SetValue("Domicilio2", addressLines.Length > 1 && !STRUtils.IsNullOrEmpty(addressLines[1]) ? addressLines[1] : String.Empty);   // Tip: Character
                cmd.SetValue("CodigoPostal", InnerServicesHelper.GetZipCode(dataOrder.BillingZipCode));                                            // Tip: Character
                cmd.SetValue("Municipio", InnerServicesHelper.GetMunicipio(dataOrder.BillingCity));                                                // Tip: Character
                cmd.SetValue("CodigoMunicipio", InnerServicesHelper.GetCodigoMunicipio(_Municipio, dataOrder.BillingCity));                        // Tip: Character
                cmd.SetValue("Provincia", InnerServicesHelper.GetProvincia(_Provincia, dataOrder.BillingState));                                   // Tip: Character
                cmd.SetValue("CodigoProvincia", InnerServicesHelper.GetCodigoProvincia(_Provincia, dataOrder.BillingState));                       // Tip: Character
                cmd.SetValue("CodigoNacion", InnerServicesHelper.GetCodigoNacion(_Nationes, dataOrder.BillingCountryISOCode));                      // Tip: Smallint
                cmd.SetValue("SiglaNacion", InnerServicesHelper.GetSiglaNacion(_Nationes, dataOrder.BillingCountryISOCode));                        // Tip: Character
                cmd.SetValue("Nacion", InnerServicesHelper.GetNacion(_Nationes, dataOrder.BillingCountryISOCode));                                  // Tip: Character
                cmd.SetValue("Telefono", GetPhone(dataOrder.BillingPhone));                                                                         // Tip: Character
                cmd.SetValue("Telefono2", GetPhone(dataOrder.BillingCellPhone));                                                                    // Tip: Character
                cmd.SetValue("Fax", GetPhone(dataOrder.BillingFax));                                                                                // Tip: Character
                cmd.SetValue("Email1", STRUtils.IsNullOrEmpty(dataOrder.Email) ? String.Empty : dataOrder.Email);                                   // Tip: Character

                try {
                    return ResultServiceHelper.NewDataResultOk<Int32>(cmd.ExecuteNonQuery());
                }
                catch (Exception ex) {
                    return ResultServiceHelper.GetDataResultError<Int32>(ex.Message, ex);
                }
            }
        }

        internal IDataResult<Int32> CreateTmpCustomerDeliveryAddress(DataOrder dataOrder) {

            String[] addressLines = InnerServicesHelper.MergeAddressInTwoLines(dataOrder.ShippingAddressStreet, dataOrder.ShippingAddressOtherInfo);

            _DeliveryAddressID = InnerServicesHelper.GetDeliveryAddressID(_CustomerID);
            using (IITCSQLCommandBuilder cmd = _SageMuranoConnector.NewCommand(ITCTypeRequete.ExecuteNonQuery,
                                                                               STRUtils.Format(cst_INSERT_ADDRESS, _ProcessGuid, _CustomerGuid))) {

                cmd.AppliedSqlFormat();

                cmd.SetValue("CodigoEmpresa", (Int32)InnerServicesHelper.DataSageMuranoSettings.CompanyNo);     // Tip: Numeric
                cmd.SetValue("ClienteOProveedor", "C");                                                         // Tip: Character
                cmd.SetValue("CodigoClienteProveedor", _CustomerID);                                            // Tip: Character
                cmd.SetValue("TipoDomicilio", "E");                                                             // Tip: Character
                cmd.SetValue("NumeroDomicilio", _DeliveryAddressID);                                            // Tip: Numeric
                cmd.SetValue("Nombre", InnerServicesHelper.GetCompany(dataOrder.ShippingCompany));              // Tip: Character
                cmd.SetValue("RazonSocial", GetName(dataOrder.ShippingLastName, dataOrder.ShippingFirstName));  // Tip: Character
                cmd.SetValue("Domicilio", addressLines.Length > 0 && !STRUtils.IsNullOrEmpty(addressLines[0]) ? addressLines[0] : String.Empty);// Tip: Character
                cmd.SetValue("Domicilio2", addressLines.Length > 1 && !STRUtils.IsNullOrEmpty(addressLines[1]) ? addressLines[1] : String.Empty);// Tip: Character
                cmd.SetValue("CodigoPostal", InnerServicesHelper.GetZipCode(dataOrder.ShippingZipCode));        // Tip: Character            
                cmd.SetValue("Municipio", InnerServicesHelper.GetMunicipio(dataOrder.ShippingCity));            // Tip: Character
                cmd.SetValue("CodigoMunicipio", InnerServicesHelper.GetCodigoMunicipio(_Municipio, dataOrder.ShippingCity));    // Tip: Character
                cmd.SetValue("Provincia", InnerServicesHelper.GetProvincia(_Provincia, dataOrder.ShippingState));               // Tip: Character
                cmd.SetValue("CodigoProvincia", InnerServicesHelper.GetCodigoProvincia(_Provincia, dataOrder.ShippingState));   // Tip: Character
                cmd.SetValue("CodigoNacion", InnerServicesHelper.GetCodigoNacion(_Nationes, dataOrder.ShippingCountryISOCode)); // Tip: Smallint
                cmd.SetValue("Nacion", InnerServicesHelper.GetNacion(_Nationes, dataOrder.ShippingCountryISOCode));             // Tip: Character
                cmd.SetValue("Telefono", GetPhone(dataOrder.ShippingPhone));                                                    // Tip: Character
                
                try {
                    return ResultServiceHelper.NewDataResultOk<Int32>(cmd.ExecuteNonQuery());
                }
                catch (Exception ex) {
                    return ResultServiceHelper.GetDataResultError<Int32>(ex.Message, ex);
                }
            }
        }

        internal String GetVATType(DataOrder dataOrder) {

            if (InnerServicesHelper.IsLocalSales(dataOrder.Language, !STRUtils.IsNullOrEmpty(dataOrder.ShippingCountryISOCode) ?
                                                                                               dataOrder.ShippingCountryISOCode : dataOrder.BillingCountryISOCode)) {
                return _dataMuranoExportOrdersSettings.LocalSalesVATType;
            }

            if (CountryRules.IsCountryCanaryIslands(!STRUtils.IsNullOrEmpty(dataOrder.ShippingCountryISOCode) ?
                                                                             dataOrder.ShippingCountryISOCode : dataOrder.BillingCountryISOCode)) {
                return _dataMuranoExportOrdersSettings.CanarySalesVATType;
            }

            if (CountryRules.IsCountryCeutaAndMelilla(!STRUtils.IsNullOrEmpty(dataOrder.ShippingCountryISOCode) ?
                                                                               dataOrder.ShippingCountryISOCode : dataOrder.BillingCountryISOCode)) {
                return _dataMuranoExportOrdersSettings.CeutaAndMelillaVATType;
            }

            if ((!STRUtils.IsNullOrEmpty(dataOrder.BillingCountryISOCode) && STRUtils.IsNullOrEmpty(dataOrder.ShippingCountryISOCode) &&
                CountryRules.IsCountryOutsideEU(dataOrder.BillingCountryISOCode)) ||
               (!STRUtils.IsNullOrEmpty(dataOrder.ShippingCountryISOCode) && CountryRules.IsCountryOutsideEU(dataOrder.ShippingCountryISOCode))) {
                   return _dataMuranoExportOrdersSettings.ExportSalesVATType;
            }

            if (!STRUtils.IsNullOrEmpty(dataOrder.CompanyVATNumber)) {
                return _dataMuranoExportOrdersSettings.EUVATExcSalesVATType;
            }

            return _dataMuranoExportOrdersSettings.EUVATIncSalesVATType;
        }

        internal Byte GetTransactionCode(DataOrder dataOrder) {

            if (InnerServicesHelper.IsLocalSales(dataOrder.Language, !STRUtils.IsNullOrEmpty(dataOrder.ShippingCountryISOCode) ?
                                                                                               dataOrder.ShippingCountryISOCode : dataOrder.BillingCountryISOCode)) {
                return _dataMuranoExportOrdersSettings.LocalSalesTransactionTypeID;
            }

            if (CountryRules.IsCountryCanaryIslands(!STRUtils.IsNullOrEmpty(dataOrder.ShippingCountryISOCode) ?
                                                                             dataOrder.ShippingCountryISOCode : dataOrder.BillingCountryISOCode)) {
                return _dataMuranoExportOrdersSettings.CanarySalesTransactionTypeID;
            }

            if (CountryRules.IsCountryCeutaAndMelilla(!STRUtils.IsNullOrEmpty(dataOrder.ShippingCountryISOCode) ?
                                                                               dataOrder.ShippingCountryISOCode : dataOrder.BillingCountryISOCode)) {
                return _dataMuranoExportOrdersSettings.CeutaAndMelillaTransactionTypeID;
            }

            if ((!STRUtils.IsNullOrEmpty(dataOrder.BillingCountryISOCode) && STRUtils.IsNullOrEmpty(dataOrder.ShippingCountryISOCode) &&
                CountryRules.IsCountryOutsideEU(dataOrder.BillingCountryISOCode)) ||
               (!STRUtils.IsNullOrEmpty(dataOrder.ShippingCountryISOCode) && CountryRules.IsCountryOutsideEU(dataOrder.ShippingCountryISOCode))) {
                   return _dataMuranoExportOrdersSettings.ExportSalesTransactionTypeID;
            }

            if (!STRUtils.IsNullOrEmpty(dataOrder.CompanyVATNumber)) {
                return _dataMuranoExportOrdersSettings.EUVATExcSalesTransactionTypeID;
            }

            return _dataMuranoExportOrdersSettings.EUVATIncSalesTransactionTypeID;
        }

        internal Int16 GetPaymentType(DataOrder dataOrder) {

            switch (ValnetiaPaymentType.GetPaymentType((ProcessorType)dataOrder.PMProcessorCode.GetValueOrDefault())) {
                case PaymentType.PayPal:
                    return _dataMuranoExportOrdersSettings.MapPaymentPaypal.Value;
                case PaymentType.WireTransfer:
                    return _dataMuranoExportOrdersSettings.MapPaymentWireTransfer.Value;
                case PaymentType.Check:
                    return _dataMuranoExportOrdersSettings.MapPaymentCheck.Value;
                case PaymentType.Misc:
                    return _dataMuranoExportOrdersSettings.MapPaymentMisc.Value;
            }

            return _dataMuranoExportOrdersSettings.MapPaymentCC.Value;
        }

        internal IDataResult<Int32> CreateTmpOrderHeader(DataUser dataUser, DataOrder dataOrder, String indicadorIva) {

            Boolean isAccount = ((dataUser != null && dataUser.CustomerAccount == true) ? true : false);

            String[] addressLines = InnerServicesHelper.MergeAddressInTwoLines(dataOrder.BillingAddressStreet, dataOrder.BillingAddressOtherInfo);

            using (IITCSQLCommandBuilder cmd = _SageMuranoConnector.NewCommand(ITCTypeRequete.ExecuteNonQuery, 
                                                                               STRUtils.Format(cst_INSERT_ORDER_HEADER, _ProcessGuid, dataOrder.InternalGUID))) {

                cmd.AppliedSqlFormat();

                cmd.SetValue("CodigoEmpresa", (Int32)InnerServicesHelper.DataSageMuranoSettings.CompanyNo);     // Tip: Int
                cmd.SetValue("CodigoDocumentoLc", "PVE");                                                       // Tip: Character
                cmd.SetValue("EjercicioDocumento", (Int16)(-1));                                                // Tip: Smallint
                cmd.SetValue("SerieDocumento", STRUtils.IsNullOrEmpty(_dataMuranoExportOrdersSettings.MapCategoryDocNumber) ? 
                                                                      String.Empty : _dataMuranoExportOrdersSettings.MapCategoryDocNumber); // Tip: Character
                cmd.SetValue("NumeroDocumento", -1);                                                   // Tip: Integer
                cmd.SetValue("CodigoCliente", _CustomerID);                                                     // Tip: Character
                cmd.SetValue("FechaDocumento", dataOrder.OrderDate);                                            // Tip: Datetime
                cmd.SetValue("CodigoNacion", InnerServicesHelper.GetCodigoNacion(_Nationes, dataOrder.BillingCountryISOCode));        // Tip: Smallint
                cmd.SetValue("Nacion", InnerServicesHelper.GetNacion(_Nationes, dataOrder.BillingCountryISOCode));                    // Tip: Character
                cmd.SetValue("CifDni", GetFiscalCode(dataOrder));                                               // Tip: Character
                cmd.SetValue("CifEuropeo", GetVATNumber(dataOrder));                                            // Tip: Character
                cmd.SetValue("RazonSocial", GetName(dataOrder.BillingLastName, dataOrder.BillingFirstName));    // Tip: Character
                cmd.SetValue("Nombre", InnerServicesHelper.GetCompany(dataOrder.BillingCompany));               // Tip: Character
                cmd.SetValue("Domicilio", addressLines.Length > 0 && !STRUtils.IsNullOrEmpty(addressLines[0]) ? addressLines[0] : String.Empty);                       // Tip: Character
                cmd.SetValue("Domicilio2", addressLines.Length > 1 && !STRUtils.IsNullOrEmpty(addressLines[1]) ? addressLines[1] : String.Empty);                      // Tip: Character
                cmd.SetValue("CodigoPostal", InnerServicesHelper.GetZipCode(dataOrder.BillingZipCode));                                                             // Tip: Character
                cmd.SetValue("Municipio", InnerServicesHelper.GetMunicipio(dataOrder.BillingCity));                                                                 // Tip: Character
                cmd.SetValue("CodigoMunicipio", InnerServicesHelper.GetCodigoMunicipio(_Municipio, dataOrder.BillingCity));                                         // Tip: Character
                cmd.SetValue("Provincia", InnerServicesHelper.GetProvincia(_Provincia, dataOrder.BillingState));                                                    // Tip: Character 
                cmd.SetValue("CodigoProvincia", InnerServicesHelper.GetCodigoProvincia(_Provincia, dataOrder.BillingState));                                        // Tip: Character
                cmd.SetValue("SuPedidoWeb", dataOrder.ValnetiaId);                                                                                                    // Tip: Integer
                cmd.SetValue("DomicilioEnvio", _DeliveryAddressID);                                                                                                 // Tip: Smallint
                cmd.SetValue("DomicilioFactura", (Int16)0);                                                                                                         // Tip: Smallint
                cmd.SetValue("ImportePortes", dataOrder.VATIncluded == true ? dataOrder.ShippingPriceTaxIncl : dataOrder.ShippingPriceTaxExcl);                     // Tip: Float
                cmd.SetValue("IvaIncluido", dataOrder.VATIncluded == true ? -1 : 0);                                                                // Tip: Integer
                cmd.SetValue("Descuento", dataOrder.GlobalDiscountRate);                                                                                            // Tip: Float
                cmd.SetValue("IndicadorIva", GetVATType(dataOrder));                                                                                                // Tip: Character

                if ((dataOrder.OrderFlags & (Int32)InternalFlags.IsPayedFromChild) == (Int32)InternalFlags.IsPayedFromChild) {
                    if (!STRUtils.IsNullOrEmptyOrWhiteSpace(indicadorIva)) {
                        cmd.SetValue("IndicadorIva", indicadorIva);                                                                                                 // Tip: Character
                    }
                }

                cmd.SetValue("FechaEntrega", dataOrder.DateOfDelivery.HasValue ? dataOrder.DateOfDelivery.Value : dataOrder.OrderDate.Value);                      // Tip: Date
                cmd.SetValue("TipoImportacionIME", (Int16)InportationType.IncludeModifyDoc);                                                                        // Tip: Integer
                cmd.SetValue("TipoPortesEnvios", "D");                                                                                                              // Tip: Character
                cmd.SetValue("ObservacionesDocumento", String.Empty);                                                                                               // Tip: Character
                cmd.SetValue("ImporteACuentaA", dataOrder.PMProcessorCode != 70 ?
                              dataOrder.NetAmountDue : 0D);                                                                                                // Tip: Float
                cmd.SetValue("CodigoArticuloEntrega", !STRUtils.IsNullOrEmptyOrWhiteSpace(_ArticuloEntregaCuenta) ? _ArticuloEntregaCuenta : String.Empty);        // Tip: Character
                cmd.SetValue("CuentaIngresoEntrega", !STRUtils.IsNullOrEmptyOrWhiteSpace(_CuentadeCobro) ? _CuentadeCobro : String.Empty);                         // Tip: Character
                cmd.SetValue("CodigoTipoEfectoEntrega", dataOrder.PMProcessorCode != 70 ?
                              GetPaymentType(dataOrder) : (Int16)0);                                       // Tip: Smallint
                cmd.SetValue("GenerarFacturaEntrega", _dataMuranoExportOrdersSettings.CreateInvoice && !isAccount ? -1 : 0);                        // Tip: Integer
                cmd.SetValue("CodigoTransaccion", GetTransactionCode(dataOrder));                                                                                   // Tip: Character
                cmd.SetValue("CodigoTipoEfecto", dataOrder.PMProcessorCode != 70 ?
                              GetPaymentType(dataOrder) : (Int16)0);                                       // Tip: Smallint

                try {
                    return ResultServiceHelper.NewDataResultOk<Int32>(cmd.ExecuteNonQuery());
                }
                catch (Exception ex) {
                    return ResultServiceHelper.GetDataResultError<Int32>(ex.Message, ex);
                }
            }
        }

        internal IDataResult<Int32> CreateTmpOrderBundledItemsLine(DataOrder dataOrder, IDataOrderBundleDetails dataOrderBundleDetails) {

            DataProduct product = FindProductInDataPlug(dataOrderBundleDetails.BundledItemOxID.Value);

            DataTable dt = InnerServicesHelper.FindProduct((product != null && 
                                                            !STRUtils.IsNullOrEmptyOrWhiteSpace(product.ParentItemSKU)) ? product.ParentItemSKU : dataOrderBundleDetails.BundledItemSKU);
            if (dt != null) {
                using (IITCSQLCommandBuilder cmd = _SageMuranoConnector.NewCommand(ITCTypeRequete.ExecuteNonQuery, 
                                                                                   STRUtils.Format(cst_INSERT_ORDER_LINE, _ProcessGuid, dataOrder.InternalGUID))) {
                    cmd.AppliedSqlFormat();

                    cmd.SetValue("CodigoEmpresa", (Int32)InnerServicesHelper.DataSageMuranoSettings.CompanyNo);     // Tip: Int
                    cmd.SetValue("EjercicioDocumento", (Int16)(-1));                                                // Tip: Smallint
                    cmd.SetValue("CodigoDocumentoLc", "PVE");                                                       // Tip: Character
                    cmd.SetValue("SerieDocumento", STRUtils.IsNullOrEmpty(_dataMuranoExportOrdersSettings.MapCategoryDocNumber) ? 
                                                                          String.Empty : _dataMuranoExportOrdersSettings.MapCategoryDocNumber); // Tip: Character
                    cmd.SetValue("NumeroDocumento", -1);                                                   // Tip: Integer
                    cmd.SetValue("FechaDocumento", dataOrder.OrderDate);                                            // Tip: Datetime
                    cmd.SetValue("CodigoArticulo", product != null && !STRUtils.IsNullOrEmptyOrWhiteSpace(product.ParentItemSKU) ? 
                                                                   product.ParentItemSKU : 
                                                                   dataOrderBundleDetails.BundledItemSKU);  // Tip: Character
                    cmd.SetValue("CodigoAlmacen", _dataMuranoExportOrdersSettings.MapWarehouse != null ? _dataMuranoExportOrdersSettings.MapWarehouse : String.Empty);// Tip: Character
                    cmd.SetValue("DescripcionArticulo", dataOrderBundleDetails.BundledItemName.Length <= 50 ?
                                                        dataOrderBundleDetails.BundledItemName : STRUtils.Cut(dataOrderBundleDetails.BundledItemName, 50, false)[0]);// Tip: Character
                    cmd.SetValue("CodigoColor", product != null && !STRUtils.IsNullOrEmpty(product.SageMuranoOption2Code) ? 
                                                                   product.SageMuranoOption2Code : 
                                                                   InnerServicesHelper.FindCodigoColor(dataOrderBundleDetails.BundledItemOptionValue2));   // Tip: Character
                    cmd.SetValue("GrupoTalla", DBUtils.Cast<Int16>(dt.Rows[0]["GrupoTalla_"]));                     // Tip: Smallint
                    cmd.SetValue("CodigoTalla01", product != null && !STRUtils.IsNullOrEmpty(product.SageMuranoOption1Code) ? 
                                                                     product.SageMuranoOption1Code : 
                                                                     InnerServicesHelper.FindCodigoTalla(DBUtils.Cast<Int16>(dt.Rows[0]["GrupoTalla_"]),
                                                                     dataOrderBundleDetails.BundledItemOptionValue1));   // Tip: Character
                    cmd.SetValue("Unidades", (Double)(!dataOrderBundleDetails.Quantity.HasValue ? 0 : (Int32)dataOrderBundleDetails.Quantity.Value));              // Tip: Float
                    cmd.SetValue("Precio", 0D);                                                                     // Tip: Float
                    cmd.SetValue("Iva", 0D);                                                                        // Tip: Float
                    cmd.SetValue("IvaIncluido", dataOrder.VATIncluded.HasValue && dataOrder.VATIncluded.Value);     // Tip: Boolean
                    cmd.SetValue("Descuento", 0D);                                                                  // Tip: Float
                    cmd.SetValue("GrupoIva", DBUtils.Cast<Int16>(dt.Rows[0]["GrupoIva"]));                          // Tip: Smallint
                    cmd.SetValue("TipoImportacionIME", (Int16)InportationType.IncludeModifyDoc);                    // Tip: Integer
                    cmd.SetValue("Orden", _lineNumber++);                                                           // Tip: Integer
                    cmd.SetValue("Lote", DBUtils.Cast<Int16>(dt.Rows[0]["FormulaLote"]));                           // Tip: smallint

                    try {
                        return ResultServiceHelper.NewDataResultOk<Int32>(cmd.ExecuteNonQuery());
                    }
                    catch (Exception ex) {
                        return ResultServiceHelper.GetDataResultError<Int32>(ex.Message, ex);
                    }
                }
            }

            return ResultServiceHelper.NewDataResultEmptyError<Int32>(STRUtils.Format(SR.ProductNotFound, dataOrderBundleDetails.BundledItemSKU));
        }

        internal IDataResult<Int32> CreateTmpOrderLine(DataOrder dataOrder, DataOrderDetail dataOrderDetail) {

            DataProduct product = FindProductInDataPlug(dataOrderDetail.ItemOxID.Value);

            DataTable dt = InnerServicesHelper.FindProduct((product != null && 
                                                            !STRUtils.IsNullOrEmptyOrWhiteSpace(product.ParentItemSKU)) ? product.ParentItemSKU : dataOrderDetail.ItemSKU);
            if (dt != null) {
                using (IITCSQLCommandBuilder cmd = _SageMuranoConnector.NewCommand(ITCTypeRequete.ExecuteNonQuery, 
                                                                                   STRUtils.Format(cst_INSERT_ORDER_LINE, _ProcessGuid, dataOrder.InternalGUID))) {
                    cmd.AppliedSqlFormat();

                    cmd.SetValue("CodigoEmpresa", (Int32)InnerServicesHelper.DataSageMuranoSettings.CompanyNo);     // Tip: Int
                    cmd.SetValue("EjercicioDocumento", (Int16)(-1));                                                // Tip: Smallint
                    cmd.SetValue("CodigoDocumentoLc", "PVE");                                                       // Tip: Character
                    cmd.SetValue("SerieDocumento", STRUtils.IsNullOrEmpty(_dataMuranoExportOrdersSettings.MapCategoryDocNumber) ? 
                                                                          String.Empty : _dataMuranoExportOrdersSettings.MapCategoryDocNumber); // Tip: Character
                    cmd.SetValue("NumeroDocumento", -1);                                                   // Tip: Integer
                    cmd.SetValue("FechaDocumento", dataOrder.OrderDate);                                            // Tip: Datetime
                    cmd.SetValue("CodigoArticulo", product != null && !STRUtils.IsNullOrEmptyOrWhiteSpace(product.ParentItemSKU) ? 
                                                                   product.ParentItemSKU : 
                                                                   dataOrderDetail.ItemSKU);  // Tip: Character
                    cmd.SetValue("CodigoAlmacen", _dataMuranoExportOrdersSettings.MapWarehouse != null ? _dataMuranoExportOrdersSettings.MapWarehouse : String.Empty);// Tip: Character
                    cmd.SetValue("DescripcionArticulo", dataOrderDetail.ItemName.Length <= 50 ?
                                                        dataOrderDetail.ItemName : STRUtils.Cut(dataOrderDetail.ItemName, 50, false)[0]);// Tip: Character
                    cmd.SetValue("CodigoColor", product != null && !STRUtils.IsNullOrEmpty(product.SageMuranoOption2Code) ? 
                                                                   product.SageMuranoOption2Code : 
                                                                   InnerServicesHelper.FindCodigoColor(dataOrderDetail.OptionValue2));   // Tip: Character
                    cmd.SetValue("GrupoTalla", DBUtils.Cast<Int16>(dt.Rows[0]["GrupoTalla_"]));                     // Tip: Smallint
                    cmd.SetValue("CodigoTalla01", product != null && !STRUtils.IsNullOrEmpty(product.SageMuranoOption1Code) ? 
                                                                     product.SageMuranoOption1Code : 
                                                                     InnerServicesHelper.FindCodigoTalla(DBUtils.Cast<Int16>(dt.Rows[0]["GrupoTalla_"]),
                                                                     dataOrderDetail.OptionValue1));   // Tip: Character
                    cmd.SetValue("Unidades", (Double)(!dataOrderDetail.Quantity.HasValue ? 0 : (Int32)dataOrderDetail.Quantity.Value));              // Tip: Float

                    if (DBUtils.Cast<Int16>(dt.Rows[0]["IvaIncluido"]) == -1 && dataOrder.VATIncluded.HasValue && !dataOrder.VATIncluded.Value && dataOrderDetail.TaxRate.HasValue) {
                        cmd.SetValue("Precio", !dataOrderDetail.GrossPrice.HasValue ? 0D : (Double)dataOrderDetail.GrossPrice.Value * (1D + (Double)dataOrderDetail.TaxRate.Value / 100D));// Tip: Float
                    }
                    else {
                        cmd.SetValue("Precio", !dataOrderDetail.GrossPrice.HasValue ? 0D : (Double)dataOrderDetail.GrossPrice.Value);// Tip: Float

                    }
                    cmd.SetValue("Iva", !dataOrderDetail.TaxRate.HasValue ? 0D : (Double)dataOrderDetail.TaxRate.Value);       // Tip: Float
                    cmd.SetValue("IvaIncluido", dataOrder.VATIncluded.HasValue && dataOrder.VATIncluded.Value);    // Tip: Boolean
                    cmd.SetValue("Descuento", !dataOrderDetail.DiscountRate.HasValue ? 0D : (Double)dataOrderDetail.DiscountRate.Value);// Tip: Float
                    cmd.SetValue("GrupoIva", DBUtils.Cast<Int16>(dt.Rows[0]["GrupoIva"]));                          // Tip: Smallint
                    cmd.SetValue("TipoImportacionIME", (Int16)InportationType.IncludeModifyDoc);                   // Tip: Integer
                    cmd.SetValue("Orden", _lineNumber++);                                                           // Tip: Integer
                    cmd.SetValue("Lote", (product != null && product.SageMuranoPackID.HasValue) ? DBUtils.Cast<Int16>(product.SageMuranoPackID) : (Int16)0);  // Tip: smallint

                    try {
                        Int32 res = cmd.ExecuteNonQuery();

                        using(OrderBundleDetailsCRUDService dataOrderBundleDetailsBrowseService = new OrderBundleDetailsCRUDService()) {
                            IList<IDataOrderBundleDetails> dataOrderBundleDetailsList = dataOrderBundleDetailsBrowseService.Select(InnerServicesHelper.Identity, 
                                                                                                                            new ITCEqualExpression("OrderDetailID", dataOrderDetail.Id));
                            if (CollectionUtils.IsElementListe(dataOrderBundleDetailsList)) {
                                foreach (IDataOrderBundleDetails dataOrderBundleDetails in dataOrderBundleDetailsList) {
                                    IDataResult<Int32> bundleResult = CreateTmpOrderBundledItemsLine(dataOrder, dataOrderBundleDetails);
                                    if (bundleResult.IsError) {
                                        return bundleResult;
                                    }
                                }
                            }
                        }
                        
                        return ResultServiceHelper.NewDataResultOk<Int32>(res);
                    }
                    catch (Exception ex) {
                        return ResultServiceHelper.GetDataResultError<Int32>(ex.Message, ex);
                    }
                }
            }

            return ResultServiceHelper.NewDataResultEmptyError<Int32>(STRUtils.Format(SR.ProductNotFound, dataOrderDetail.ItemSKU));
        }

        internal IDataResult<Int32> CreateTmpOrderShippingFeesLine(DataOrder dataOrder) {

            using (IITCSQLCommandBuilder cmd = _SageMuranoConnector.NewCommand(ITCTypeRequete.ExecuteNonQuery, 
                                                                               STRUtils.Format(cst_INSERT_ORDER_FEES, _ProcessGuid, dataOrder.InternalGUID))) {
                cmd.AppliedSqlFormat();

                cmd.SetValue("CodigoEmpresa", (Int32)InnerServicesHelper.DataSageMuranoSettings.CompanyNo);     // Tip: Int
                cmd.SetValue("EjercicioDocumento", (Int16)(-1));                                                // Tip: Smallint
                cmd.SetValue("CodigoDocumentoLc", "PVE");                                                       // Tip: Character
                cmd.SetValue("SerieDocumento", STRUtils.IsNullOrEmpty(_dataMuranoExportOrdersSettings.MapCategoryDocNumber) ? 
                                                                      String.Empty : _dataMuranoExportOrdersSettings.MapCategoryDocNumber); // Tip: Character
                cmd.SetValue("NumeroDocumento", -1);                                                   // Tip: Integer
                cmd.SetValue("FechaDocumento", dataOrder.OrderDate);                                            // Tip: Datetime
                cmd.SetValue("CodigoArticulo", _dataMuranoExportOrdersSettings.ItemShipping);                   // Tip: Character
                cmd.SetValue("CodigoAlmacen", _dataMuranoExportOrdersSettings.MapWarehouse != null ? _dataMuranoExportOrdersSettings.MapWarehouse : String.Empty);// Tip: Character
                cmd.SetValue("DescripcionArticulo", dataOrder.ShippingMethodName.Length <= 50 ?
                                                    dataOrder.ShippingMethodName : STRUtils.Cut(dataOrder.ShippingMethodName, 50, false)[0]);// Tip: Character
                cmd.SetValue("Unidades", 1);                                                                    // Tip: Float
                Double price = (dataOrder.VATIncluded.HasValue && dataOrder.VATIncluded.Value == true) ? 
                                dataOrder.ShippingPriceTaxIncl.Value : dataOrder.ShippingPriceTaxExcl.Value;
                if (dataOrder.GlobalDiscountRate.HasValue) {
                    price = price / (1D - (Double)dataOrder.GlobalDiscountRate.Value / 100D);
                }
                cmd.SetValue("Precio", price);                                                                  // Tip: Float
                cmd.SetValue("Iva", !dataOrder.ShippingTaxRate.HasValue ? 0D : (Double)dataOrder.ShippingTaxRate.Value);     // Tip: Float
                cmd.SetValue("IvaIncluido", dataOrder.VATIncluded.HasValue && dataOrder.VATIncluded.Value);     // Tip: Boolean
                cmd.SetValue("Descuento", 0D);                                                                  // Tip: Float
                cmd.SetValue("GrupoIva", DBUtils.Cast<Int16>(_dtItemShipping.Rows[0]["GrupoIva"]));             // Tip: Smallint
                cmd.SetValue("TipoImportacionIME", (Int16)InportationType.IncludeModifyDoc);                    // Tip: Integer
                cmd.SetValue("Orden", _lineNumber++);                                                           // Tip: Integer

                try {
                    return ResultServiceHelper.NewDataResultOk<Int32>(cmd.ExecuteNonQuery());
                }
                catch (Exception ex) {
                    return ResultServiceHelper.GetDataResultError<Int32>(ex.Message, ex);
                }
            }
        }

        internal IDataResult<Int32> CreateTmpOrderPaymentFeesLine(DataOrder dataOrder) {

            using (IITCSQLCommandBuilder cmd = _SageMuranoConnector.NewCommand(ITCTypeRequete.ExecuteNonQuery, STRUtils.Format(cst_INSERT_ORDER_FEES, _ProcessGuid, dataOrder.InternalGUID))) {
                cmd.AppliedSqlFormat();

                cmd.SetValue("CodigoEmpresa", (Int32)InnerServicesHelper.DataSageMuranoSettings.CompanyNo);     // Tip: Int
                cmd.SetValue("EjercicioDocumento", (Int16)(-1));                                                // Tip: Smallint
                cmd.SetValue("CodigoDocumentoLc", "PVE");                                                       // Tip: Character
                cmd.SetValue("SerieDocumento", STRUtils.IsNullOrEmpty(_dataMuranoExportOrdersSettings.MapCategoryDocNumber) ? String.Empty : _dataMuranoExportOrdersSettings.MapCategoryDocNumber); // Tip: Character
                cmd.SetValue("NumeroDocumento", -1);                                                   // Tip: Integer
                cmd.SetValue("FechaDocumento", dataOrder.OrderDate);                                            // Tip: Datetime
                cmd.SetValue("CodigoArticulo", _dataMuranoExportOrdersSettings.ItemPaymentFees);                // Tip: Character
                cmd.SetValue("CodigoAlmacen", _dataMuranoExportOrdersSettings.MapWarehouse != null ? _dataMuranoExportOrdersSettings.MapWarehouse : String.Empty);// Tip: Character
                cmd.SetValue("DescripcionArticulo", DBUtils.Cast<String>(_dtItemPaymentFees.Rows[0]["DescripcionArticulo"]));// Tip: Character
                cmd.SetValue("Unidades", 1);                                                                    // Tip: Float
                Double price = (dataOrder.VATIncluded.HasValue && dataOrder.VATIncluded.Value == true) ? dataOrder.PaymentFeesTaxInc.Value : dataOrder.PaymentFeesTaxExc.Value;
                if (dataOrder.GlobalDiscountRate.HasValue) {
                    price = price / (1D - (Double)dataOrder.GlobalDiscountRate.Value / 100D);
                }
                cmd.SetValue("Precio", price);                                                                  // Tip: Float
                cmd.SetValue("Iva", !dataOrder.PaymentFeesTaxRate.HasValue ? 0D : (Double)dataOrder.PaymentFeesTaxRate.Value);      // Tip: Float
                cmd.SetValue("IvaIncluido", dataOrder.VATIncluded.HasValue && dataOrder.VATIncluded.Value);     // Tip: Boolean
                cmd.SetValue("Descuento", 0D);                                                                  // Tip: Float
                cmd.SetValue("GrupoIva", DBUtils.Cast<Int16>(_dtItemPaymentFees.Rows[0]["GrupoIva"]));          // Tip: Smallint
                cmd.SetValue("TipoImportacionIME", (Int16)InportationType.IncludeModifyDoc);                    // Tip: Integer
                cmd.SetValue("Orden", _lineNumber++);                                                           // Tip: Integer

                try {
                    return ResultServiceHelper.NewDataResultOk<Int32>(cmd.ExecuteNonQuery());
                }
                catch (Exception ex) {
                    return ResultServiceHelper.GetDataResultError<Int32>(ex.Message, ex);
                }
            }
        }

        internal IDataResult<Int32> CreateTmpOrderCommentLine(DataOrder dataOrder, String comment) {

            if (!STRUtils.IsNullOrEmpty(_dataMuranoExportOrdersSettings.ItemComment)) {
                DataTable dt = InnerServicesHelper.FindProduct(_dataMuranoExportOrdersSettings.ItemComment);
                if (dt != null) {
                    using (IITCSQLCommandBuilder cmd = _SageMuranoConnector.NewCommand(ITCTypeRequete.ExecuteNonQuery, STRUtils.Format(cst_INSERT_ORDER_COMMENT_LINE, _ProcessGuid, dataOrder.InternalGUID))) {
                        cmd.AppliedSqlFormat();

                        cmd.SetValue("CodigoEmpresa", (Int32)InnerServicesHelper.DataSageMuranoSettings.CompanyNo);     // Tip: Int
                        cmd.SetValue("EjercicioDocumento", (Int16)(-1));                                                // Tip: Smallint
                        cmd.SetValue("CodigoDocumentoLc", "PVE");                                                       // Tip: Character
                        cmd.SetValue("SerieDocumento", STRUtils.IsNullOrEmpty(_dataMuranoExportOrdersSettings.MapCategoryDocNumber) ?
                                                                              String.Empty : _dataMuranoExportOrdersSettings.MapCategoryDocNumber); // Tip: Character
                        cmd.SetValue("NumeroDocumento", -1);                                                   // Tip: Integer
                        cmd.SetValue("FechaDocumento", dataOrder.OrderDate);                                            // Tip: Datetime
                        cmd.SetValue("CodigoArticulo", _dataMuranoExportOrdersSettings.ItemComment);                    // Tip: Character
                        cmd.SetValue("TipoArticulo", DBUtils.Cast<String>(dt.Rows[0]["TipoArticulo"]));                 // Tip: Character
                        cmd.SetValue("DescripcionLinea", comment);                                                      // Tip: Character
                        cmd.SetValue("Orden", _lineNumber++);                                                           // Tip: Integer

                        try {
                            return ResultServiceHelper.NewDataResultOk<Int32>(cmd.ExecuteNonQuery());
                        }
                        catch (Exception ex) {
                            return ResultServiceHelper.GetDataResultError<Int32>(ex.Message, ex);
                        }
                    }
                }
                else {
                    return ResultServiceHelper.NewDataResultEmptyError<Int32>(STRUtils.Format(SR.ProductNotFound, _dataMuranoExportOrdersSettings.ItemComment));
                }
            }
            else {
                return ResultServiceHelper.NewDataResultEmptyOk<Int32>();
            }
        }

        internal IDataResult<Int32> CreateProcess() {

            String commandText = STRUtils.Format(cst_INSERT_PROCESS, _ProcessGuid, SR.SageMuranoProcessName, 0);
            return _SageMuranoConnector.ExecuteNonQuery(commandText);
        }

        internal IResult CreateTmpFiles(DataUser dataUser, DataOrder dataOrder, IList<Ox.CommonCRUDServices.Contracts.IDataOrderDetail> dataOrderDetailList, String indicadorIva, IList<IResult> resultService) {

            IResult result = VerifyAllProductsInDataBase(dataOrderDetailList);
            if (result.IsError) {
                return result;
            }

            if (STRUtils.IsNullOrEmpty(_CustomerID)) {
                result = CreateTmpCustomer(dataOrder);
                if (result.IsError) return result;
                InvokeProcess(resultService);

                _ProcessGuid = Guid.NewGuid();
                IDataResult<Int32> resultCreateProcess = CreateProcess();
                if (resultCreateProcess.IsError) {
                    return resultCreateProcess;
                }
            }

            if (_DeliveryAddressID == -1) {
                result = CreateTmpCustomerDeliveryAddress(dataOrder);
                if (result.IsError) return result;
                InvokeProcess(resultService);

                _ProcessGuid = Guid.NewGuid();
                IDataResult<Int32> resultCreateProcess = CreateProcess();
                if (resultCreateProcess.IsError) {
                    return resultCreateProcess;
                }
            }

            result = CreateTmpOrderHeader(dataUser, dataOrder, indicadorIva);
            if (result.IsError) return result;

            _lineNumber = 1;
            foreach (DataOrderDetail dataOrderDetail in dataOrderDetailList) {
                result = CreateTmpOrderLine(dataOrder, dataOrderDetail);
                if (result.IsError) return result;
            }

            if (dataOrder.ShippingPriceTaxExcl != null && dataOrder.ShippingPriceTaxExcl != 0) {
                result = CreateTmpOrderShippingFeesLine(dataOrder);
                if (result.IsError) return result;
            }

            if (dataOrder.PaymentFeesTaxExc != null && dataOrder.PaymentFeesTaxExc != 0) {
                result = CreateTmpOrderPaymentFeesLine(dataOrder);
                if (result.IsError) return result;
            }

            if (!STRUtils.IsNullOrEmpty(dataOrder.SpecialInstructions)) {
                result = CreateTmpOrderCommentLine(dataOrder, dataOrder.SpecialInstructions);
                if (result.IsError) return result;
            }

            if (!STRUtils.IsNullOrEmpty(dataOrder.ShippingInfo)) {
                result = CreateTmpOrderCommentLine(dataOrder, dataOrder.ShippingInfo);
                if (result.IsError) return result;
            }

            _CreateSalesOrderCount++;
            return ResultServiceHelper.NewResultOK();
        }

        private void InvokeProcess(IList<IResult> out_result) {

            Object[] parameters = {"LCCImExP.LcImExProceso", "ImportaIME", _ProcessGuid.ToString(), "0", "1", "4", String.Empty};
            try {
                Object dt = _ObjectType.InvokeMember("EjecutaOEM",
                                                     BindingFlags.InvokeMethod,
                                                     null,
                                                     _ToolsInstance,
                                                     parameters);
                if (dt != null) {
                    dt.ToString();
                }
                else {
                    out_result.Add(ResultServiceHelper.NewError("Error"));
                }
                return;
            }
            catch (Exception ex) {

                out_result.Add(OxErrorHelper.GetDataResultError<Object>(ex, true));

                // delete files
                this.DeleteAll();

                return;
            }
            finally {
                // Free and null all objects
                ClassUtils.FreeAndNull(ref parameters);
            }
        }

        /// <summary>
        /// Exportation des commandes
        /// </summary>
        public IList<IResult> ExportOrders(Int32 OrdersCount, IOxBackgroundWorker backgroundWorker, Boolean useDefaultPredicates, IITCCritere Predicates, IList<IResult> resultService, String language) {

            Boolean isDisplayRunningTasks = DataApplicationHelper.IsDisplayRunningTasks();

            List<IResult> result = new List<IResult>();
            try {
                if (InnerServicesHelper.SageMuranoConnector == null) {
                    return result;
                }

                _CustomerAccountLength = InnerServicesHelper.GetCustomerAccountLength();
                _CuentadeCobro = InnerServicesHelper.GetCuentadeCobro();
                _ArticuloEntregaCuenta = InnerServicesHelper.GetArticuloEntregaCuenta();

                _Nationes = InnerServicesHelper.GetCountries();
                _Municipio = InnerServicesHelper.GetCities();
                _Provincia = InnerServicesHelper.GetStates();

                // Without the ERP's COM class (none registered, or no COM at all, as under Mono)
                // the plain .NET class of the same name is used when it is deployed.
                try { _ObjectType = Type.GetTypeFromProgID("LogicControlOEM.OEM_EjecutaOEM"); } catch (NotImplementedException) { }
                _ObjectType = _ObjectType ?? Type.GetType("LogicControlOEM.OEM_EjecutaOEM, LogicControlOEM");
                _ToolsInstance = Activator.CreateInstance(_ObjectType);
                Object[] parameters = {InnerServicesHelper.DataSageMuranoSettings.CompanyNo, 
                                       "OEM",
                                       "OEM",
                                       String.Empty,
                                       InnerServicesHelper.DataSageMuranoSettings.SQLServerName,
                                       InnerServicesHelper.DataSageMuranoSettings.SQLDatabase
                                      };
                _ObjectType.InvokeMember("InicializaOEM",
                                          BindingFlags.InvokeMethod,
                                          null,
                                          _ToolsInstance,
                                          parameters);
                try {

                    if (OrdersCount != 0) {

                        _dataMuranoExportOrdersSettings = InnerServicesHelper.ReadOrdersSettings(language);

                        // vérifier que le produit de frais d'expédition existe dans la base de données
                        _dtItemShipping = InnerServicesHelper.FindProduct(_dataMuranoExportOrdersSettings.ItemShipping);
                        if (_dtItemShipping == null) {
                            result.Add(ResultServiceHelper.NewError(STRUtils.Format(SR.VerifyShippingItem, _dataMuranoExportOrdersSettings.ItemShipping)));
                            return result;
                        }

                        // vérifier que le produit de frais de paiement existe dans la base de données
                        _dtItemPaymentFees = InnerServicesHelper.FindProduct(_dataMuranoExportOrdersSettings.ItemPaymentFees);
                        if (_dtItemPaymentFees == null) {
                            result.Add(ResultServiceHelper.NewError(STRUtils.Format(SR.VerifyPaymentFeesItem, _dataMuranoExportOrdersSettings.ItemPaymentFees)));
                            return result;
                        }

                        using (OrderCRUDService orderCRUDService = new OrderCRUDService()) {
                            using (OrderDetailCRUDService orderDetailCRUDService = new OrderDetailCRUDService()) {

                                IList<Ox.CommonCRUDServices.Contracts.IDataOrder> dataOrderList = orderCRUDService.Select(InnerServicesHelper.Identity, Predicates == null && useDefaultPredicates != false ? 
                                                                                                                        new ITCNullExpression("ExportDate") : Predicates);
                                if (CollectionUtils.IsElementListe(dataOrderList)) {

                                    // traiter tous les enregistrements
                                    foreach (DataOrder dataOrder in dataOrderList) {

                                        if (backgroundWorker != null && backgroundWorker.CancellationPending) {
                                            break;
                                        }

                                        // Création du GUID si il est absent
                                        if (dataOrder.InternalGUID == Guid.Empty) {
                                            dataOrder.InternalGUID = Guid.NewGuid();
                                        }
                                        
                                        if (_ProcessGuid != Guid.Empty) {
                                            InvokeProcess(result);
                                        }
                                        _ProcessGuid = Guid.NewGuid();
                                       
                                        IDataResult<Int32> resultCreateProcess = CreateProcess();
                                        if (resultCreateProcess.IsError) {
                                            result.Add(resultCreateProcess);
                                            return result;
                                        }

                                        // affichage
                                        _dataToDisplay = STRUtils.Format(SR.OrderExport, dataOrder.ValnetiaId.ToString(), DateUtils.DateTimeToString(dataOrder.OrderDate.Value));

                                        // mise à jour de la progress  
                                        if (backgroundWorker != null) {
                                            backgroundWorker.ReportProgress(_progressCount++);
                                        }
                                        else if (isDisplayRunningTasks && InnerServicesHelper.ViewEventsService != null) {
                                            InnerServicesHelper.ViewEventsService.ExportOrderProcessOnProgress(Ox.InternalConstants.Resources.SR.ConnectorSageGC100cv5, STRUtils.Format("{0}/{1}", _progressCount++, dataOrderList.Count));
                                        }

                                        DataUser dataUser;
                                        String indicadorIva = null;
                                        #region Integration facture

                                        // Rechercher le compte
                                        dataUser = FindAccount(dataOrder, ref indicadorIva);

                                        _DeliveryAddressID = InnerServicesHelper.FindDeliveryAddress(dataOrder, _CustomerID, _Nationes, _Provincia, _Municipio); 

                                        using (ITCEqualExpression predicatesOrderDetail = new ITCEqualExpression("ValnetiaID", dataOrder.ValnetiaId)) {

                                            // Vérification des articles
                                            IList<Ox.CommonCRUDServices.Contracts.IDataOrderDetail> dataOrderDetailList = orderDetailCRUDService.Select(InnerServicesHelper.Identity, predicatesOrderDetail);
                                            if (CollectionUtils.IsElementListe(dataOrderDetailList)) {
                                                IResult service_result = CreateTmpFiles(dataUser, dataOrder, dataOrderDetailList, indicadorIva, resultService);
                                                if (service_result.IsError) {
                                                    this.DeleteAll();
                                                    result.Add(service_result);
                                                    return result;
                                                }
                                            }
                                        }
                                        #endregion Integration facture

                                        // Modification de la date d'exportation, et la commande n'est plus à mettre en ligne (ExportID)
                                        dataOrder.ExportDate = DateTime.Now;
                                        dataOrder.ExportID = dataOrder.ValnetiaId.ToString();
                                        dataOrder.ProcessGUID = _ProcessGuid;

                                        IDataResult<Int32> result_Update = orderCRUDService.Update(dataOrder);
                                        if (result_Update.IsError) {
                                            result.Add(result_Update);
                                            return result;
                                        }
                                    }

                                    // mise à jour de la progress  
                                    if (backgroundWorker != null) {

                                        backgroundWorker.ReportProgress(_progressCount++);

                                        if (backgroundWorker.CancellationPending) {
                                            if (_ProcessGuid != Guid.Empty) {
                                                InvokeProcess(result);
                                            }
                                            ResultService resultAnnulation = new ResultService(200, SR.TaskCanceled);
                                            result.Add(resultAnnulation);
                                            return result;
                                        }
                                    }
                                    else if (isDisplayRunningTasks && InnerServicesHelper.ViewEventsService != null) {
                                        InnerServicesHelper.ViewEventsService.ExportOrderProcessOnProgress(Ox.InternalConstants.Resources.SR.ConnectorSageMurano, STRUtils.Format("{0}/{1}", _progressCount++, dataOrderList.Count));
                                    }

                                    InvokeProcess(result);
                                }
                            }
                        }
                    }
                }
                catch (Exception e) {
                    result.Add(OxErrorHelper.GetDataResultError<Object>(e, true));

                    // Deleting data if an error has occurred
                    this.DeleteAll();
                }
                finally {
                    if (backgroundWorker == null && result.Count == 0) {
                        result.Add(ResultServiceHelper.NewResultOK(FormatResult()));
                    }

                    ViewEventsServiceHelper.RefreshAll(OxAppDomainManager.CurrentAppDomainContext.GetAppIdProvider().GetUAppID());

                    // Free and null all objects
                    ClassUtils.FreeAndNull(ref _ToolsInstance);
                    ClassUtils.FreeAndNull(ref parameters);
                    ClassUtils.FreeAndNull(ref _Nationes);
                    ClassUtils.FreeAndNull(ref _Municipio);
                    ClassUtils.FreeAndNull(ref _Provincia);
                }
            }
            catch (Exception ex) {
                result.Add(OxErrorHelper.GetDataResultError<Object>(ex, true));
            }

            return result;
        }

        public String FormatResult() {

            String resultExportationString;

            if (InsertDocHeaderCount != 0) {
                resultExportationString = STRUtils.Format(SR.SalesOrdersExported, InsertDocHeaderCount);
            }
            else {
                resultExportationString = STRUtils.Format(SR.NoOrdersExported);
            }

            return resultExportationString;
        }

        #endregion Methods
    }
}
